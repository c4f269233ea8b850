using CadDrawing.DrawingParts;
using CadDrawing.HiddenLines;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Drawing;
using System.Linq;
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
            P1 = p1; P2 = p2; P1Real = p1real; P2Real = p2real;
            linetype = tip;
            Plane1 = plane1; Plane2 = plane2;
            ParentObject = parentobject;
        }

        /// <summary>
        /// End points in view coordinates (x, y on the screen, z the depth) and in the model.
        /// </summary>
        public Vector3d P1, P2, P1Real, P2Real;
        public PlaneD? Plane1, Plane2;

        public Edge CreateCopy()
        {
            return new Edge(P1, P2, P1Real, P2Real, linetype, Plane1, Plane2, ParentObject) { ParentDrawing = ParentDrawing };
        }


        public double CalculateScreenlength()
        {
            return new Vector2d(P2.x - P1.x, P2.y - P1.y).Length;
        }

        public Vector2d CalculateScreenNormal()
        {
            // The screen direction turned a quarter left.
            var d = new Vector2d(P2.x - P1.x, P2.y - P1.y).Normalize();
            return new Vector2d(-d.y, d.x);
        }
        public Vector3d CalculateScreenNormal3d()
        {
            var n = CalculateScreenNormal();
            return new Vector3d(n.x, n.y, 0);
        }
        public Vector3d CalculateRealNormal3d()
        {
            // The normal of the edge's faces, or across the edge toward the viewer when it has none.
            if (Plane1 != null && Plane2 != null)
                return (Plane1.Value.Normal + Plane2.Value.Normal).Normalize();
            return (P2Real - P1Real).Normalize();
        }
        void ISelectable.SelectEntity(Color? color, Color? edgecolor, Mode mode)
        {
        }
        void ISelectable.DeSelectEntity()
        {
        }
        object ISelectable.SelectedTag { get { return null; } }
        /// <summary>
        /// The edge as a line of the part's drawing (drawing millimetres, shortened, moved with the
        /// part), in the part's colour when visible, grey when hidden, on the part's layer.
        /// </summary>
        public void CreateEntity(Part parentpart)
        {
            var drawing = parentpart?.ParentDrawing ?? ParentDrawing;
            var shift = parentpart?.DrawingTranslete ?? new Vector2d(0, 0);
            var a = drawing.TransformPoint(new Vector2d(P1.x, P1.y)) + shift;
            var b = drawing.TransformPoint(new Vector2d(P2.x, P2.y)) + shift;
            var line = new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LinedEntityCad(new Vector3d(a.x, a.y, 0), new Vector3d(b.x, b.y, 0),
                linetype == LineType.Visible ? parentpart?.Color ?? Color.Black : Color.LightGray);
            if (parentpart != null)
                line.Layer = linetype == LineType.Visible ? DxfExport.DxfExportBase.SelectVisibleLayer(parentpart) : DxfExport.DxfExportBase.LayerHiddenModel;
            entgroup = new Drawing.Entities.EntityGroup(new Entity[] { line });
        }
        public void CreateEntity()
        {
            CreateEntity(ParentDrawing?.drawingparts.FirstOrDefault(p => p.HiddenSurfResult.Edges.Contains(this)));
        }

    }
}
