using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.UnitConversionLib.UnitConvertares;

namespace ZENTEZO.Structures.Connections.Truses
{
    // Members the bolted truss side joint keeps its members and parts in.
    public partial class TrussColumnSideConnectionBolted
    {
        /// <summary>
        /// The members by slot (column, chord, the two sub-frames) and the parts by slot (bolt,
        /// gusset, edge plate) until the build combines them into one part structure.
        /// </summary>
        public ConnectionSlots m_STARConnections { get; } = new ConnectionSlots();

        public ConnectionSlots m_StructureElements { get; } = new ConnectionSlots();

        public List<object> m_Structures { get; } = new List<object>();

        /// <summary>
        /// Builds the joint anew from its members.
        /// </summary>
        void SetPartsInnerNew()
        {
            SetParts();
        }

        /// <summary>
        /// The joint's parts: the parts of its combined structure (else those still in its
        /// slots), and the bolt groups whose bolts are laid on its plates.
        /// </summary>
        public override ConnectionElement[] GetPropertyElements()
        {
            var parts = m_StructureElements.OfType<PartStructure>().SelectMany(s => s.Models).Concat(m_StructureElements).OfType<ConnectionElement>().ToArray();
            var bolts = parts.OfType<PartPlate>().SelectMany(p => p.AttachedBolts).Select(b => b.ConnectionBoltParr ?? b);
            return parts.Concat(bolts).Distinct().ToArray();
        }

        /// <summary>
        /// Whether the joint follows its members strongly.
        /// </summary>
        public bool IsConstraintStrong { get; private set; }

        public void ConstraintChanged(bool strong)
        {
            IsConstraintStrong = strong;
        }

        /// <summary>
        /// The tag the joint's construction parameters carry: its type.
        /// </summary>
        public string Parameter => ConnectionType;

        /// <summary>
        /// Where the chord meets the column: its end nearer the column's axis.
        /// </summary>
        Vector3d ChordEndAtColumn => Column.DistanceToAxis(Chord.DrawStart) <= Column.DistanceToAxis(Chord.DrawEnd) ? Chord.DrawStart : Chord.DrawEnd;
    }

    /// <summary>
    /// Slots of a connection: reading an empty slot gives null, writing one past the end makes
    /// the slots up to it.
    /// </summary>
    public class ConnectionSlots : List<object>
    {
        public new object this[int index]
        {
            get => index < Count ? base[index] : null;
            set
            {
                while (Count <= index)
                    Add(null);
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Parts and members combined into one structure: the models (plates, bolts) and the
    /// sections of the members they are made on.
    /// </summary>
    public class PartStructure
    {
        public PartStructure(IContainModel[] models, SectionDesigner.GeometricSection[] sections)
        {
            Models = models;
            Sections = sections;
        }

        public IContainModel[] Models { get; }

        public SectionDesigner.GeometricSection[] Sections { get; }
    }

    public static class TrussSideVectorExtensions
    {
        /// <summary>
        /// The vector as the numerics vector the model computes in (the same Vector3d here).
        /// </summary>
        public static Vector3d ToNumerics3d(this Vector3d vector)
        {
            return vector;
        }
    }

    /// <summary>
    /// A standard bolt and the pattern it is laid in.
    /// </summary>
    public class BoltStandard
    {
        public BoltStandard(BoltFramePlate bolt)
        {
            Bolt = bolt;
        }

        public BoltFramePlate Bolt { get; }

        public BoltPatternInfo GetBoltPatternInfo()
        {
            return new BoltPatternInfo { Spacing = new Interval(Bolt.Distances1?.FirstOrDefault() ?? 0), Count = Bolt.N1 };
        }
    }

    /// <summary>
    /// Value sets the joints' parameters show, with their length units.
    /// </summary>
    public class BoltPatternParameters : IAvailableUnitConvertable
    {
    }

    public class BoltParameters : IAvailableUnitConvertable
    {
    }

    public class GussetParameters : IAvailableUnitConvertable
    {
    }

    public class EdgePlateParameters : IAvailableUnitConvertable
    {
    }

    /// <summary>
    /// A holder of the members' parts a connection's FE model joins: their movable vertices.
    /// </summary>
    public class SubStructureEleemntsContener
    {
        public SubStructureEleemntsContener(Vector3d[] vertices, object[] elements)
        {
            Vertices = vertices;
            Elements = elements ?? new object[0];
        }

        public Vector3d[] Vertices { get; }

        public object[] Elements { get; }
    }

    public enum FemConnectionType
    {
        Rigid,
        Pinned,
    }

    /// <summary>
    /// How the groups of a connection's FE model depend on each other: rigidly or pinned.
    /// </summary>
    public class FemConncetionDependyInfo
    {
        public FemConncetionDependyInfo(FemConnectionType type, SubStructureEleemntsContener[] groups)
        {
            Type = type;
            Groups = groups;
        }

        public FemConnectionType Type { get; }

        public SubStructureEleemntsContener[] Groups { get; }
    }

    /// <summary>
    /// A member's skeleton model: its axis from start to end.
    /// </summary>
    public class ModelSkeleton
    {
        public ModelSkeleton(Frame frame)
        {
            Frame = frame;
        }

        public Frame Frame { get; }
    }

    public static class Model3dContainer
    {
        /// <summary>
        /// The vertices of the skeleton that can move: its two ends.
        /// </summary>
        public static Vector3d[] GetDisplacementCapableVertexs(ModelSkeleton skeleton)
        {
            return new[] { skeleton.Frame.DrawStart, skeleton.Frame.DrawEnd };
        }
    }

    /// <summary>
    /// A parameter of a string (its name) and the value sets it shows.
    /// </summary>
    public class ConnectionCreaterParameterStringCollection : ConnectionCreaterParameterBase
    {
        public ConnectionCreaterParameterStringCollection(string name, IAvailableUnitConvertable[] values)
        {
            Name = name;
            Values = values;
        }

        public string Name { get; }

        public IAvailableUnitConvertable[] Values { get; }

        public object Tag { get; set; }
    }
}

namespace ZENTEZO.Structures.Connections
{
    using ZENTEZO.UnitConversionLib.UnitConvertares;

    public partial class ConnectionCreaterParameterBase
    {
        /// <summary>
        /// The joints' bolt, gusset and edge plate parameters.
        /// </summary>
        public static ConnectionCreaterParameterBase CreateBoltParameter() => new Truses.ConnectionCreaterParameterStringCollection("Bolt", new IAvailableUnitConvertable[] { BoltFramePlate.GetBoltProperties() });

        public static ConnectionCreaterParameterBase CreateBraceGussetGussetParameter() => new Truses.ConnectionCreaterParameterStringCollection("Gusset", new IAvailableUnitConvertable[] { BraceGusset.GussetProperties() });

        public static ConnectionCreaterParameterBase CreateFramePlateParameter() => new Truses.ConnectionCreaterParameterStringCollection("FramePlate", new IAvailableUnitConvertable[] { PartPlatePlateEdgeRectanglePlate.EdgeProperties() });

        /// <summary>
        /// Writes the parameter's values into the joint's bolt, pattern, edge plate and gusset
        /// (a parameter holding none leaves them).
        /// </summary>
        public virtual void Read(BoltFramePlate bolt, BoltPattern pattern, PartPlatePlateEdgeRectanglePlate edge, BraceGusset gusset)
        {
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    public partial class PartPlate
    {
        /// <summary>
        /// The plate as the models it holds (itself).
        /// </summary>
        public IContainModel[] GetIContainModels()
        {
            return new IContainModel[] { this };
        }

        /// <summary>
        /// A weld of the given size along the plate.
        /// </summary>
        public Truses.GussetWeld CreateWeldAuto(double size)
        {
            return new Truses.GussetWeld(size, MainDirection);
        }

        /// <summary>
        /// The plate's container: the holes cut in it.
        /// </summary>
        public Truses.GussetControlPlate GetContainer()
        {
            return container ?? (container = new Truses.GussetControlPlate(this as BraceGusset));
        }

        private Truses.GussetControlPlate container;
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    public partial class PartPlatePlateEdgeRectanglePlate
    {
        /// <summary>
        /// A square plate of the width given on the member's face against the normal, at its
        /// start, its length along the member; the plate is on the member.
        /// </summary>
        public PartPlatePlateEdgeRectanglePlate(Frame member, Vector3d normal, float width) : this()
        {
            Normal = normal.Normalize();
            MainDirection = member.DirectionX;
            TopDirection = Normal.Cross(MainDirection).Normalize();
            base.Position = member.DrawStart - Normal * (System.Math.Abs(Normal.Dot(member.DirectionY)) * member.Width / 2 + System.Math.Abs(Normal.Dot(member.DirectionZ)) * member.Height / 2);
            SetPlatePoints(new Vector2d(-width / 2, -width / 2), new Vector2d(width / 2, -width / 2), new Vector2d(width / 2, width / 2), new Vector2d(-width / 2, width / 2));
            // The truss column joints' plates' thickness (the pipe two-top joint's gusset).
            Thickness = 20;
            Frames.Add(member);
        }

        /// <summary>
        /// The direction of the plate's Y edges at its centre, in the plate's own axes (its local
        /// Y; the plate is laid about its centre, so the joint's move by its X is none).
        /// </summary>
        public Vector3d GetYEdgeDirectionAtCenter()
        {
            return Vector3d.YAxis;
        }

        public void Transform(Vector3d move)
        {
            base.Position += move;
        }

        /// <summary>
        /// The plate's fillet welds (to the member, the bolts' plate and the gusset).
        /// </summary>
        public Truses.GussetWeld[] FilletWelds { get; private set; } = new Truses.GussetWeld[0];

        public void WeldFillet(params Truses.GussetWeld[] welds)
        {
            FilletWelds = welds;
        }

        /// <summary>
        /// The edge plate's values as the joints' parameters show them.
        /// </summary>
        public static Truses.EdgePlateParameters EdgeProperties() => new Truses.EdgePlateParameters();
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    public partial class BraceGusset
    {
        /// <summary>
        /// A gusset on the chord standing on the plate given, made for the plate's member, as
        /// thick as the plate.
        /// </summary>
        public BraceGusset(PartPlate plate, Frame chord) : this()
        {
            Chord = chord;
            Chord1 = chord;
            MainPlate = plate;
            Thickness = plate.Thickness;
            asal = plate.GetOtherFrame(chord) is Frame member ? new[] { member } : new Frame[0];
        }

        /// <summary>
        /// How far the gusset runs past each section and ring.
        /// </summary>
        public Interval FirstSectionExtend { get; set; } = new Interval(0);

        public Interval SecondSectionExtend { get; set; } = new Interval(0);

        public Interval FirstSideRingExtend { get; set; } = new Interval(0);

        public Interval SecondSideRingExtend { get; set; } = new Interval(0);

        public static Truses.GussetParameters GussetProperties() => new Truses.GussetParameters();
    }
}

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// A bolt pattern found on two sides of a line: the spacing of the bolts and how many along
    /// it.
    /// </summary>
    public class BoltLinearPatternTwoSideFinder : BoltPattern
    {
        public BoltLinearPatternTwoSideFinder(Interval spacing, int count) : base(new BoltPatternInfo { Spacing = spacing, Count = count })
        {
        }

        /// <summary>
        /// The pattern's values as the joints' parameters show them.
        /// </summary>
        public static Truses.BoltPatternParameters BoltPatternparam => new Truses.BoltPatternParameters();
    }

    /// <summary>
    /// A bolt pattern: Count bolts along the plate Spacing apart (two rows, one each side).
    /// </summary>
    public class BoltPattern
    {
        public BoltPattern(BoltPatternInfo info)
        {
            Info = info;
        }

        public BoltPatternInfo Info { get; }
    }

    public class BoltPatternInfo
    {
        public Interval Spacing { get; set; } = new Interval(0);

        public int Count { get; set; } = 2;
    }

    public partial class BoltFramePlate
    {
        /// <summary>
        /// Bolts joining the gusset to the plate.
        /// </summary>
        public BoltFramePlate(PartPlate gusset, PartPlate plate)
        {
            Gusset = gusset;
            Plate = plate;
        }

        public PartPlate Gusset { get; }

        /// <summary>
        /// Sizes the bolts for their grip: the gusset and the plate.
        /// </summary>
        public void Design()
        {
            var size = BoltLibrary.GetBoltMin((Gusset?.Thickness ?? 0) + (Plate?.Thickness ?? 0) + 25, BoltLibrary.StandartBoltLenghtList);
            SetDimension(size.BoltLength, size.BoltDiameter);
        }

        /// <summary>
        /// Lays the bolts on the plate in the pattern: Count along it, Spacing apart, two rows.
        /// </summary>
        public void CreateWithBoltPatternAndUpdate(BoltPattern pattern)
        {
            N1 = pattern.Info.Count;
            N2 = 2;
            Distances1 = new[] { (float)pattern.Info.Spacing.ToMilliMeter() };
            if (Plate != null)
                LayBoltsOnPlate(Plate, (Gusset?.Thickness ?? 0) + Plate.Thickness, 0);
        }

        /// <summary>
        /// A bolt of the group at its point, of its size (as laid on the plate).
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            var copy = new BoltFramePlate(Gusset, Plate) { Matrix = Matrix, Point = Point, Direction1 = Direction1, Direction2 = Direction2, Frame = Frame };
            copy.SetDimension(Length, BoltDiameter);
            return copy;
        }

        public Truses.BoltStandard GetBolt()
        {
            return new Truses.BoltStandard(this);
        }

        public static Truses.BoltParameters GetBoltProperties() => new Truses.BoltParameters();

        /// <summary>
        /// The bolts as the models they hold: the plate they are laid on.
        /// </summary>
        public IContainModel[] GetIContainModels()
        {
            return Plate == null ? new IContainModel[0] : new IContainModel[] { Plate };
        }
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        /// <summary>
        /// A member between the points of the section kind's default.
        /// </summary>
        public static Frame CreateDefaultFrame<T>(Vector3d start, Vector3d end) where T : SectionDesigner.GeometricSection, new()
        {
            return new Frame(start, end, new T(), Materials.FrameSteelMaterial.S235J2G3);
        }

        /// <summary>
        /// The member's models of the kind (its skeleton).
        /// </summary>
        public T[] GetModels<T>() where T : class
        {
            return new object[] { new Connections.Truses.ModelSkeleton(this) }.OfType<T>().ToArray();
        }

        /// <summary>
        /// The hole the member makes in a plate it passes: its section's width and height.
        /// </summary>
        public Connections.Truses.SquareHoleCutter DefaultSquareHoleForThis()
        {
            return new Connections.Truses.SquareHoleCutter(new Interval(Width), new Interval(Height));
        }
    }
}

namespace ZENTEZO.Structures.FemModels
{
    public partial class ConnectionFemModelInfo
    {
        /// <summary>
        /// A model whose members' groups depend on each other as given.
        /// </summary>
        public ConnectionFemModelInfo(Connections.Truses.FemConncetionDependyInfo dependency)
        {
            Dependency = dependency;
        }

        public Connections.Truses.FemConncetionDependyInfo Dependency { get; }
    }
}
