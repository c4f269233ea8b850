using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    // Members TrussConnectionPipe2 sets its closing plate, bolts and plates by.
    public partial class TrussConnectionPipe2
    {
        /// <summary>
        /// The chord (Beam1) and the pipe brace (Beam3) the joint is made on.
        /// </summary>
        public Frame Beam1 => mainFrame?.FirstOrDefault();

        public Frame Beam3 => SubFrame?.FirstOrDefault();

        public ConnectionPartPositioner PartPositionerOfConnection { get; } = new ConnectionPartPositioner();

        /// <summary>
        /// Where the joint's parts stand along the brace from its end at the chord, by side: the
        /// back part is the closing plate.
        /// </summary>
        public Dictionary<ConnectionPartRotationLastFucked2, double> PartPositionsX { get; } = new Dictionary<ConnectionPartRotationLastFucked2, double>();

        protected void SetPartPositionX(ConnectionPartRotationLastFucked2 side, double x)
        {
            PartPositionsX[side] = x;
        }

        /// <summary>
        /// The plate closing the brace's end, its bolt rows, the truss's bottom plate, the two top
        /// stiffeners and the plate the cut is made by.
        /// </summary>
        public PartPlateEndBottom EndPlateBottom { get; } = new PartPlateEndBottom();

        public BoltAssembly BoltAssembly1 { get; } = new BoltAssembly();

        public TrussBottomPlate TrussBottomPlate { get; } = new TrussBottomPlate();

        public StiffenerTopPlate StiffnerTop1 { get; } = new StiffenerTopPlate();

        public StiffenerTopPlate StiffnerTop2 { get; } = new StiffenerTopPlate();

        public CutPlateSetting CutPlate { get; } = new CutPlateSetting();
    }

    /// <summary>
    /// Sides of a part in a joint.
    /// </summary>
    public enum ConnectionPartRotationLastFucked2
    {
        Front,
        Back,
    }

    /// <summary>
    /// Distances the joint's parts are placed by: from the section's face to the bolts.
    /// </summary>
    public class ConnectionPartPositioner
    {
        public float SectionToBoltDistance { get; set; } = 40;
    }

    /// <summary>
    /// A plate closing a brace's end: Width across the brace (along its Y), Height along its Z,
    /// standing square to it where the joint's back part is put (PartPositionsX), with the inside
    /// edge plates and ribs set on it.
    /// </summary>
    public class PartPlateEndBottom : PartPlate
    {
        public float Width { get; set; }

        public float Height { get; set; }

        public bool HasMiddlePlate { get; set; }

        public float UpperEdgeDistanceToSectionDown { get; set; }

        public bool LowerEdgeShortEnable { get; set; }

        public float BottomEdgeDistanceEdgePlate { get; set; }

        public PartPlateEdgeOnBottom UpperInsideEdgePlate { get; set; }

        public PartPlateEdgeOnLeft LeftInsidePlate { get; set; }

        public PartPlatePlateEdgeRibPlate PartPlatePlateEdgeRibPlate1 { get; set; }

        public PartPlatePlateEdgeRibPlate PartPlatePlateEdgeRibPlate2 { get; set; }

        protected override void CreateInner()
        {
            var joint = ParentConnection as TrussConnectionPipe2;
            var brace = joint?.Beam3;
            var chord = joint?.Beam1;
            if (brace == null || chord == null)
                return;
            var atstart = chord.DistanceToAxis(brace.DrawStart) <= chord.DistanceToAxis(brace.DrawEnd);
            var along = atstart ? brace.DirectionX : -brace.DirectionX;
            joint.PartPositionsX.TryGetValue(ConnectionPartRotationLastFucked2.Back, out var x);
            Position = (atstart ? brace.DrawStart : brace.DrawEnd) - along * x;
            Normal = along;
            MainDirection = brace.DirectionY;
            TopDirection = brace.DirectionZ;
            SetPlatePoints(new Vector2d(-Width / 2, -Height / 2), new Vector2d(Width / 2, -Height / 2), new Vector2d(Width / 2, Height / 2), new Vector2d(-Width / 2, Height / 2));
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }
    }

    /// <summary>
    /// A plate along an edge of its parent plate (the edge by index, -1 the last), of the length
    /// given, shaped as its parent.
    /// </summary>
    public class PartPlateEdgeOnBottom : PartPlate
    {
        public PartPlateEdgeOnBottom(int edgeindex, float length)
        {
            EdgeIndex = edgeindex;
            Length = length;
        }

        public int EdgeIndex { get; }

        public float Length { get; }

        public TypeOfWorkingShape ShapeType { get; set; }
    }

    /// <summary>
    /// A plate along the left edge of its parent plate.
    /// </summary>
    public class PartPlateEdgeOnLeft : PartPlateEdgeOnBottom
    {
        public PartPlateEdgeOnLeft(int edgeindex, float length) : base(edgeindex, length)
        {
        }
    }

    /// <summary>
    /// A rib on a plate, its distance from the plate's edge plate.
    /// </summary>
    public class PartPlatePlateEdgeRibPlate : PartPlate
    {
        public float DistancetoEdgePlate { get; set; }
    }

    /// <summary>
    /// Bolts laid in rows: each row a number of bolts, its spacing and distances; all of one
    /// type and diameter.
    /// </summary>
    public class BoltAssembly
    {
        public int Diameter { get; private set; }

        public BoltType Type { get; private set; }

        public bool WithNut { get; private set; }

        public void SetBoltType(int diameter, BoltType type, bool withnut)
        {
            Diameter = diameter;
            Type = type;
            WithNut = withnut;
        }

        public BoltAssemblyPosition Position { get; } = new BoltAssemblyPosition();

        /// <summary>
        /// The bolts of all the rows.
        /// </summary>
        public int BoltCount => Position.Rows.Values.Sum(r => r.NumberOfBolts);
    }

    public class BoltAssemblyPosition
    {
        public Dictionary<RowPositionsEnum, BoltAssemblyRow> Rows { get; } = new Dictionary<RowPositionsEnum, BoltAssemblyRow>();

        /// <summary>
        /// The row at the position (made the first time it is asked for).
        /// </summary>
        public BoltAssemblyRow GetRow(RowPositionsEnum position)
        {
            if (!Rows.TryGetValue(position, out var row))
                Rows[position] = row = new BoltAssemblyRow();
            return row;
        }
    }

    public class BoltAssemblyRow
    {
        public float Spacing { get; set; }

        public TypeOfWorkingShape ShapeType { get; set; }

        public float Distance1 { get; set; }

        public int NumberOfBolts { get; set; }

        public float DistanceToX1 { get; set; }
    }

    /// <summary>
    /// A top stiffener: the width of its second plate.
    /// </summary>
    public class StiffenerTopPlate
    {
        public float WidthPlate2 { get; set; }
    }

    /// <summary>
    /// The plate a joint's cut is made by, and its shape.
    /// </summary>
    public class CutPlateSetting
    {
        public CutPlateShape Shape { get; } = new CutPlateShape();
    }

    /// <summary>
    /// A cut's shape: its centre point; while ForceScale is on, moving the centre scales the
    /// shape's size with it.
    /// </summary>
    public class CutPlateShape
    {
        public bool ForceScale { get; set; }

        public Vector2d Size { get; set; }

        public Vector2d CenterPoint
        {
            get => centerpoint;
            set
            {
                if (ForceScale && centerpoint.X != 0 && centerpoint.Y != 0)
                    Size = Size * new Vector2d(value.X / centerpoint.X, value.Y / centerpoint.Y);
                centerpoint = value;
            }
        }

        private Vector2d centerpoint;
    }
}
