using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Side of the column a truss top part is made for.
    /// </summary>
    public enum ColumnSide
    {
        Side1,
        Side2,
    }

    /// <summary>
    /// Which geometry of a part a cut is applied to.
    /// </summary>
    public enum GeometryType
    {
        NotSet,
        BoltNormal,
    }

    /// <summary>
    /// Side of the column a gusset docks to.
    /// </summary>
    [System.Flags]
    public enum GussetDock
    {
        None = 0,
        Left = 1,
        Right = 2,
    }

    /// <summary>
    /// Editor a feedback value is shown in.
    /// </summary>
    public enum EditorType
    {
        Profile,
        TextBoxPozitive,
        CheckBox,
    }

    /// <summary>
    /// A part that is attached to one member only.
    /// </summary>
    public interface ISingleMemberPart
    {
    }

    /// <summary>
    /// Named lists of constraint constants of a connection. ToArray gives all values, list by list
    /// in the order they are declared here.
    /// </summary>
    public class BasicConstants
    {
        public List<object> XPgusset { get; } = new List<object>();
        public List<object> YPgusset { get; } = new List<object>();
        public List<object> ZPgusset { get; } = new List<object>();
        public List<object> X { get; } = new List<object>();
        public List<object> Y { get; } = new List<object>();
        public List<object> Z { get; } = new List<object>();
        public List<object> IDWEB { get; } = new List<object>();
        public List<object> HxBW { get; } = new List<object>();
        public List<object> ColumnAngle { get; } = new List<object>();
        public List<object> ColumnGusset { get; } = new List<object>();
        public List<object> wb { get; } = new List<object>();
        public List<object> xb { get; } = new List<object>();
        public List<object> DufX { get; } = new List<object>();
        public List<object> DufY { get; } = new List<object>();
        public List<object> DufZ { get; } = new List<object>();
        public List<object> D { get; } = new List<object>();
        public List<object> I { get; } = new List<object>();
        public List<object> J { get; } = new List<object>();
        public List<object> W { get; } = new List<object>();
        public List<object> M { get; } = new List<object>();
        public List<object> MType { get; } = new List<object>();
        public List<object> C { get; } = new List<object>();
        public List<object> E { get; } = new List<object>();
        public List<object> Direction { get; } = new List<object>();
        public List<object> OffSet { get; } = new List<object>();
        public List<object> CoreCutSidePlateEnd { get; } = new List<object>();
        public List<object> CoreCutSideBracedPlatePath { get; } = new List<object>();
        public List<object> TomPlateSide1PlateEnd { get; } = new List<object>();
        public List<object> TomPlateSide1BracedPlatePath { get; } = new List<object>();
        public List<object> TomPlateSide2PlateEnd { get; } = new List<object>();
        public List<object> TomPlateSide2BracedPlatePath { get; } = new List<object>();
        public List<object> Side1PlateEnd { get; } = new List<object>();
        public List<object> Side1BracedPlatePath { get; } = new List<object>();
        public List<object> Side2PlateEnd { get; } = new List<object>();
        public List<object> Side2BracedPlatePath { get; } = new List<object>();

        public object[] ToArray()
        {
            return new[]
            {
                XPgusset, YPgusset, ZPgusset, X, Y, Z, IDWEB, HxBW, ColumnAngle, ColumnGusset, wb, xb,
                DufX, DufY, DufZ, D, I, J, W, M, MType, C, E, Direction, OffSet,
                CoreCutSidePlateEnd, CoreCutSideBracedPlatePath, TomPlateSide1PlateEnd,
                TomPlateSide1BracedPlatePath, TomPlateSide2PlateEnd, TomPlateSide2BracedPlatePath,
                Side1PlateEnd, Side1BracedPlatePath, Side2PlateEnd, Side2BracedPlatePath,
            }.SelectMany(x => x).ToArray();
        }
    }

    /// <summary>
    /// The constant groups of a connection's constraints, one array a group.
    /// </summary>
    public class TypeConnectionConstraintGroup
    {
        public List<object[]> Groups { get; } = new List<object[]>();
    }

    /// <summary>
    /// The cuts a truss top plate (or bottom plate) set takes, and the constants that direct and
    /// offset them.
    /// </summary>
    public class TrussPlateCuts
    {
        public CutElement TomPlateSide1 { get; set; }
        public CutElement TomPlateSide2 { get; set; }
        public CutElement Side1 { get; set; }
        public CutElement Side2 { get; set; }
        public BasicConstants PartPlateDirection { get; set; }
        public BasicConstants PartCutPlateOffSet { get; set; }
    }

    /// <summary>
    /// Editable default values of a connection, keyed by FeedBackValueType cast to int.
    /// </summary>
    public class FeedBackDefaultCollection
    {
        public Dictionary<int, string> StringData { get; } = new Dictionary<int, string>();
        public Dictionary<int, double> DoubleData { get; } = new Dictionary<int, double>();
        public Dictionary<int, bool> BoolData { get; } = new Dictionary<int, bool>();
    }

    /// <summary>
    /// Builds the cuts between a column top and the truss frame that sits on it: the column cut
    /// (a frame cut of the truss frame, offset by the plate gap) and the plate cuts it is given.
    /// </summary>
    public class TopToColumnCreater
    {
        public TopToColumnCreater(Frame column, Frame frame, ISingleMemberPart[] frameparts, CutFrame columncut, ISingleMemberPart[] columnparts)
        {
            Column = column;
            Frame = frame;
            FrameParts = frameparts;
            ColumnParts = columnparts;
            SpecialCutCreater2.Cut = columncut;
        }

        public Frame Column { get; }
        public Frame Frame { get; }
        public ISingleMemberPart[] FrameParts { get; }
        public ISingleMemberPart[] ColumnParts { get; }

        /// <summary>
        /// Where the gusset between column and frame docks, and the plate path it is braced by.
        /// </summary>
        public GussetDockInfo GussetDock { get; } = new GussetDockInfo();

        public SpecialCutCreater SpecialCutCreater2 { get; } = new SpecialCutCreater();

        public List<CutElement> Cuts { get; } = new List<CutElement>();

        public void Clear()
        {
            Cuts.Clear();
            GussetDock.Dock = Truses.GussetDock.None;
        }

        /// <summary>
        /// Docks the gusset on the side of the column the frame comes from.
        /// </summary>
        public void CreateGusset()
        {
            var x = (Frame.DrawStart + Frame.DrawEnd) * 0.5 - (Column.DrawStart + Column.DrawEnd) * 0.5;
            GussetDock.Dock = x.Dot(Column.DirectionY) >= 0 ? Truses.GussetDock.Right : Truses.GussetDock.Left;
        }

        /// <summary>
        /// The column cut follows the truss frame at the plate gap; the given plate cuts are kept
        /// beside it, in the order given.
        /// </summary>
        public void CreateCut(CutElement tomplateside, CutElement otherside, CutElement bottomside1, CutElement bottomside2, float twoplateofset)
        {
            SpecialCutCreater2.Cut = new CutFrame(Frame, twoplateofset, 0, default(FrameEndCutOption), PlaneCutOptionMulti.plane);
            Cuts.Add(SpecialCutCreater2.Cut);
            Cuts.AddRange(new[] { tomplateside, otherside, bottomside1, bottomside2 }.Where(x => x != null));
        }

        public class GussetDockInfo
        {
            public Truses.GussetDock Dock { get; set; }
            public Frame[] BracedPlatePath { get; set; }
        }

        public class SpecialCutCreater
        {
            public CutFrame Cut { get; set; }
        }
    }
}

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Bolts of a connection laid out in rows.
    /// </summary>
    public class BoltAssemblyLayout
    {
        public BoltRowPositions Position { get; } = new BoltRowPositions();

        /// <summary>
        /// Back to a single row, to be sized by its caller.
        /// </summary>
        public void SetDefaultLayout()
        {
            Position.Rows.Clear();
            Position.Rows.Add(new BoltRow());
        }
    }

    public class BoltRowPositions
    {
        public List<BoltRow> Rows { get; } = new List<BoltRow>();

        /// <summary>
        /// The row at the index; rows up to it are added when missing.
        /// </summary>
        public BoltRow GetRow(int index)
        {
            while (Rows.Count <= index)
                Rows.Add(new BoltRow());
            return Rows[index];
        }
    }

    public class BoltRow
    {
        public TypeOfWorkingShape ShapeType { get; set; }
        public int NumberOfBolts { get; set; }
        public double Spacing { get; set; }
        public double EdgeDistance { get; set; }
    }
}
