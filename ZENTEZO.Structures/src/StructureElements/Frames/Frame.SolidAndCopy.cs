using System.Linq;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members the tools (identical parts, clash check, copies) use.
    public partial class Frame : SolidL.ISolidModel
    {
        /// <summary>
        /// The member's solid: each region of its section, centred on the axis (width along
        /// DirectionY, depth along DirectionZ), drawn along the member from its start to its end.
        /// </summary>
        public SolidL.Solid Solid => CreateSectionSolid(DrawStart, Length);

        /// <summary>
        /// Each region of the member's section, centred on the axis (width along DirectionY,
        /// depth along DirectionZ), drawn along DirectionX from start over length; with holes, the
        /// regions' holes instead.
        /// </summary>
        internal SolidL.Solid CreateSectionSolid(Graphics.Vector3d start, double length, bool holes = false)
        {
            var data = Section?.GetSectionShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType.HighQuality);
            if (data == null)
                return null;
            var bound = data.GetBound();
            var center = new Graphics.Vector2d((bound.Xmin + bound.Xmax) / 2, (bound.Ymin + bound.Ymax) / 2);
            var solids = data.Regions.SelectMany(region => holes ? region.calculateHolePoints() : new[] { region.calculatePathPoints() }).Select(path =>
            {
                var points = path.Select(p => start + DirectionY * (p.X - center.X) + DirectionZ * (p.Y - center.Y)).ToArray();
                return SolidL.Solid.CreateExtrudeSolid(points, DirectionX, length, points.Length > 1 && points[0].DistanceTo(points[points.Length - 1]) < 1e-9);
            }).ToArray();
            return SolidL.Solid.CombineAll(solids);
        }

        /// <summary>
        /// Two members are the same part when they are of one kind, with equal sections, the same
        /// material and the same length (within 1e-6), and the same holes.
        /// </summary>
        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            var frame = other as Frame;
            if (frame == null || frame.GetType() != GetType())
                return false;
            if (System.Math.Abs(frame.Length - Length) > 1e-6)
                return false;
            if (FrameMaterial?.Name != frame.FrameMaterial?.Name)
                return false;
            if (SectionProfileModel == null || frame.SectionProfileModel == null ? SectionProfileModel != frame.SectionProfileModel : !SectionProfileModel.IsEqualSection(frame.SectionProfileModel))
                return false;
            return ZENTEZO.Structures.Connections.Connectors.BoltAnchorBase.AreSameHoles(GetHoles(), frame.GetHoles(), 1);
        }

        /// <summary>
        /// The holes of the bolts and anchors of the member's connections that go through it: each
        /// hole's centre in the member's axes and its diameter.
        /// </summary>
        public (Graphics.Vector3d Centre, float Diameter)[] GetHoles()
        {
            var axes = ToGlobalAxes;
            return StructureElementDetails.SelectMany(d => d.Connectors).OfType<ZENTEZO.Structures.Connections.Connectors.BoltAnchorBase>().Where(b => b.HoledStructureElements?.Contains(this) == true)
                .SelectMany(b => b.GetHoles()).Select(h => (axes.ToLocal(h.Centre), h.Diameter)).ToArray();
        }

        /// <summary>
        /// The box around the member: its two end sections, the section's width across
        /// (DirectionY) and its depth (DirectionZ), centred on the axis.
        /// </summary>
        public override Graphics.BoundingBoxD GetBoundingBox()
        {
            var y = DirectionY * (Width / 2);
            var z = DirectionZ * (Height / 2);
            var corners = new[] { DrawStart, DrawEnd }.SelectMany(p => new[] { p + y + z, p + y - z, p - y + z, p - y - z }).ToArray();
            return new Graphics.BoundingBoxD(Graphics.Vector3d.Minimal(corners), Graphics.Vector3d.Maximal(corners));
        }

        /// <summary>
        /// The member's axis as a ray from its start to its end.
        /// </summary>
        public Graphics.RayD FramedRayD => Graphics.RayD.FromPoints(DrawStart, DrawEnd);

        /// <summary>
        /// The axis of the group member the member lies on (the group's first member), if it
        /// belongs to a group.
        /// </summary>
        public Graphics.RayD? RefRayByParent => (StructureElementGroup?.Elements?.FirstOrDefault() as Frame)?.FramedRayD;

        /// <summary>
        /// The member's start and end, then the points along it where other members' ends meet
        /// it, in order from the start.
        /// </summary>
        public Graphics.Vector3d[] FramedPoints => new[] { DrawStart, DrawEnd }
            .Concat((Structure?.Elements ?? new System.Collections.Generic.List<StructureElement>()).OfType<Frame>().Where(f => f != this)
                .SelectMany(f => f.Points).Where(p => p != DrawStart && p != DrawEnd && FramedRayD.ClosestPointTo(p).DistanceTo(p) < 1e-6 && (p - DrawStart).Dot(DirectionX) > 0 && (p - DrawStart).Dot(DirectionX) < Length)
                .Distinct().OrderBy(p => (p - DrawStart).Dot(DirectionX)))
            .ToArray();

        /// <summary>
        /// A member of the same kind, section (its own container), material, design type, supports
        /// and releases between the two moved end points; a concrete member's rebar data (cover,
        /// bar steel) is copied onto it.
        /// </summary>
        public override StructureElement NewDublicate(Graphics.MatrixDG transformation)
        {
            var copy = (Frame)System.Activator.CreateInstance(GetType());
            copy.SectionProfileModel = SectionProfileModel?.CreateCopy();
            (copy.Start_Restrain, copy.End_Restrain, copy.Automatic_Restrain.Enabled) = (new FiniteElements.NodeRestraint(Start_Restrain.ToBoolArray()), new FiniteElements.NodeRestraint(End_Restrain.ToBoolArray()), Automatic_Restrain.Enabled);
            (copy.Start_Release, copy.End_Release) = (Start_Release.CreateCopy(), End_Release.CreateCopy());
            copy.FrameMaterial = FrameMaterial;
            copy.DesingTyper = DesingTyper;
            copy.SectionAlignment = SectionAlignment;
            copy.Structure = Structure;
            copy.CreateFrame(transformation.Transform(DrawStart), transformation.Transform(DrawEnd));
            if (this is ConcreteRebar.IRebarParent rebarparent && copy is ConcreteRebar.IRebarParent copyparent)
                copyparent.ConcreRebarInfo = rebarparent.ConcreRebarInfo?.CreateCopy(copyparent);
            return copy;
        }

        /// <summary>
        /// Section area x length.
        /// </summary>
        public double GetVolume()
        {
            return (FrameDesign?.CrossSectionArea ?? 0) * Length;
        }
    }
}
