/*
 * Builds six steel truss members from the corners and centre of the first quadrilateral region.
 * CreateTruss stores the regions, builds a mesh from them at the current Scale, and then lays the
 * members through CreateBeam. CreateBeam puts both endpoints into Structs before adding the beam,
 * and takes them out again when Imbedded is set. The copy methods build a new group with copied
 * properties and a new surface while updates are held, then copy Imbedded and Auto. Move shifts
 * the surface and then calls Dependable's Load, Span and Clear, in that order.
 */
using SectionDesigner;
using ZENTEZO;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.DisplayManager;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials.SteelMaterials;
using ZENTEZO.Structures.Modeler;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StiffnessMatrix;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Joints;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.TowerGroups;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses;

[Serializable]
public class SpaceBeamer : SpaceShapeBase
{
    #region Constructors

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SpaceBeamer()
    {
    }

    public override string MenuGroupType => "SPACE-BEAMER";

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void CreateSampleElement()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SpaceBeamer(params Surface4Edge[] regions)
    {
    }

    #endregion Constructors

    #region Public Properties

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CreateTruss(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
    {
        // Wraps the four corners, kept in the order given, into one region; the other overload
        // then stores it, meshes it and lays the members.
        CreateTruss(
            new Surface4Edge(p1, p2, p3, p4)
        );
    }

    /// <summary>
    /// Hides any inherited CreateTruss. Regions must be assigned before CreateFrames runs, because
    /// CreateFrames reads Regions[0].
    /// </summary>
    public new void CreateTruss(params Surface4Edge[] regions)
    {
        Regions = regions;
        Mesh = Surface4Edge.CreateMesh(Scale, regions);
        CreateFrames();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void UpdateStructureGroupsInner()
    {
    }

    public GeometricSection? Section { get; set; }

    public Frame[] Frames
    {
        // Each read filters Structs by element type and returns a new array, so changes to that
        // array never reach the group.
        get => Structs.GetStructureElements<Frame>().ToArray();
    }

    public Sheeting[] Sheetings
    {
        get => Structs.GetStructureElements<Sheeting>().ToArray();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CreateFrames()
    {
        // Only the first region is used, and it must expose corners 0 to 3. Corners 0, 1 and 2
        // form a triangle, corner 3 ties to corner 1, and the region's centre ties to corners 3
        // and 2, six members in all.
        CreateBeam(Regions[0][0], Regions[0][1]);
        CreateBeam(Regions[0][0], Regions[0][2]);
        CreateBeam(Regions[0][1], Regions[0][2]);

        CreateBeam(Regions[0][3], Regions[0][1]);

        CreateBeam(Regions[0].Center, Regions[0][3]);
        CreateBeam(Regions[0].Center, Regions[0][2]);
    }

    #endregion Public Properties

    #region Private Methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    private SteelBeam CreateBeam(Vector3d p1, Vector3d p2)
    {
        // Both endpoints go into Structs before the beam is added; when Imbedded is set they are
        // removed again after the beam is in, and the beam is still returned.
        Structs.AddStructureElement(p1);
        Structs.AddStructureElement(p2);

        SteelBeam beam = new(p1, p2, Section);
        beam.AddKeyWord(KeyWords.TrussElement);
        Structs.AddStructureElement(beam);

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
        SpaceBeamer result = new();
        result.CopyProps(this);

        // Updates are held only while Surface is assigned. Each corner is shifted by the copy
        // offset: a corner at (1, 2, 0) with offset (10, 0, 0) becomes (11, 2, 0).
        result.SuspendUpdate();

        if (null != Surface)
            result.Surface = new Surface4Edge(Surface.P1 + data.Offset,
                Surface.P2 + data.Offset, Surface.P3 + data.Offset, Surface.P4 + data.Offset);

        result.ResumeUpdate();

        // Imbedded and Auto are set after ResumeUpdate, outside the held block.
        result.Imbedded = Imbedded;
        result.Auto = Auto;

        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override StructureGroup CreateCopyProperties()
    {
        SpaceBeamer result = new();
        result.CopyProps(this);

        result.SuspendUpdate();

        // Same steps as CreateCopy, but the new surface keeps the source corners with no offset.
        if (null != Surface)
            result.Surface = new Surface4Edge(Surface.P1,
                Surface.P2, Surface.P3, Surface.P4);

        result.ResumeUpdate();

        result.Imbedded = Imbedded;
        result.Auto = Auto;

        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Move(CopyData data)
    {
        if (null != Surface)
            Surface = new Surface4Edge(Surface.P1 + data.Offset,
                Surface.P2 + data.Offset, Surface.P3 + data.Offset, Surface.P4 + data.Offset);

        // Runs after the surface shift, and the three calls go in this order: load, span, clear.
        Dependable.Load();
        Dependable.Span();
        Dependable.Clear();
    }

    /// <summary>
    /// Each read builds a new map from mode name to its ordered prompts: four for Cord to Cord, two
    /// for Point to Point, three for Cord and one for Point.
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

    #endregion Private Methods

    #region Public Fields

    public static readonly string FrameKey;
    public static readonly string SheetingKey;

    #endregion Public Fields
}
