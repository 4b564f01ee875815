/*
 * Filter backed by a native library. Each session packs a fixed parameter set into unmanaged
 * memory and reads the source image's linear modality rescale, if it has one. It then hands the
 * source and destination pointers to the entry point that matches the pixel format. The filter has
 * no adjustable settings, so its control is an empty UserControl, and nothing here raises
 * ParametersChanged. The native library is initialised once, in the session's static constructor,
 * before any session member runs.
 */
using System;
using System.Windows.Forms;
using Welsario.Imaging;
using System.Runtime.InteropServices;

namespace Welsario.MultiVox.BaseControllers.FilterBox
{
    public class DrarolorFilter : IFilterBase
    {
        public DrarolorFilter()
        {                        
        }

        public string Name
        {
            // A fixed literal, unlike the resource strings the other filters return.
            get { return "Фильтр Орион"; }
        }

        public UserControl QueryControl()
        {
            return new UserControl();
        }

        public IFilterSession QuerySession(ImageSeries series)
        {
            return new FilterSession(series);           
        }

        public event EventHandler ParametersChanged;
        

        public class FilterSession : IFilterSession
        {
            private readonly ImageSeries series;                        

            /// <summary>
            /// Sequential layout keeps the declaration order, and the native entry points receive
            /// exactly this block. The three byte fields before gamma are followed by padding that
            /// aligns the float, and Marshal.SizeOf includes that padding. Reordering or retyping
            /// fields therefore changes what the native side reads.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 8)]
            public struct RASP_ParamSet
            {
                public float lateral_scale;
                public float axial_scale;
                public float fine_mask_const;
                public byte smooth_rays;
                public byte peak_border_enhance;
                public byte apply_gamma_correction;
                public float gamma;
                public float gamma_midpoint;
                public float peak_border_factor;
                public float fine_struct_transparency;
                public float amplification_treshold;
                public float search_aspect_ratio;
                public float peak_enhance_treshold;
                public float border_enhance_treshold;
                public float peak_enhance_factor;
                public float border_enhance_factor;
                public float border_shadow_factor;
                public float border_search_distance;
                public float border_shadow_radius;
                public float border_peak_bluring;
            };

            /// <summary>
            /// Runs once, before the first use of FilterSession. A nonzero result from _RASP_Init
            /// throws, which surfaces as TypeInitializationException and leaves the type unusable
            /// for the rest of the application domain.
            /// </summary>
            static FilterSession()
            {
                if (_RASP_Init() != 0)
                {
                    throw new Exception("HASP");
                }
            }

            /// <summary>
            /// The three raster entry points share one argument order. The destination comes first,
            /// then the source, then height before width, then the two pitches, the rescale pair
            /// and the pointer to the parameter block.
            /// </summary>
            [DllImport("RASP_RAW.dll", EntryPoint = "_RASP_ProcessRaster_I16", CallingConvention =  CallingConvention.Cdecl)]
            private static extern uint _RASP_ProcessRaster_I16(IntPtr destData, IntPtr sourceData, int height, int width, int destPitch, int sourcePitch, int intercept, float slope, IntPtr raspPtr);

            [DllImport("RASP_RAW.dll", EntryPoint = "_RASP_ProcessRaster_UI16", CallingConvention =  CallingConvention.Cdecl)]
            private static extern int _RASP_ProcessRaster_UI16(IntPtr destData, IntPtr sourceData, int height, int width, int destPitch, int sourcePitch, int intercept, float slope, IntPtr raspPtr);

            [DllImport("RASP_RAW.dll", EntryPoint = "_RASP_ProcessRaster_UI8", CallingConvention =  CallingConvention.Cdecl)]
            private static extern int _RASP_ProcessRaster_UI8(IntPtr destData, IntPtr sourceData, int height, int width, int destPitch, int sourcePitch, int intercept, float slope, IntPtr raspPtr);

            [DllImport("RASP_RAW.dll", EntryPoint = "_RASP_Init", CallingConvention = CallingConvention.Cdecl)]
            private static extern uint _RASP_Init();
            

            public FilterSession(ImageSeries series)
            {
                this.series = series;
            }

            public ImageSeries Series {
                get { return series; }
            }

            /// <summary>
            /// Builds the fixed parameter set. Every field must be assigned, because C# requires a
            /// local struct to be definitely assigned before it can be returned.
            /// </summary>
            public static RASP_ParamSet GetDParams()
            {
                RASP_ParamSet parameters;
                parameters.amplification_treshold = 1.0f;
                parameters.apply_gamma_correction = 0;
                parameters.axial_scale = 1.6f;
                parameters.lateral_scale = 1.6f;
                parameters.border_enhance_factor = 0.1f;
                parameters.border_enhance_treshold = 17.62243f;
                parameters.border_peak_bluring = 1.0f;
                parameters.border_search_distance = 2.0f;
                parameters.border_shadow_factor = 1.21f;
                parameters.border_shadow_radius = 0.8f;
                parameters.fine_mask_const = 2.0f;
                parameters.fine_struct_transparency = 0.28f;
                parameters.smooth_rays = 0;                
                parameters.gamma = 1.2f;
                parameters.gamma_midpoint = 0.43f;
                parameters.peak_border_enhance = 1;
                parameters.peak_border_factor = 0.7356423f;
                parameters.peak_enhance_factor = 0.25f;
                parameters.peak_enhance_treshold = 9.720557f;
                parameters.search_aspect_ratio = 1.0f;
                
                return parameters;
            }

            public void FilterImage(Image sourceImage, ImageBuffer destBuffer)
            {
                // The block is sized from the unmanaged layout and filled from a fresh copy of the
                // same defaults. fDeleteOld is false because the memory is newly allocated and
                // holds no earlier structure.
                IntPtr intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(GetDParams()));                
                Marshal.StructureToPtr(GetDParams(), intPtr, false);
                int intercept = 0;
                float slope = 1.0f;

                // Only a linear modality LUT is forwarded. Otherwise the initial intercept 0 and
                // slope 1 are sent.
                if (sourceImage.Lut.ModalityLut != null && sourceImage.Lut.ModalityLut.LutType == ModalityLutType.Linear)
                {
                    // The intercept is truncated toward zero and then negated, so a LUT intercept
                    // of -1024.7 is sent as 1024.
                    intercept = -(int)sourceImage.Lut.ModalityLut.Intercept;
                    slope = sourceImage.Lut.ModalityLut.Slope;
                }

                // The format selects the entry point. Y uses the 8-bit call with the pitches as
                // given. Y2 and sY2 use the unsigned and signed 16-bit calls, with both pitches
                // halved.
                if (sourceImage.Format == PixelFormat.Y)
                {
                    _RASP_ProcessRaster_UI8(destBuffer.Pointer, sourceImage.Data.Pointer, sourceImage.Height, sourceImage.Width, destBuffer.Pitch, sourceImage.Data.Pitch, intercept, slope, intPtr);
                }

                if (sourceImage.Format == PixelFormat.Y2)
                {
                    _RASP_ProcessRaster_UI16(destBuffer.Pointer, sourceImage.Data.Pointer, sourceImage.Height, sourceImage.Width, destBuffer.Pitch/2, sourceImage.Data.Pitch/2, intercept, slope, intPtr);                    
                }

                if (sourceImage.Format == PixelFormat.sY2)
                {
                    _RASP_ProcessRaster_I16(destBuffer.Pointer, sourceImage.Data.Pointer, sourceImage.Height, sourceImage.Width, destBuffer.Pitch / 2, sourceImage.Data.Pitch / 2, intercept, slope, intPtr);                
                }

                Marshal.FreeHGlobal(intPtr);
            }

            /// <summary>
            /// Runs the signed 16-bit entry point on plain buffers with the default parameters,
            /// intercept 0 and slope 1. Height and width come from sourceBuffer only.
            /// </summary>
            public static void FilterI16(ImageBuffer sourceBuffer, ImageBuffer destBuffer)
            {
                RASP_ParamSet parameters = GetDParams();
                IntPtr intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(parameters));
                Marshal.StructureToPtr(parameters, intPtr, false);
                _RASP_ProcessRaster_I16(destBuffer.Pointer, sourceBuffer.Pointer, sourceBuffer.Height, sourceBuffer.Width, destBuffer.Pitch / 2, sourceBuffer.Pitch / 2, 0, 1.0f, intPtr);
                Marshal.FreeHGlobal(intPtr);
            }
        }
    }
}
