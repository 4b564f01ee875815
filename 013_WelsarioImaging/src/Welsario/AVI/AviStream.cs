namespace Welsario.AVI
{
    using System;
    using System.Drawing.Imaging;

    /// <summary>
    /// Base class for writing to any stream types
    /// </summary>
    public abstract class AviStream
    {
        /// <summary>
        /// Avi file pointer
        /// </summary>
        protected int aviFile;

        /// <summary>
        /// Avi stream pointer
        /// </summary>
        protected IntPtr aviStream;

        /// <summary>
        /// Compressed avi stream pointer
        /// </summary>
        protected IntPtr compressedStream;

        /// <summary>
        /// If true, compressed stream should be writing to the file, otherwise source stream should be writing to ths file
        /// </summary>
        protected bool writeCompressed;

        /// <summary>
        /// Avi file pointer
        /// </summary>
        internal int FilePointer
        {
            get { return this.aviFile; }
        }

        /// <summary>
        /// Returned stream pointer
        /// </summary>
        internal virtual IntPtr StreamPointer
        {
            get { return this.aviStream; }
        }

        /// <summary>
        /// True, if compressed stream is writing to the file, otherwise source stream is writing to the file
        /// </summary>
        internal bool WriteCompressed
        {
            get { return this.writeCompressed; }
        }

        /// <summary>
        /// Export stream to a file
        /// </summary>
        /// <param name="fileName">Video file name</param>
        public abstract void ExportStream(string fileName);

        /// <summary>
        /// Closes the stream
        /// </summary>
        public virtual void Close()
        {
            // The compressed stream is released only when it was the one being written, and always
            // before the source stream.
            if (this.writeCompressed)
            {
                Avi.AVIStreamRelease(this.compressedStream);
            }

            // StreamPointer is virtual, so a subclass override decides which pointer is released
            // here. This method does not release the file pointer.
            Avi.AVIStreamRelease(this.StreamPointer);
        }
    }
}
