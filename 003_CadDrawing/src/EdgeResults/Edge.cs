using CadDrawing.DrawingParts;
using CadDrawing.HiddenLines;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;


namespace CadDrawing.EdgeResults
{
    /// <summary>
    /// One projected line of a part drawing, which can be both selected and drawn.
    /// </summary>
    public class Edge : ISelectable, IDrawableObject
    {
        bool issselcted;
        /// <summary>
        /// Selection state is reachable only through the explicit ISelectable interface, so callers
        /// must go through that interface to read or set it.
        /// </summary>
        bool ISelectable.Selected { get { return issselcted; } set { issselcted = value; } }
        bool ismanuelselected;
        bool ISelectable.IsManuelSelected { get { return ismanuelselected; } set { ismanuelselected = value; } }
        public DrawingBase ParentDrawing;
        public object ParentObject;
        public LineType linetype;

        Drawing.Entities.EntityGroup entgroup;
        /// <summary>
        /// Read-only outside this class, because the group is assigned only through the private
        /// field.
        /// </summary>
        public Drawing.Entities.EntityGroup DrawingEntity { get { return entgroup; } }


        /// <summary>
        /// Takes screen end points and real end points as separate pairs, plus up to two adjacent
        /// planes, either of which may be null.
        /// </summary>
        public Edge(Vector3d p1, Vector3d p2, Vector3d p1real, Vector3d p2real, LineType tip, PlaneD? plane1, PlaneD? plane2, object parentobject )
        {

        }

        public Edge CreateCopy()
        {
            return null;
        }


        public double CalculateScreenlength()
        {
            return 0;
        }

        public Vector2d CalculateScreenNormal()
        {
            return null;
        }
        public Vector3d CalculateScreenNormal3d()
        {
            return null;
        }
        public Vector3d CalculateRealNormal3d()
        {
            return null;
        }
        void ISelectable.SelectEntity(Color? color, Color? edgecolor, Mode mode)
        {
        }
        void ISelectable.DeSelectEntity()
        {
        }
        object ISelectable.SelectedTag { get { return null; } }
        public void CreateEntity(Part parentpart)
        {

        }
        public void CreateEntity()
        {
        }

    }
}
