using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Foundations;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// A gusset plate on a box column's base plate: Width along the base's X axis (the section's
    /// height) by Height along its Y axis (as seen from above), 40 by 40 unless sized, centred at
    /// its point off its node in the base's axes, lying on the base plate's top, as thick as the column's wall and
    /// the weld's leg; each side (SL1 left, SR1 right, SU1 up, SD1 down) set in by its clipping
    /// edge's offset.
    /// </summary>
    public class PartBasePlateboxGusset : PartPlate, IColumnBasePart
    {
        public float Width { get; set; } = 40;

        public float Height { get; set; } = 40;

        public (double SizeX, double SizeY) BoundingBox => (Width, Height);

        public Dictionary<string, ClippingEdge> ClippingEdges { get; } = new[] { "SL1", "SR1", "SU1", "SD1" }.ToDictionary(k => k, k => new ClippingEdge());

        public Point CordinatesWRTColumn { get; private set; } = new Point(0, 0);

        public Node Node { get; private set; } = new Node(0, 0, 0);

        public void SetNode(Node node)
        {
            Node = node;
        }

        public void SetCordinatesWRTColumn(Point point)
        {
            CordinatesWRTColumn = point;
        }

        public void SetParents(DetailBase connection)
        {
            ParentConnection = connection;
        }

        protected override void CreateInner()
        {
            var connection = ParentConnection as ConnectionCFBase;
            var column = connection?.Columns?.FirstOrDefault();
            if (column == null)
                return;
            var foot = ColumnFoot.Foot(column, out _);
            var at = Node + CordinatesWRTColumn;
            thickness = column.EndSectionInfo.Web + connection.WeldSizes.Leg;
            (Normal, MainDirection, TopDirection) = (new Vector3d(0, 0, -1), ColumnFoot.LevelUnit(column, column.DirectionZ), ColumnFoot.LevelUnit(column, column.DirectionY));
            Position = foot - Normal * (thickness / 2) + MainDirection * at.X + TopDirection * at.Y;
            double l = Width / 2 - ClippingEdges["SL1"].Offset, r = Width / 2 - ClippingEdges["SR1"].Offset;
            double u = Height / 2 - ClippingEdges["SU1"].Offset, d = Height / 2 - ClippingEdges["SD1"].Offset;
            SetPlatePoints(new Vector2d(-l, -d), new Vector2d(r, -d), new Vector2d(r, u), new Vector2d(-l, u));
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }

        /// <summary>
        /// A side of the gusset and how far it is set in.
        /// </summary>
        public class ClippingEdge
        {
            public float Offset { get; set; }
        }
    }
}
