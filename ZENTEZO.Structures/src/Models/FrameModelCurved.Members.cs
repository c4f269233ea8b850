using System;
using System.Linq;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models.ModelGeometry;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Models
{
    // What FrameModelCurved.cs calls: a curved member's arc and its straight pieces along it.
    public partial class FrameModelCurved
    {
        public FrameModelCurved(Frame frame) : base(frame)
        {
        }

        /// <summary>
        /// bool1: lay the pieces out along the profile found before, put at the member's place,
        /// instead of finding the profile again.
        /// </summary>
        public CurvedProfileOptions ProfileData { get; } = new CurvedProfileOptions();

        Structure structure => Frame.Structure;

        string name => Frame.Name;

        /// <summary>
        /// The member's arc in its own axes: from (0, 0, 0) to (chord, 0, 0), bent towards +y.
        /// </summary>
        ModelLineShape GetProfileData()
        {
            var chord = (Frame.DrawEnd - Frame.DrawStart).Length;
            return new ModelLineShape(Vector3d.Zero, new Vector3d(chord, 0, 0)) { Curve = CreateArc(Vector3d.Zero, new Vector3d(1, 0, 0), new Vector3d(0, 1, 0)), Placement = ModelPlacement, Source = Frame };
        }

        /// <summary>
        /// The member's axes: x along its chord from its start, y the side its arc bends to
        /// (DirectionZ for a vertical arc, DirectionY for a horizontal one), placed at its start.
        /// </summary>
        MatrixDG ModelPlacement
        {
            get
            {
                var along = (Frame.DrawEnd - Frame.DrawStart).Normalize();
                var bend = Bend;
                return new MatrixDG { row0 = new Vector4d(along, 0), row1 = new Vector4d(bend, 0), row2 = new Vector4d(along.Cross(bend), 0), row3 = new Vector4d(Frame.DrawStart, 1) };
            }
        }

        Vector3d Bend => (Frame.ArcDir == ArcDirection.Vertical ? Frame.DirectionZ : Frame.DirectionY).Normalize();

        /// <summary>
        /// The arc of radius ArcRadius through the member's ends, in the world.
        /// </summary>
        ElipsCurve CreatePath() => CreateArc(Frame.DrawStart, (Frame.DrawEnd - Frame.DrawStart).Normalize(), Bend);

        /// <summary>
        /// The arc from origin to origin + chord along, its middle risen r - √(r² - (chord/2)²)
        /// towards bend: centre under the chord's middle, from -α to α, sin α = (chord/2) / r.
        /// </summary>
        ElipsCurve CreateArc(Vector3d origin, Vector3d along, Vector3d bend)
        {
            double r = Frame.ArcRadius, half = (Frame.DrawEnd - Frame.DrawStart).Length / 2;
            var center = origin + along * half - bend * Math.Sqrt(r * r - half * half);
            double alfa = Math.Asin(half / r);
            return new ElipsCurve(center, bend, along, r, r, -alfa, alfa);
        }

        /// <summary>
        /// The member's axis as it is laid out: the ends of its straight pieces.
        /// </summary>
        Vector3d[] GetConveyor() => CurvedFrameParts.Select(p => p.DrawStart).Concat(CurvedFrameParts.Skip(CurvedFrameParts.Length - 1).Select(p => p.DrawEnd)).ToArray();

        Frame[] GetReferences() => CurvedFrameParts;

        /// <summary>
        /// The arc's start, middle and end.
        /// </summary>
        Vector3d[] GetKeyPoints() => CreatePath().GetMeshPoints(0, 1, 3);

        MatrixDG GetProfileAlign() => ModelPlacement;

        /// <summary>
        /// The solids of the member's straight pieces together.
        /// </summary>
        public override SolidL.Solid getsolid(ModelSolidOption option)
        {
            if (CurvedFrameModels == null) createcurveddata();
            return SolidL.Solid.CombineAll(CurvedFrameModels.Select(model => model.getsolid(option)).ToArray());
        }
    }

    public class CurvedProfileOptions
    {
        public bool bool1;
    }

    /// <summary>
    /// A member made of the pieces of its section along a path.
    /// </summary>
    public class FrameSectionDesign
    {
        ModelLineShape profile;
        FeMesher.SectionMesherSettings settings;
        CreateFrameSection creator;

        /// <summary>
        /// The straight pieces along the path (CreateFrameSections).
        /// </summary>
        public Frame[] curvesections;

        public static FrameSectionDesign CreateCurved() => new FrameSectionDesign();

        public void CreateSectionDesign(ModelLineShape profile, FeMesher.SectionMesherSettings settings, CreateFrameSection creator)
        {
            this.profile = profile;
            this.settings = settings;
            this.creator = creator;
        }

        /// <summary>
        /// An arc is split into equal pieces no wider than the settings' angle; another path is
        /// one piece. Each two pieces in turn share the node between them.
        /// </summary>
        public void CreateFrameSections()
        {
            int count = profile.Curve is ElipsCurve arc ? Math.Max(1, (int)Math.Ceiling(Math.Abs(arc.EndAngle - arc.StartAngle) / settings.MaxSegmentAngle - 1e-9)) : 1;
            var points = profile.Curve.GetMeshPoints(0, 1, count + 1).Select(p => p.TransformToWorld(profile.Placement)).ToArray();
            var nodes = points.Select(p => new NodeSt(p)).ToArray();
            curvesections = Enumerable.Range(0, count).Select(i => creator.Create(points[i], points[i + 1], profile.Source)).ToArray();
            for (int i = 0; i < count; i++)
            {
                curvesections[i].StartNode = nodes[i];
                curvesections[i].EndNode = nodes[i + 1];
            }
        }
    }

    /// <summary>
    /// Makes a piece of a member as its definition says, with the member's section, material
    /// and name.
    /// </summary>
    public class CreateFrameSection
    {
        readonly IsteelfDefinition definition;

        public CreateFrameSection(IsteelfDefinition definition) => this.definition = definition;

        public Frame Create(Vector3d start, Vector3d end, Frame member)
        {
            var piece = definition.CreateFrame(start, end, member.Section, member.FrameMaterial);
            piece.Name = member.Name;
            return piece;
        }
    }

    /// <summary>
    /// How a steel piece between two points is made.
    /// </summary>
    public interface IsteelfDefinition
    {
        Frame CreateFrame(Vector3d start, Vector3d end, SectionDesigner.GeometricSection section, FrameMaterial material);
    }

    public static class SectionManipulatorDefinationList
    {
        /// <summary>
        /// A straight steel beam.
        /// </summary>
        public static IsteelfDefinition straightsteel = new StraightSteelDefinition();

        class StraightSteelDefinition : IsteelfDefinition
        {
            public Frame CreateFrame(Vector3d start, Vector3d end, SectionDesigner.GeometricSection section, FrameMaterial material) => new SteelBeam(start, end, section, material as FrameSteelMaterial);
        }
    }
}
