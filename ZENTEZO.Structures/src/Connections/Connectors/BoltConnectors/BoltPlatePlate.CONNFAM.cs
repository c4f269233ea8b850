using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Members the truss top connections call on their plate bolts.
    public partial class BoltPlatePlate
    {
        public string Name { get; set; }

        /// <summary>
        /// Bolts made under the name through the plate on the member, over the width and height
        /// given, referenced to the side of the member's section.
        /// </summary>
        public BoltPlatePlate(string name, Frame frame, PartPlateFrameEndRectangle plate, double width, double height, Utility.ReferanceSide side)
            : this(plate)
        {
            Name = name;
            Frame = frame;
            LayoutWidth = width;
            LayoutHeight = height;
            ReferenceSide = side;
        }

        /// <summary>
        /// Bolts through the plate, laid in the direction given in the plate's axes (dirx, diry),
        /// the edge distance from its edges, staggered or in line.
        /// </summary>
        public BoltPlatePlate(ConnectionParts.BaseParts.PartPlate plate, double dirx, double diry, int edgedistance, bool staggered)
            : this(plate)
        {
            LayoutDirection = new ZENTEZO.Graphics.Vector2d(dirx, diry);
            EdgeDistance = edgedistance;
            Staggered = staggered;
        }

        public ZENTEZO.Graphics.Vector2d LayoutDirection { get; set; }

        public int EdgeDistance { get; set; }

        public bool Staggered { get; set; }

        public double LayoutWidth { get; set; }
        public double LayoutHeight { get; set; }
        public Utility.ReferanceSide ReferenceSide { get; set; }

        /// <summary>
        /// The bolts as the section loss list names them: the bolts' count and diameter.
        /// </summary>
        public string GetBoltedLostsectionString()
        {
            return $"{AllBolts?.Count ?? 0} x M{Diameter:0}";
        }

        /// <summary>
        /// Side of the column the bolts were made for.
        /// </summary>
        public ColumnSide Side { get; set; }

        /// <summary>
        /// The frame whose end the bolted plate sits on.
        /// </summary>
        public Frame Frame { get; set; }

        /// <summary>
        /// Bolts the given plate for the given side of the column, at the end of the given frame.
        /// </summary>
        public void CreatePart(ColumnSide side, PartPlateFrameEndRectangle plate, Frame frame)
        {
            Side = side;
            ParentObject = plate;
            Plates = new ConnectionParts.BaseParts.PartPlate[] { plate, null };
            Frame = frame;
            Create();
        }

        /// <summary>
        /// The cut elements the bolt holes are cut with, whatever the bolts' length direction.
        /// </summary>
        public List<CutElement> CutElements { get; } = new List<CutElement>();

        public void ApplyCutConnectionIndependetFromLengthDirection(CutElement cut, GeometryType type)
        {
            if (cut != null)
                CutElements.Add(cut);
        }

        /// <summary>
        /// True when the bolts are cut in their own local axes rather than the plate's.
        /// </summary>
        public bool IsCutLocalAxes { get; set; }

        public void SetCutLocalAxes()
        {
            IsCutLocalAxes = true;
        }
    }
}
