/*
 * Converts 2-D affine matrices to and from a Transform2D XML element whose attributes El0 to El5
 * hold the matrix elements as invariant-culture numbers. Load and Save pairs exist for Matrix2D
 * and for System.Drawing.Drawing2D.Matrix. Save writes one attribute per entry of Elements; the
 * loaders read exactly El0 to El5 and pass them to the six-argument constructor.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Drawing.Drawing2D;

namespace Welsario.Imaging
{
    public static class Transform
    {
        /// <summary>
        /// Загружает сохранённую ранее матрицу
        /// </summary>
        /// <param name="element">XML-фрагмент с данными</param>
        public static Matrix2D LoadMatrix2D(XmlElement element)
        {
            // The invariant culture always uses '.' as the decimal separator, whatever the
            // machine's locale.
            CultureInfo culture_info = CultureInfo.InvariantCulture;

            // Commas are turned into dots first, so a value stored as "1,5" becomes "1.5" and
            // parses to 1.5.
            float el0 = Convert.ToSingle(element.GetAttribute("El0").Replace(',', '.'), culture_info);
            float el1 = Convert.ToSingle(element.GetAttribute("El1").Replace(',', '.'), culture_info);
            float el2 = Convert.ToSingle(element.GetAttribute("El2").Replace(',', '.'), culture_info);
            float el3 = Convert.ToSingle(element.GetAttribute("El3").Replace(',', '.'), culture_info);
            float el4 = Convert.ToSingle(element.GetAttribute("El4").Replace(',', '.'), culture_info);
            float el5 = Convert.ToSingle(element.GetAttribute("El5").Replace(',', '.'), culture_info);

            // The arguments follow the El index order that Save writes, so a saved matrix loads
            // back with each element in the same position.
            return new Matrix2D(el0, el1, el2, el3, el4, el5);
        }

        /// <summary>
        /// Выдаёт XML-представление матрицы
        /// </summary>
        /// <param name="document">XML-документ, для которого создаются узлы</param>
        /// <param name="transform">Матрица, которую нужно представить в XML-формате</param>
        /// <returns>XML-фрагмент матрицы</returns>
        public static XmlElement Save(XmlDocument document, Matrix2D transform)
        {
            CultureInfo culture_info = CultureInfo.InvariantCulture;
            // CreateElement only creates the node, so the caller must append the returned element.
            // Both Save overloads use the same element name, so the caller must pick the matching
            // loader.
            XmlElement element = document.CreateElement("Transform2D");
            for (int i = 0; i < transform.Elements.Length; i++)
            {
                // Invariant-culture formatting writes a '.' decimal separator, which the loaders
                // parse directly.
                element.SetAttribute(string.Format("El{0}", i), Convert.ToString(transform.Elements[i], culture_info));
            }
            return element;
        }


        /// <summary>
        /// Загружает сохранённую ранее матрицу
        /// </summary>
        /// <param name="element">XML-фрагмент с данными</param>
        public static Matrix Load2D(XmlElement element)
        {
            CultureInfo culture_info = CultureInfo.InvariantCulture;

            // Same comma-to-dot parsing as LoadMatrix2D.
            float el0 = Convert.ToSingle(element.GetAttribute("El0").Replace(',', '.'), culture_info);
            float el1 = Convert.ToSingle(element.GetAttribute("El1").Replace(',', '.'), culture_info);
            float el2 = Convert.ToSingle(element.GetAttribute("El2").Replace(',', '.'), culture_info);
            float el3 = Convert.ToSingle(element.GetAttribute("El3").Replace(',', '.'), culture_info);
            float el4 = Convert.ToSingle(element.GetAttribute("El4").Replace(',', '.'), culture_info);
            float el5 = Convert.ToSingle(element.GetAttribute("El5").Replace(',', '.'), culture_info);

            // For a GDI+ Matrix, Elements is ordered m11, m12, m21, m22, dx, dy, the same as this
            // constructor's parameters, so Save and Load2D round-trip.
            return new Matrix(el0, el1, el2, el3, el4, el5);
        }

        /// <summary>
        /// Выдаёт XML-представление матрицы
        /// </summary>
        /// <param name="document">XML-документ, для которого создаются узлы</param>
        /// <param name="transform">Матрица, которую нужно представить в XML-формате</param>
        /// <returns>XML-фрагмент матрицы</returns>
        public static XmlElement Save(XmlDocument document, Matrix transform)
        {
            CultureInfo culture_info = CultureInfo.InvariantCulture;
            XmlElement element = document.CreateElement("Transform2D");
            for (int i = 0; i < transform.Elements.Length; i++)
            {
                // Writes the six GDI+ matrix elements as El0 to El5, in the order of Elements.
                element.SetAttribute(string.Format("El{0}", i), Convert.ToString(transform.Elements[i], culture_info));
            }
            return element;
        }
    }
}
