/*
 * Describes a linear modality lut by slope and intercept in a form the native layer accepts. It
 * also applies such a lut from a source buffer into an sY2 destination of the same size.
 */
using System;

using LutType = Welsario.Imaging.ModalityLutType;

namespace Welsario.Imaging.Native
{
    public struct NativeModalityLut
    {
        public float Slope;
        public float Intercept;
        public static NativeModalityLut FromModalityLut(Welsario.Imaging.ModalityLut lut)
        {
            // No lut means identity: slope 1, intercept 0.
            if (lut == null)
                return new NativeModalityLut() { Intercept = 0, Slope = 1 };
            if (lut.LutType != LutType.Linear)
                throw new ArgumentException("Only linear modality lut supported");
            return new NativeModalityLut() { Intercept = lut.Intercept, Slope = lut.Slope };
        }

        public static void ApplyLut(Image image, ImageBuffer dest)
        {
            ApplyLut(image.Data, dest, image.Lut.ModalityLut);
        }

        public static void ApplyLut(IImageBuffer source,ImageBuffer dest,ModalityLut ml)
        {          
            if(source.Size!=dest.Size) 
                throw new ArgumentException("Size must be equal");
            if(dest.Format!=PixelFormat.sY2) 
                throw new ArgumentException("Dest must be sY2");
            // The source is wrapped in a buffer scope for the duration of the native call and
            // released afterwards.
            using(var scope=DirectImageBufferProxy.GetBufferScope(source))
            {
                UnsafeNativeMethods.ImageBuffer_ModalityLut_Apply(scope.Buffer.ToNative(), dest.ToNative(), NativeModalityLut.FromModalityLut(ml));
            }
        }
    }
}
