/*
 * Stores a rectangle as an element holding two point children, Location and Size, both written and
 * read through PointFStore so they share its culture-invariant format.
 */
using System.Xml;
using System.Drawing;

namespace Welsario.Imaging.Overlay
{
	public static class RectangleFStore
    {
        public static XmlElement Save(RectangleF rectangle, XmlDocument document, string name)
        {
            // Create an XmlElement.
            var element = document.CreateElement(name);

            element.AppendChild(PointFStore.Save(rectangle.Location, document, "Location"));
            // The size is written as a point whose X is the width and whose Y is the height; Load
            // maps them back the same way.
            element.AppendChild(PointFStore.Save(new PointF(rectangle.Size.Width, rectangle.Size.Height), document, "Size"));

            return element;
        }

        public static RectangleF Load(XmlElement element)
        {
            var rectangle = new RectangleF();
            // Each child is found by name, so their order inside the element does not matter.
            rectangle.Location = PointFStore.Load(element.SelectSingleNode(@"./Location"));
            var size = PointFStore.Load(element.SelectSingleNode(@"./Size"));
            rectangle.Size = new SizeF(size.X, size.Y);

            return rectangle;
        }
    }
}
