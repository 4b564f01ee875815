/*
 * Writes a triangle list to an STL file, either as ASCII text or in the binary layout of an
 * 80-byte header, a 32-bit facet count and 50-byte facet records. Every three consecutive entries
 * of data form one triangle. Its normal is the normalised cross product of two edges, and
 * triangles whose normal has zero length are left out of both formats. Vectors are written as
 * three single-precision values.
 */
using System.IO;
using System.Globalization;
using Welsario.MultiVox.Base.LAMath;
namespace Welsario.MultiVox.Base.MultiVox3D
{
    /// <summary>
    /// Экспорт триангулированной поверхности в формат STL
    /// </summary>
    public static class STLSurfaceExport
    {
        public static void SaveASCIIMesh(Vector3[] data, string filename)
        {
            FileStream file = File.Create(filename);
            StreamWriter writer = new StreamWriter(file);

            writer.Write("solid Object01\r\n");
            // Integer division: 10 vertices give 3 facets and the tenth vertex is ignored. An
            // empty array writes only the solid and endsolid lines.
            int facetsCount = data.Length / 3;
            for (int index = 0; index < facetsCount; index++)
            {
                int i = index * 3;
                // The normal (v1 - v0) x (v2 - v0) follows the vertex order, so reversing a
                // triangle's winding flips its normal.
                Vector3 a = data[i + 1] - data[i];
                Vector3 b = data[i + 2] - data[i];
                Vector3 normal = a.CrossProduct(b);
                double l = normal.Length;
                // A zero-length normal means the three points coincide or are collinear. Such
                // facets are skipped rather than divided by zero.
                if (l > 0.0)
                {
                    normal /= l;
                    writer.Write("  facet normal " + OutVector(normal) + "\r\n");
                    writer.Write("    outer loop\n");
                    writer.Write("      vertex " + OutVector(data[i]) + "\r\n");
                    writer.Write("      vertex " + OutVector(data[i + 1]) + "\r\n");
                    writer.Write("      vertex " + OutVector(data[i + 2]) + "\r\n");
                    writer.Write("    endloop\r\n");
                    writer.Write("  endfacet\r\n");
                }
            }
            writer.Write("endsolid Object01\r\n");

            writer.Close();
            file.Close();
        }

        public static void SaveBinMesh(Vector3[] data, string filename)
        {
            FileStream file = File.Create(filename);
            BinaryWriter bw = new BinaryWriter(file);

            byte[] header = new byte[80];
            // An all-zero 80-byte header, which the binary STL layout reserves ahead of the count.
            bw.Write(header);
            
            int facetsCount = data.Length / 3;
            // Placeholder count. Degenerate triangles are skipped below, so the real number is
            // known only after the loop.
            bw.Write(facetsCount);
            int writtenCount = 0;
            for (int index = 0; index < facetsCount; index++)
            {
                int i = index * 3;
                Vector3 a = data[i + 1] - data[i];
                Vector3 b = data[i + 2] - data[i];
                Vector3 normal = a.CrossProduct(b);
                double l = normal.Length;
                if (l > 0.0)
                {
                    normal /= l;
                    OutBinVector(bw, normal);
                    OutBinVector(bw, data[i]);
                    OutBinVector(bw, data[i + 1]);
                    OutBinVector(bw, data[i + 2]);
                    // The two-byte attribute field that closes each 50-byte record, written as
                    // zero.
                    bw.Write((short)0);
                    writtenCount++;
                }
            }
            // The count sits right after the header and is overwritten here with writtenCount.
            // Example: 4 triangles with one degenerate write 4 first and 3 at the end.
            bw.Seek(80, SeekOrigin.Begin);
            bw.Write(writtenCount);

            bw.Close();
            file.Close();
        }

        private static string OutVector(Vector3 v)
        {
            // The invariant culture keeps "." as the decimal separator in the text format, and
            // each double component is narrowed to float first.
            return ((float)v.X).ToString(CultureInfo.InvariantCulture) + " " + 
                    ((float)v.Y).ToString(CultureInfo.InvariantCulture) + " " + 
                    ((float)v.Z).ToString(CultureInfo.InvariantCulture);
        }

        private static void OutBinVector(BinaryWriter bw,Vector3 v)
        {
            bw.Write((float)v.X);
            bw.Write((float)v.Y);
            bw.Write((float)v.Z);
        }
    }
}
