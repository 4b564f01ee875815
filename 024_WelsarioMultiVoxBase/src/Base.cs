/*
 * Holds process-wide license state and defines the data-contract types that carry images, LUT
 * settings, overlay boxes and render requests between services. LicenseProvider keeps one static
 * license, and it is meant to be set once at startup and read from anywhere. The other classes
 * only hold data. DataContractSerializer serializes just the fields and properties marked
 * DataMember, so renaming or removing one of them changes the contract on the wire.
 */
using System.Drawing;

using Welsario.Imaging;

namespace Welsario.MultiVox.Base
{
    public static class LicenseProvider
    {
        /// <summary>
        /// Static slot shared by the whole process. It stays null until Init stores a license.
        /// </summary>
        private static ILicense license;

        public static ILicense License
        {
            get { return license; }
        }

        /// <summary>
        /// A second Init throws InvalidOperationException while a license is present. Init(null)
        /// leaves the slot empty, so a later Init still succeeds. Callers that may run twice check
        /// License for null first, as MVoxTestContextHelper does.
        /// </summary>
        public static void Init(ILicense lic)
        {
            if (license!=null)
            {
                throw new System.InvalidOperationException("License already loaded");
            }

            license = lic;
        }
    }
}

namespace Welsario.MultiVox.Base
{
    [System.Runtime.Serialization.DataContract]
    public class OverlayBox
    {
        [System.Runtime.Serialization.DataMember]
        public string BoxText { get; set; }

        [System.Runtime.Serialization.DataMember]
        public OverlayBoxPosition Position { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public class LutParameters
    {
        /// <summary>
        /// Nullable, so a LUT without a width can be told apart from a width of zero once
        /// serialized.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public float? LutWidth { get; set; }

        [System.Runtime.Serialization.DataMember]
        public float? LutLevel { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool Inversion { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public class RenderServiceResult
    {
        /// <summary>
        /// Byte payload of the rendered image. The serialized ImageType field of the same result
        /// describes its format.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public byte[] Image;

        [System.Runtime.Serialization.DataMember]
        public string ImageRenderXmlInfo;

        [System.Runtime.Serialization.DataMember]
        public OverlayBox[] OverlayBoxes;

        [System.Runtime.Serialization.DataMember]
        public float[] ImageToMetricTransform;

        [System.Runtime.Serialization.DataMember]
        public float[] ImageMetricTransform;

        [System.Runtime.Serialization.DataMember]
        public int FramesCount;

        [System.Runtime.Serialization.DataMember]
        public int FrameIndex;

        [System.Runtime.Serialization.DataMember]
        public ImageType ImageType;
    }

    [System.Runtime.Serialization.DataContract]
    public class ImageInfo
    {
        [System.Runtime.Serialization.DataMember]
        public int Width;

        [System.Runtime.Serialization.DataMember]
        public int Height;

        [System.Runtime.Serialization.DataMember]
        public float ScaleX;

        [System.Runtime.Serialization.DataMember]
        public float ScaleY;

        [System.Runtime.Serialization.DataMember]
        public ImageType[] SupportedFormats;

        [System.Runtime.Serialization.DataMember]
        public LutParameters InitialLut;

        [System.Runtime.Serialization.DataMember]
        public string PhotometricInterpretation;

        /// <summary>
        /// Jagged array, so each row is serialized as its own array and rows need not match in
        /// length.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double[][] ImageTransformCoordTo3D;

        [System.Runtime.Serialization.DataMember]
        public string Coord3DUID;

    }

    [System.Runtime.Serialization.DataContract]
    public class RenderRequest
    {
        [System.Runtime.Serialization.DataMember]
        public System.Guid SeriesID;

        [System.Runtime.Serialization.DataMember]
        public int FrameIndex;

        [System.Runtime.Serialization.DataMember]
        public int DestWidth;

        [System.Runtime.Serialization.DataMember]
        public int DestHeight;

        [System.Runtime.Serialization.DataMember]
        public float[] ImageTransform;

        [System.Runtime.Serialization.DataMember]
        public LutParameters LutParameters;

        [System.Runtime.Serialization.DataMember]
        public ImageType TargetImageType;
    }
}
