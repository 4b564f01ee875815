/*
 * Adds insert-point and remove-point commands, acting at LastPoint, after the base edit menu items
 * of a vertex-list shape. Angle shapes get no such commands. Insertion picks the edge LastPoint
 * sits most nearly on, and removal picks the nearest vertex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.Measurements.Properties;

namespace Welsario.MultiVox.Measurements
{
    public class VertexListEditMeasurement : ShapeEditMeasurement
    {
        protected VertexList VertexList
        {
            get { return (VertexList)Shape; }
        }

        protected override ToolStripMenuItem[] GetShapeMenuItems()
        {
            var ret = new List<ToolStripMenuItem>();
            ret.AddRange(base.GetShapeMenuItems());

            var insertdeletenode = new ToolStripMenuItem();
            if (!(Shape is Angle))
            {
                insertdeletenode.DropDown.Items.Add(Resources.String_InsertPoint, null, InsertPoint);
                insertdeletenode.DropDown.Items.Add(Resources.String_RemovePoint, null, DeletePoint);
            }
            
            // For an Angle the dropdown is empty, so only the base items are returned.
            for (int i = 0; i < insertdeletenode.DropDown.Items.Count; i++)
            {
                ret.Add((ToolStripMenuItem)insertdeletenode.DropDown.Items[i]);
            }

            return ret.ToArray();
        }

        float Distance(PointF a, PointF b)
        {
            return (float)System.Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        /// <summary>
        /// By the law of cosines this is the angle at b in radians, from 0 to π; when b lies on
        /// segment ac it is π.
        /// </summary>
        float AngleForThreePoints(PointF a, PointF b, PointF c)
        {
            float ab = Distance(a, b);
            float bc = Distance(b, c);
            float ac = Distance(a, c);
            return (float)System.Math.Acos((ab * ab + bc * bc - ac * ac) / (2 * ab * bc));
        }

        /// <summary>
        /// Sorts a copy by distance to LastPoint. IndexOf returns the first match, so among
        /// duplicate vertices the earliest one is chosen.
        /// </summary>
        int GetNearIndex()
        {
            PointF[] pf = new PointF[VertexList.Vertices.Count];
            VertexList.Vertices.CopyTo(pf, 0);
            List<PointF> p = new List<PointF>();
            p.AddRange(pf);
            p.Sort((a, b) =>
            {
                return Distance(LastPoint, a).CompareTo(Distance(LastPoint, b));
            });
            return VertexList.Vertices.IndexOf(p[0]);
        }

        /// <summary>
        /// Picks the edge i to i+1 that LastPoint sees under the widest angle, and returns i+1 so
        /// the point goes between that edge's ends. With LastPoint on the edge from vertex 2 to 3
        /// the angle is π, so it inserts at 3. The wrap lets the closing edge from the last vertex
        /// to vertex 0 win, which gives index 0.
        /// </summary>
        int GetIndexForInsert()
        {
            int index = 0;
            float maxAngle = 0;
            for (int i = 0; i < VertexList.Vertices.Count; i++)
            {
                var p1 = VertexList.Vertices[i];
                var p2 = VertexList.Vertices[(i + 1) % VertexList.Vertices.Count];
                float angle = AngleForThreePoints(p1, LastPoint, p2);
                if (angle > maxAngle)
                {
                    maxAngle = angle;
                    index = i;
                }
            }
            return (index + 1) % VertexList.Vertices.Count;
        }

        void InsertPoint(object sender, EventArgs args)
        {
            int index = GetIndexForInsert();
            VertexList.Vertices.Insert(index, LastPoint);
            Window.UpdateWindowOverlays();
        }

        void DeletePoint(object sender, EventArgs args)
        {
            // Removal runs only with three or more vertices, so at least two remain.
            if (VertexList.Vertices.Count < 3)
                return;
            VertexList.Vertices.RemoveAt(GetNearIndex());
            Window.UpdateWindowOverlays();
        }
    }
    
}
