using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    // Members the connection families call on the parts they create.
    public abstract partial class Part
    {
        /// <summary>
        /// Side of the column the part was made for.
        /// </summary>
        public ColumnSide Side { get; set; }

        /// <summary>
        /// Makes the part for the given side of the column.
        /// </summary>
        public void CreatePart(ColumnSide side)
        {
            Side = side;
            Create();
        }

        /// <summary>
        /// The cut elements the part was cut with, in the order applied.
        /// </summary>
        public List<CutElement> AppliedCutElements { get; } = new List<CutElement>();

        /// <summary>
        /// Cuts the part with a cut element (a null element cuts nothing); the element's cut is
        /// added to the part's cuts.
        /// </summary>
        public void ApplyCut(CutElement cut, GeometryType type)
        {
            if (cut == null)
                return;
            AppliedCutElements.Add(cut);
            if (cut.ParentCut != null)
                AddCut(cut.ParentCut);
        }
    
        /// <summary>
        /// Lines the part adds to the connection report.
        /// </summary>
        public List<string> ReportParagraphs { get; } = new List<string>();

        public void AddReportParagraph(string paragraph)
        {
            ReportParagraphs.Add(paragraph);
        }

        #region placement (purlin parts)

        /// <summary>
        /// Point of the section the part is oriented from, and the part's rotation there.
        /// </summary>
        public Point3d SectionOrijantationPoint { get; set; }

        public Euler OrientationAngles { get; set; }

        /// <summary>
        /// The unit axes of the part's orientation (the global axes turned by OrientationAngles).
        /// </summary>
        public Point3d[] OrijantationMatrix { get; private set; } = { new Point3d(1, 0, 0), new Point3d(0, 1, 0), new Point3d(0, 0, 1) };

        public void UpdateOrijantationMatrix()
        {
            OrijantationMatrix = new[] { OrientationAngles.Rotate(new Point3d(1, 0, 0)), OrientationAngles.Rotate(new Point3d(0, 1, 0)), OrientationAngles.Rotate(new Point3d(0, 0, 1)) };
        }

        /// <summary>
        /// Places the part at the point with the rotation, for the connection.
        /// </summary>
        public void Tranform(Point3d point, Euler euler, DetailBase connection)
        {
            SectionOrijantationPoint = point;
            OrientationAngles = euler;
            ParentConnection = connection;
            UpdateOrijantationMatrix();
        }

        /// <summary>
        /// Makes the part from its values (mirrored when asked).
        /// </summary>
        public void SetPart(bool mirror = false)
        {
            IsMirrored = mirror;
            Update();
        }

        public bool IsMirrored { get; set; }

        /// <summary>
        /// Sizes of the part's automatic welds: length, distance, throat, where it is laid, and
        /// whether both sides are welded.
        /// </summary>
        public int AutoWeldLength { get; private set; }
        public int AutoWeldDistance { get; private set; }
        public int AutoWeldThroat { get; private set; }
        public WeldLocation? AutoWeldLocation { get; private set; }
        public bool AutoWeldBothSides { get; private set; }

        public void AutoWeldSetting(int length, int distance, int throat, WeldLocation? location, bool bothsides = false)
        {
            AutoWeldLength = length;
            AutoWeldDistance = distance;
            AutoWeldThroat = throat;
            AutoWeldLocation = location;
            AutoWeldBothSides = bothsides;
        }

        /// <summary>
        /// The frame the part is attached to, and the point it is attached at.
        /// </summary>
        public Frame AttachedFrame { get; private set; }
        public Point3d AttachPoint { get; private set; }

        public void Attach(Frame frame, Point3d point)
        {
            AttachedFrame = frame;
            AttachPoint = point;
        }

        #endregion
    }
}
