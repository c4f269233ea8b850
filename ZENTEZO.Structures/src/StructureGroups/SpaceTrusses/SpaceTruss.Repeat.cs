/*
 * Builds a space-truss structure group from a four-edge surface. CreateTruss stores the regions
 * and meshes them, then CreateFrames lays steel beams between three point layers using the top,
 * bottom and diagonal section selectors. The layers come from an assigned shape or are derived
 * from Surface, the four radii and the H1–H4 offsets, which are stored divided by Scale.X. Every
 * beam and its end points are registered in Structs, which Frames and Sheetings query on each
 * access. UpdateStructureGroupsInner rescales the radii and recreates the dock; CreateCopy,
 * CreateCopyProperties and Move rebuild the surface from the corner points.
 */
using SectionDesigner;
using ZENTEZO;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses;

[Serializable]
public class SpaceTruss : SpaceShapeBase
{
    #region Constructors

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SpaceTruss()
    {
    }

    public override string MenuGroupType => "SPACE-TRUSS";

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void CreateSampleElement()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SpaceTruss(params Surface4Edge[] regions)
    {
    }

    #endregion Constructors

    #region Public Properties

    [CategoryFrame]
    [DisplayName("Sheetings Section")]
    [Description("Section of truss Sheetings.")]
    public SheetingSection SheetingSection
    {
        get => sheetingSection;
        set
        {
            // Stores the section, then pushes it to each BoxSheeting found in Structs at this
            // moment; sheetings of other types keep their section, and sheetings added later are
            // not touched by this setter.
            sheetingSection = value;
            Array.ForEach(Sheetings, p =>
            {
                if (p is BoxSheeting s)
                    s.Section = sheetingSection;
            });
        }
    }

    /// <summary>
    /// Regions and Mesh are set before CreateFrames, but CreateFrames takes its points from shape
    /// or from Surface, not from the regions passed here.
    /// </summary>
    public new void CreateTruss(params Surface4Edge[] regions)
    {
        Regions = regions;
        Mesh = Surface4Edge.CreateMesh(Scale, regions);
        CreateFrames();
    }

    public void CreateTruss(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
    {
        // Wraps the four corners in a single Surface4Edge and hands it to the region overload.
        CreateTruss(
            new Surface4Edge(p1, p2, p3, p4)
        );
    }

    /// <summary>
    /// The four radius setters only store the value; nothing is rebuilt until the frames are
    /// created again.
    /// </summary>
    [CategoryMesh]
    [DisplayName("Upper Radius")]
    [Description("The vertical radius of the truss top level.")]
    public float Radius1
    {
        get => radius1;
        set => radius1 = value;
    }

    [CategoryMesh]
    [DisplayName("Lower Radius")]
    [Description("The vertical radius of the truss bottom level.")]
    public float Radius2
    {
        get => radius2;
        set => radius2 = value;
    }

    [CategoryMesh]
    [DisplayName("Upper Radius")]
    [Description("The horizontal radius of the truss top level.")]
    public float Radius3
    {
        get => radius3;
        set => radius3 = value;
    }

    [CategoryMesh]
    [DisplayName("Lower Radius")]
    [Description("The horizontal radius of the truss bottom level.")]
    public float Radius4
    {
        get => radius4;
        set => radius4 = value;
    }

    /// <summary>
    /// Multiplies each radius by Scale.X in place, so repeated calls compound: a radius of 1.5 with
    /// Scale.X = 2 becomes 3 after one call and 6 after a second.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void updateradius()
    {
        radius1 = (float)Scale.X * radius1;

        radius2 = (float)Scale.X * radius2;

        radius3 = (float)Scale.X * radius3;

        radius4 = (float)Scale.X * radius4;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void UpdateStructureGroupsInner()
    {
        // The radii are rescaled before the dock is replaced; any dock returned earlier by
        // VerticalDock is no longer the one held here.
        updateradius();
        dock = new SpaceTrussDock();
    }

    /// <summary>
    /// Retrieves a value that indicates whether any new sheeting will be created when the truss is composed.
    /// </summary>
    public bool IscreateSheeting
    {
        // Always reports true; the setter discards its value.
        get => true;
        set { }
    }

    [CategoryStability]
    [DisplayName("Top Section")]
    [Description("The  chord section, which is identified by a unique name and it belong to same frame work.;")]
    public SectionSelector TopSection
    {
        get => Top;
        // A null value is rejected with NullReferenceException before Top changes; BottomSection
        // and DiagonalSection apply the same rule.
        set => Top = null == value ? throw new NullReferenceException() : value;
    }

    [CategoryStability]
    [DisplayName("Bottom Section")]
    [Description("The  chord section, which is identified by a unique name and it belong to same frame work.;")]
    public SectionSelector BottomSection
    {
        get => Bottom;
        set => Bottom = null == value ? throw new NullReferenceException() : value;
    }

    [CategoryStability]
    [DisplayName("Diagonal Section")]
    [Description("The diagonal section, which is identified by a unique name and it belong to same frame work.;")]
    public SectionSelector DiagonalSection
    {
        get => Diagonal;
        set => Diagonal = null == value ? throw new NullReferenceException() : value;
    }

    /// <summary>
    /// Specifies the truss vertical dock of current truss surface.
    /// </summary>
    public SpaceTrussDock VerticalDock
    {
        // dock is null until UpdateStructureGroupsInner runs, so this can return null despite the
        // null-forgiving operator; the setter ignores its value.
        get => dock!;
        set { }
    }

    /// <summary>
    /// Specifies the truss model of current truss surface.
    /// </summary>
    public SpaceTrussShape Shape
    {
        // Returns the shape field, which may be null; when it is set, CreateFrames uses its point
        // sets instead of deriving them. The setter ignores its value.
        get => shape!;
        set { }
    }

    public Frame[] Frames
    {
        // Each read builds a new array from Structs, so reading it inside a loop rebuilds it on
        // every pass.
        get => Structs.GetStructureElements<Frame>().ToArray();
    }

    public Sheeting[] Sheetings
    {
        get => Structs.GetStructureElements<Sheeting>().ToArray();
    }

    #endregion Public Properties

    #region Private Methods

    /// <summary>
    /// Creates 28 beams per call across three layers: p is the base layer, q is p moved by the H
    /// translation, and s is p moved by the inverse of that translation.
    /// </summary>
    private void CreateFrames()
    {
        Vector3d[] p, q, s;

        // An assigned shape supplies all three layers directly, bypassing the radii and the H
        // offsets.
        if (shape is not null)
        {
            p = shape.Points;
            q = shape.PointsUp;
            s = shape.PointsDown;
        }
        else
        {
            // Derives the base layer from the surface, the four radii and the end rigidity,
            // release and transform settings.
            p = CreatePoints(Surface, Radius1, Radius2, Radius3, Radius4,
                Rigidity, EndRelease, EndTransform);

            q = LinVecF3D.Transform(p, Matrix3d.TranslateMatrix(H1, H2, H3, H4));

            // Uses the inverse of the same translation as q, so s lies on the opposite side of p
            // from q.
            s = LinVecF3D.Transform(p, Matrix3d.TranslateMatrix(+H1, +H2, H3, H4).Inversed());
        }

        Top.FullName = TopSection.FullName;
        Bottom.FullName = BottomSection.FullName;
        Diagonal.FullName = DiagonalSection.FullName;

        // Each layer forms the closed loop 0-1-3-2, so 0 and 3 are opposite corners; every layer
        // array needs at least four points or indexing fails.
        CreateBeam(p[0], p[1], Bottom.Section!);
        CreateBeam(p[0], p[2], Bottom.Section!);
        CreateBeam(p[1], p[3], Bottom.Section!);
        CreateBeam(p[2], p[3], Bottom.Section!);

        CreateBeam(q[0], q[1], Top.Section!);
        CreateBeam(q[0], q[2], Top.Section!);
        CreateBeam(q[1], q[3], Top.Section!);
        CreateBeam(q[2], q[3], Top.Section!);

        // Links the p layer to the q layer: two verticals and ten crossing members, all twelve
        // using the diagonal section.
        CreateBeam(p[0], q[0], Diagonal.Section!);
        CreateBeam(p[1], q[1], Diagonal.Section!);

        CreateBeam(p[0], q[1], Diagonal.Section!);
        CreateBeam(p[0], q[2], Diagonal.Section!);

        CreateBeam(p[2], q[0], Diagonal.Section!);
        CreateBeam(p[2], q[3], Diagonal.Section!);

        CreateBeam(p[1], q[3], Diagonal.Section!);
        CreateBeam(p[3], q[2], Diagonal.Section!);

        CreateBeam(p[1], q[0], Diagonal.Section!);
        CreateBeam(p[3], q[1], Diagonal.Section!);

        CreateBeam(p[2], q[1], Diagonal.Section!);
        CreateBeam(p[3], q[0], Diagonal.Section!);

        // The s layer gets its own four-member loop plus four links to q, all using the top-chord
        // section.
        CreateBeam(s[0], s[1], Top.Section!);
        CreateBeam(s[0], s[2], Top.Section!);
        CreateBeam(s[1], s[3], Top.Section!);
        CreateBeam(s[2], s[3], Top.Section!);

        CreateBeam(s[1], q[1], Top.Section!);
        CreateBeam(s[1], q[2], Top.Section!);
        CreateBeam(s[0], q[0], Top.Section!);
        CreateBeam(s[0], q[3], Top.Section!);
    }

    public float H1
    {
        get => Top.H1;
        set
        {
            // Stored divided by Scale.X, and the getter returns that stored value: setting 300
            // with Scale.X = 2 reads back as 150.
            Top.H1 = value / (float)Scale.X;
            // Clears the Shape keyword so the group is no longer marked as following a shape.
            Structs.RemoveKeyWord(KeyWords.Shape);
        }
    }

    public float H2
    {
        get => Top.H2;
        set
        {
            Top.H2 = value / (float)Scale.X;
            Structs.RemoveKeyWord(KeyWords.Shape);
        }
    }

    public float H3
    {
        get => Top.H3;
        set
        {
            Top.H3 = value / (float)Scale.X;
            Structs.RemoveKeyWord(KeyWords.Shape);
        }
    }

    public float H4
    {
        get => Top.H4;
        set
        {
            Top.H4 = value / (float)Scale.X;
            Structs.RemoveKeyWord(KeyWords.Shape);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private SteelBeam CreateBeam(Vector3d p1, Vector3d p2, GeometricSection sec)
    {
        // Both end points are registered before the beam, which is tagged as a truss element and
        // wrapped in a new Section around the given geometric section.
        Structs.AddStructureElement(p1);
        Structs.AddStructureElement(p2);

        SteelBeam beam = new(p1, p2, new Section() { Geometric = sec });
        beam.AddKeyWord(KeyWords.TrussElement);
        Structs.AddStructureElement(beam);

        // When embedded, the end points are removed again after the beam is added, leaving only
        // the beam in Structs.
        if (Imbedded)
        {
            Structs.RemoveStructureElement(p1);
            Structs.RemoveStructureElement(p2);
        }
        return beam;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override StructureGroup CreateCopy(CopyData data)
    {
        // Copies the properties first, then places the surface shifted by data.Offset while
        // updates are suspended.
        SpaceTruss result = new();
        result.CopyProps(this);

        result.SuspendUpdate();

        if (null != Surface)
            result.Surface = new Surface4Edge(Surface.P1 + data.Offset,
                Surface.P2 + data.Offset, Surface.P3 + data.Offset, Surface.P4 + data.Offset);

        result.ResumeUpdate();

        // These are assigned after ResumeUpdate; the selectors and sheeting section are the same
        // objects as this truss's, since the setters store the value directly.
        result.Imbedded = Imbedded;
        result.Auto = Auto;

        result.SheetingSection = SheetingSection;
        result.TopSection = TopSection;
        result.BottomSection = BottomSection;
        result.DiagonalSection = DiagonalSection;
        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override StructureGroup CreateCopyProperties()
    {
        SpaceTruss result = new();
        result.CopyProps(this);

        result.SuspendUpdate();

        // Keeps the same corners but builds a new Surface4Edge instead of sharing this one.
        if (null != Surface)
            result.Surface = new Surface4Edge(Surface.P1,
                Surface.P2, Surface.P3, Surface.P4);

        result.ResumeUpdate();

        result.Imbedded = Imbedded;
        result.Auto = Auto;

        result.SheetingSection = SheetingSection;
        result.TopSection = TopSection;
        result.BottomSection = BottomSection;
        result.DiagonalSection = DiagonalSection;
        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Move(CopyData data)
    {
        // Replaces Surface with one shifted by data.Offset; without a surface only the dependable
        // steps run.
        if (null != Surface)
            Surface = new Surface4Edge(Surface.P1 + data.Offset,
                Surface.P2 + data.Offset, Surface.P3 + data.Offset, Surface.P4 + data.Offset);

        // Runs Load, Span and Clear on the dependable set, in that order.
        Dependable.Load();
        Dependable.Span();
        Dependable.Clear();
    }

    /// <summary>
    /// Maps each move mode to its prompts in the order they are shown: four for "Cord to Cord", two
    /// for "Point to Point", three for "Cord" and one for "Point". A new dictionary is built on
    /// each read.
    /// </summary>
    public override MoveInfo MoveInfo => new()
    {
        {
            "Cord to Cord",
            new()
            {
                "Select the origin point on the source element...",
                "Select the destination point on the target element...",
                "Select any point to specify the rotation angle about the X-axis of the truss element...",
                "Select the second point to define the rotation angle about the X-axis of the truss element..."
            }
        },
        {
            "Point to Point",
            new()
            {
                "Select the origin point on the source element...",
                "Select the destination point on the target element..."
            }
        },
        {
            "Cord",
            new()
            {
                "Select the origin point on the source element...",
                "Select any point to specify the rotation angle about the X-axis of the truss element...",
                "Select the second point to define the rotation angle about the X-axis of the truss element..."
            }
        },
        {
            "Point",
            new()
            {
                "Select the origin point on the source element."
            }
        }
    };

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void assingendrelease()
    {
    }

    #endregion Private Methods

    #region Public Fields

    public static readonly string FrameKey;
    public static readonly string SheetingKey;

    #endregion Public Fields

    #region Private Fields

    private float radius1 = 1.5f;
    private float radius2 = 1.5f;
    private float radius3 = 1.5f;
    private float radius4 = 1.5f;
    private SheetingSection sheetingSection = new();
    private SpaceTrussShape? shape;
    private SpaceTrussDock? dock;

    #endregion Private Fields
}
