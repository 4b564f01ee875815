using System;



namespace Welsario.MultiVox.BaseControllers.Tests.GradientPathTest
{
    /// <summary>
    /// Wrapper class for the gradient path processor unmanaged object
    /// </summary>
    public class GradientProcessor : IDisposable
    {

        /// <summary>
        /// Wrapper object for the unmanaged GradientPathProcessor object
        /// </summary>
        private IntPtr handle;
        /// <summary>
        /// Flag to check multiple Dispose calls
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Constructor method
        /// </summary>
        public GradientProcessor()
        {
            handle = UnsafeNativeMethods.CreateGradientPathProcessor();
        }

        /// <summary>
        /// A method to run the path processor on a given gradient image
        /// </summary>
        /// <param name="gradDX">A buffer containing the X gradient data</param>
        /// <param name="gradDxPitch">The length of a single scan line in the X gradient buffer</param>
        /// <param name="gradDY">A buffer containing the Y gradient data</param>
        /// <param name="gradDyPitch">The length of a single scan line in the Y gradient buffer</param>
        /// <param name="width">Specifies the width of a gradient image</param>
        /// <param name="height">Specifies the height of a gradient image</param>
        /// <param name="p">Along with the width and height parameters, specifies the parameters of the gradient image</param>
        public void ProcessPath(IntPtr gradDX, int gradDxPitch, IntPtr gradDY,int gradDyPitch, int width, int height, 
            UnsafeNativeMethods.GradientProcessParameters p)
        {
            // The buffers are raw pointers, so the caller must keep them valid for height lines of
            // their pitches while this runs.
            UnsafeNativeMethods.GradientPathProcessor_ProcessPath(handle, gradDX, gradDxPitch, gradDY, gradDyPitch, width,
                height, p);
        }

        /// <summary>
        /// Returns the path information to the managed environment
        /// </summary>
        public UnsafeNativeMethods.Vector2f[] Path
        {
            get
            {
                // The array is sized from the native count, and that count is passed to GetPath as
                // the capacity. A count of zero gives an empty array. Each read of Path queries
                // the native side again and returns a new array.
                int pointCount = UnsafeNativeMethods.GradientPathProcessor_GetPathCount(handle);
                var output = new UnsafeNativeMethods.Vector2f[pointCount];
                UnsafeNativeMethods.GradientPathProcessor_GetPath(handle, output, pointCount);
                return output;
            }
        }

        /// <summary>
        /// Destructor method
        /// </summary>
        ~GradientProcessor()
        {
            // Releases the native processor when Dispose was never called.
            Dispose();
        }

        /// <summary>
        /// A method to free the resources in the unmanaged domain
        /// </summary>
        public void Dispose()
        {
            // The flag makes the handle close only once, even if the finalizer runs after an
            // explicit Dispose.
            if (!disposed)
            {
                UnsafeNativeMethods.CloseGradientPathProcessor(handle);
                disposed = true;
            }
        }
    }
}
