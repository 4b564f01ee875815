/*
 * Keeps an ordered list of shapes and re-raises each member's change as the collection's
 * ShapeChanged, carrying the shape. Add subscribes and Remove unsubscribes, so a removed shape no
 * longer reports here. Clear goes through Remove, so every shape gets a ShapeRemoved.
 */
using System;
using System.Collections.Generic;

namespace Welsario.Imaging.Overlay
{
    /// <summary>
    /// The shapes drawn over a frame or window. Raises ShapeAdded and ShapeRemoved, and
    /// ShapeChanged whenever a contained shape reports a change.
    /// </summary>
    public class ShapeCollection : IEnumerable<Shape>
    {
        private readonly List<Shape> m_Shapes = new List<Shape>();

        public event EventHandler<ShapeEventArgs> ShapeAdded;
        public event EventHandler<ShapeEventArgs> ShapeRemoved;
        public event EventHandler<ShapeEventArgs> ShapeChanged;

        public int Count
        {
            get { return m_Shapes.Count; }
        }

        public Shape this[int index]
        {
            get { return m_Shapes[index]; }
        }

        public void Add(Shape shape)
        {
            // There is no duplicate check: adding a shape twice stores it twice and subscribes
            // twice, so each change is reported twice.
            m_Shapes.Add(shape);
            shape.ShapeChanged += shape_ShapeChanged;
            if (ShapeAdded != null)
                ShapeAdded(this, new ShapeEventArgs(shape));
        }

        public bool Remove(Shape shape)
        {
            if (!m_Shapes.Remove(shape))
                return false;
            shape.ShapeChanged -= shape_ShapeChanged;
            if (ShapeRemoved != null)
                ShapeRemoved(this, new ShapeEventArgs(shape));
            return true;
        }

        public void Clear()
        {
            // Iterates a copy because Remove changes the list, which would break an enumeration of
            // m_Shapes itself.
            foreach (Shape shape in m_Shapes.ToArray())
                Remove(shape);
        }

        public bool Contains(Shape shape)
        {
            return m_Shapes.Contains(shape);
        }

        public Shape[] ToArray()
        {
            return m_Shapes.ToArray();
        }

        private void shape_ShapeChanged(object sender, EventArgs e)
        {
            if (ShapeChanged != null)
                ShapeChanged(this, new ShapeEventArgs((Shape)sender));
        }

        public IEnumerator<Shape> GetEnumerator()
        {
            return m_Shapes.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
