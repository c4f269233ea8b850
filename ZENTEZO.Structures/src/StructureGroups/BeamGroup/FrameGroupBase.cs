/*
 * Lays a group of members across the span between two main frames, MainFrame1 and MainFrame2, held
 * among MainFrames, and derives the group's shape from those frames. SortMain picks which main
 * frames form the pair. CreatePointsFromFrames then shifts them by the offset settings and either
 * places each frame end through FindIntersect or, when SurekliAralıkCount is set, cuts the span
 * into analysis frames part by part. UseGeneralAlignment switches these steps between one shared
 * aligner and each frame's own aligner. CreateSheeting lays the covering flat over the four
 * corners or, with a roof curve, along the area points that updateframeareapoints writes onto the
 * main frames, so those points are refreshed before the curved sheeting reads them. Copies come
 * from CreateCopyProperties, which clones the settings by reflection, and CreateCopy, which moves
 * the main frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

using Group = ZENTEZO.Structures.StructureGroups.BeamGroup.FrameGroupBase;
using Str = ZENTEZO.Structures.Strings.StructureStrings;
using ZENTEZO.Structures.Materials;
using Arc3d = ZENTEZO.SolidL.Curves.Arc3d;
using PointStorage = ZENTEZO.FiniteElements.Collections.PointStorage;
using Plate = ZENTEZO.Structures.StructureElements.Sheetings.Sheeting;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public abstract partial class FrameGroupBase : StructureGroup, IcontainSplitInfo
    {
        public FrameGroupBase()
        {
        }

        /// <summary>
        /// When true, the frames are shifted through MainFrame1's aligner and the area points come
        /// from rays against the roof curve. When false, each frame uses its own aligner and gets a
        /// local coordinate system from it in CreatePointsFromFrames, and ends found by the
        /// ray-intersect option are snapped onto its aligner line.
        /// </summary>
        public bool UseGeneralAlignment{get;set;} = true;
         
        public override bool IsSame(StructureGroup element)
        {
            return true;
        }

        /// <summary>
        /// When null, CreatePointsFromFrames keeps the main frames whole and only extends their
        /// ends. Otherwise its n entries cut the span into n + 1 analysis parts, and
        /// calculatesürekliindex turns them into running end indices.
        /// </summary>
        public int[] SurekliAralıkCount { get; set; } = null;
        public bool IsVisibleFirtFrame { get; set; } = true;
        public bool IsVisibleLastFrame { get; set; } = true;

        /// <summary>
        /// Together with MainFrame2, the pair the members span between; SortMain chooses both from
        /// MainFrames, and CreatePointsFromFrames translates and extends them in place.
        /// </summary>
        public Frame MainFrame1 { get; set; } = null;
        public Frame MainFrame2 { get; set; } = null;
        public FrameSteelMaterial Material { get; set; } = DefaultMaterials.defaultsteelmaterial;
        public ArcDirection ArcDirection { get; set; } = default;
        /// <summary>
        /// Used only together with ArcDirection. 0 turns the arc shift off, -1 moves each main
        /// frame's start by its own distance to the computed mid point, and any other value moves
        /// both starts by exactly this much.
        /// </summary>
        public float ArcRadius { get; set; }
        


        public void SetOfset(Frame ofsetframe, bool istopbound)
        {
         
        }

        public BeamGroupExtendOption StartExtendOption
        {
            get;set;
        }
        public BeamGroupExtendOption EndExtendOption
        {
            get;set;
        }
        public bool IsMakeBottomPointFirst { get; set; } = true;

        /// <summary>
        /// Each dependency present here is told in turn before the base class does its own work:
        /// Layers only when it is not empty, and the project's property parameters only when the
        /// group has property values.
        /// </summary>
        protected internal override void SetDependedElements()
        {
            if (this.Material != null) this.Material.SetDependedElements();
            if (this.SectionSelector != null) this.SectionSelector.SetDependedElements();
            if (this.Layers.Count > 0) this.Layers.SetDependedElements();
            if (this.HasPropertyValues) Calculator.GetCurrentProjectContainer().GetPropertyParameters().SetDependedElements();

            base.SetDependedElements();
        }
        /// <summary>
        /// The group with this one's settings spanning its main frames moved by the copy; the
        /// copier fills it with the copies of its members.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            // The settings come from CreateCopyProperties, so only the geometry set below differs
            // from this group.
            var g = (Group)CreateCopyProperties();
            // A missing main frame stays missing; otherwise the copy gets a fresh straight rod
            // between the copy data's transform of the old ends.
            Frame moved(Frame f) => f == null ? null : Frame.CreateRod(data.TransformVector(f.Start), data.TransformVector(f.End));
            g.MainFrame1 = moved(MainFrame1);
            g.MainFrame2 = moved(MainFrame2);
            // MainFrames is reset to just the two moved frames, so any further main frames of this
            // group are not carried into the copy.
            g.MainFrames = new[] { g.MainFrame1, g.MainFrame2 };
            // The copy lies on its moved main frames, not on the members this group was laid on.
            g.SourceFrames = null;
            // The copy is registered with the copy data so the copier can put the copied members
            // into it.
            data.SetNewGroup(g);
            return g;
        }
        public override void Move(CopyData data)
        {
        }
        public override MoveInfo MoveInfo => null;

        /// <summary>
        /// A new group of the same kind with this one's settings (those declared here and by its
        /// kind), its split and section its own.
        /// </summary>
        public override StructureGroup CreateCopyProperties()
        {
            // The runtime type must have a parameterless constructor; the new object is then
            // filled field by field below rather than through its properties.
            var g = (Group)Activator.CreateInstance(GetType());
            // Walks from the runtime type up to, but not including, StructureGroup, copying every
            // instance field declared at each level except readonly ones, auto-property backing
            // fields included; reference-type fields end up shared with this group.
            for (var type = GetType(); type != typeof(StructureGroup); type = type.BaseType)
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly).Where(f => !f.IsInitOnly))
                    field.SetValue(g, field.GetValue(this));
            // SplitInfo and SectionSelector are replaced by clones so that editing the copy's
            // split or section leaves this group unchanged; null stays null.
            g.SplitInfo = (SplitInfo)SplitInfo?.Clone();
            g.SectionSelector = (SectionSelector)SectionSelector?.Clone();
            return g;
        }


        public SectionSelector SectionSelector { get; set; }
        public float VerticalOfset1 { get; set; } 
        public float VerticalOfset2 { get; set; } 
        public float VerticalOfset3 { get; set; } 
        public float VerticalOfset4 { get; set; } 
        public float HorizontalOfset1 { get; set; } 
        public float HorizontalOfset2 { get; set; } 
        public float HorizontalOfset3 { get; set; } 
        public float HorizontalOfset4 { get; set; } 
        public float FisrtFrameOfset { get; set; } 
        public float LastFrameOfset { get; set; } 
        public float StartExtend { get; set; } 
        public float EndExtend { get; set; } 

        /// <summary>
        /// A new group splits into four by default.
        /// </summary>
        public SplitInfo SplitInfo { get; set; } = new SplitInfo() { N = 4 };
        /// <summary>
        /// Holds the pair and, for curved sheeting, at least a third frame, because
        /// updateframeareapoints writes AreaPoints on MainFrames[1] and CreateSheetingcurve reads
        /// them there.
        /// </summary>
        public Frame[] MainFrames { get; set; }

        /// <summary>
        /// Only a group of exactly three main frames is checked. Among all main-frame points lying
        /// between MainFrame1's two points, exactly one may pass IsExcistOtherThan against
        /// MainFrame1's own points, and the same holds for MainFrame2. Any other count gives false,
        /// and groups of any other size give true.
        /// </summary>
        protected bool IsConnectedFrames()
        {
            if (this.MainFrames.Length == 3)
            {
                var points1 = this.MainFrames.SelectMany(c => c.Points).Where(c => c.IsBetween(this.MainFrame1.Points[0], this.MainFrame1.Points[1]));
                var points2 = this.MainFrames.SelectMany(c => c.Points).Where(c => c.IsBetween(this.MainFrame2.Points[0], this.MainFrame2.Points[1]));
                if (points1.Count(c => c.IsExcistOtherThan(this.MainFrame1.Points.ToArray())) != 1 ||
                    points2.Count(c => c.IsExcistOtherThan(this.MainFrame2.Points.ToArray())) != 1) return false;
            }
            return true;
        }

        /// <summary>
        /// Raises StartExtend and EndExtend to the largest absolute distance of any point of the
        /// given frames from that frame's own axis line along dir; the values are never lowered.
        /// Example: with StartExtend at 5 and point distances 3 and 7, StartExtend ends at 7.
        /// </summary>
        public void SetExtendAuto(Vector3d dir,Frame[] alingframe)
        {
            foreach (var item in alingframe)
            {
                var ls = item.CreateAxisLine(dir);
                foreach (var p in item.Points)
                {
                    StartExtend = Math.Max(StartExtend, Math.Abs(ls.SignedDistanceTo(p)));
                    EndExtend = Math.Max(EndExtend, Math.Abs(ls.SignedDistanceTo(p)));
                }
            }
        }

        /// <summary>
        /// Works like the overload above, but over the main frames and the distance to one plane,
        /// cast to float; an empty MainFrames leaves both extends unchanged.
        /// </summary>
        public void SetExtendAuto(PlaneD plane)
        {
            foreach (var item in this.MainFrames)
            {
                foreach (var p in item.Points)
                {
                    StartExtend = (float)Math.Max(StartExtend, plane.Distance(p));
                    EndExtend = (float)Math.Max(EndExtend, plane.Distance(p));
                }
            }
        }

        /// <summary>
        /// The result has at most one part: the given frames or, when none are given, the group's
        /// Frame elements, all in one array; an empty source gives an empty result.
        /// </summary>
        public Frame[][] GetFramesParted(Frame[] meshframes = null)
        {
            List<Frame[]> frames = new List<Frame[]>(10);
            var f1 = meshframes ?? Frames.Where(c => c is Frame).Cast<Frame>().ToArray();
            int per = 0;
            var lastarray = f1.Skip(per).ToArray();
            if (lastarray.Length > 0) frames.Add(lastarray);
            return frames.ToArray();

        }

        /// <summary>
        /// Recomputes the area points that the curved sheeting is laid through, running from the
        /// ends of MainFrame1 and MainFrame2 toward the roof curve, and stores them on the main
        /// frames; it needs RoofCurve and both main frames set.
        /// </summary>
        protected void updateframeareapoints()
        {
            var points1 = this.MainFrame1.Points.ToArray();
            var points2 = this.MainFrame2.Points.ToArray();

            var l1 = this.MainFrame1.Interval;
            var l2 = this.MainFrame2.Interval;
            var cl = RayD.CreateFromCurveD(this.RoofCurve);

            var ps = points1.Concat(points2).ToArray();
            // The points farthest from the roof-curve line come first, so each point's other
            // selector is updated in order of decreasing distance.
            var closestpointstol = ps.Select(c => new { closestpoint = cl.ClosestPointTo(c), point = c }).OrderByDescending(c => c.closestpoint.DistanceTo(c.point));
            foreach (var item in closestpointstol)
            {
                GetOtherSelector(item.point).SetOtherTo(ps.ChangeValueFromEnd(item.point, item.closestpoint));
            }


            // Because && binds tighter than ||, this is true for any roof curve that is not an
            // arc. For an arc, it is true only when the arc's second point projects onto
            // MainFrame1's interval at MainFrame1's first point; when false, both frames' points
            // are walked in reverse.
            bool isfirst = this.RoofCurve is Arc3d a && l1.ClosestPointTo(a.Points[1]).EqualValue(points1[0]) || this.RoofCurve is not Arc3d;
            Vector3d[][] points;
            if (this.UseGeneralAlignment)
            {
                var vectors1 = isfirst ? points1.Select(item => item) :
                    points1.Select(item => item).Reverse();
                var points3 = isfirst ? points2 : points2.AsEnumerable().Reverse().ToArray();
                var cl2 = RayD.CreateFromCurveD(this.RoofCurve);
                // Pairs the i-th point of each frame and casts a ray from the MainFrame1 point
                // directly away from its MainFrame2 partner. On a hit with the roof line, the row
                // is the mid point of hit and start plus the partner; on a miss, the row falls
                // back to the roof curve's first two points.
                points = vectors1.Index().Select(item => cl2.IntersectsWith(RayD.CreateRayFromPoint(item.item, points3[item.index]
                   .UnitVectorTo(item.item)), out var p) ? new Vector3d[] { p.MidPoint(item.item), points3[item.index] } 
                : new Vector3d[] { this.RoofCurve.Points[0], this.RoofCurve.Points[1] }).ToArray();
            }
            else
            {
                // In this branch each frame's own aligner gives axis lines through each end point,
                // and the unit vector between the two frames' axis lines tilts the rays below.
                var aligner1 = points1.Select(c=> MainFrame1.GetAlingerforCreateManupilation().GetAxisLines(RayD.CreateRayFromPoint(c, MainFrame1.Interval.Direction))).ToArray();
                var aligner2 = points2.Select(c => MainFrame2.GetAlingerforCreateManupilation().GetAxisLines(RayD.CreateRayFromPoint(c, MainFrame2.Interval.Direction))).ToArray();
                var vectors = aligner1.Index().Select(c => c.item.xAxisLine.ClosestPointTo(aligner2[c.index]).UnitVectorTo(c.item.xAxisLine.Origin)).ToArray();
                // Each index yields two rows, one per frame, so points is twice as long as in the
                // shared branch. Each ray runs from the frame point directly away from a target
                // moved along that tilt and raised 100 in Z, and hits and misses are handled as in
                // the shared branch.
                points = vectors.Index().SelectMany(item => new[] { new
                  { points = new Vector3d[] { points1[item.index], points1[item.index].Add(item.item).Add(new Vector3d(0, 0, 100)) },
                      index = item.index, isfirst = true },
                new { points = new Vector3d[] { points2[item.index], points2[item.index].Add(item.item).Add(new Vector3d(0, 0, 100)) },
                    index = item.index, isfirst = false } }).Select(item => cl.IntersectsWith(RayD.CreateRayFromPoint(item.points[0], item.points[1]
                  .UnitVectorTo(item.points[0])), out var p) ? new Vector3d[] { p.MidPoint(item.points[0]), item.points[1] }
                : new Vector3d[] { this.RoofCurve.Points[0], this.RoofCurve.Points[1] }).ToArray();

            }
            // With fewer than three main frames nothing is stored.
            if (this.MainFrames.Length == 3)
            {
                this.MainFrames[1].AreaPoints = points;
            }
            else if (this.MainFrames.Length > 3)
            {
                // Every main frame other than the pair gets a two-row area running from its own
                // ends to the second points of the first two rows.
                var frames = this.MainFrames.Where(item => item != this.MainFrame1 && item != this.MainFrame2).Cast<Frame>().ToArray();
                this.MainFrames[1].AreaPoints = points;
                for (int i = 0; i < frames.Length; i++)
                {
                    frames[i].AreaPoints = new[]
                    {
                        new[] { frames[i].PointA, points[0][1] },
                        new[] { frames[i].PointB,points[1][1]},
                    };
                }
            }
        }

        /// <summary>
        /// Turns the interval counts into running end indices, each span adding its count plus one.
        /// Example: [2, 3] gives [3, 7], and null gives an empty array.
        /// </summary>
        protected int[] calculatesürekliindex()
        {
            var t = this.SurekliAralıkCount;
            if (t is null) return new int[0];
            var index = 0;
            int[] calcarr = new int[t.Length];
            int cx = 0;


            for (int k = 0; k < t.Length; k++)
            {
                index += t[k] + 1;
                calcarr[cx++] = index;
            }

            return calcarr;
        }

        /// <summary>
        /// Overridable; by default it returns the X axis of the local coordinate system of
        /// mainframe(true).
        /// </summary>
        public virtual Vector3d GetPlaneDirection()
        {
            return mainframe(true).LocalCoordinateSystem.XAxis;
        }

        /// <summary>
        /// The group itself comes first, followed by each of its layers.
        /// </summary>
        public override IMoveObject[] GetModifyObjects()
        {
            return new IMoveObject[] { this }.Concat(Layers).ToArray();
           
        }

        /// <summary>
        /// Beyond the base check, both main frames must be congruent pairwise with the other
        /// group's, MainFrame1 to MainFrame1 and MainFrame2 to MainFrame2.
        /// </summary>
        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            if (this == other) return true;
            if (!base.IsShapeCongruent(other, mode)) return false;
            if (!this.MainFrame1.IsShapeCongruent(other.As<FrameGroupBase>().MainFrame1, mode)) return false;
            if (!this.MainFrame2.IsShapeCongruent(other.As<FrameGroupBase>().MainFrame2, mode)) return false;
            return true;
        }




        /// <summary>
        /// Derives the offset and inner directions from the section's width direction w. Traced:
        /// innerdir1 is w and dirofset1 is -w normalized. When the section normal equals
        /// MainFrame1's local Z, innerdir2 is -w and dirofset2 is w normalized; otherwise innerdir2
        /// is w and dirofset2 is -w normalized. CreatePointsFromFrames repeats this computation
        /// inline.
        /// </summary>
        internal void CalculateDirs(out Vector3d dirofset1,out Vector3d dirofset2,out Vector3d innerdir1,out Vector3d innerdir2)
        {

            var sectionselector = this.SectionSelector;
            var selectwidthdirection = SectionSelector.GetWidthDirection(sectionselector);
            var normal = MainFrame1.Interval.LocalCoordinateSystem.ZAxis.Negated();
            bool isrotate = (SectionSelector.Normal.Negated() - normal).IsZero();
            var localcoordinatesystem = new Vector3d(isrotate ? selectwidthdirection.Negated().Negated() : selectwidthdirection);
            var localcoordinatesystem2 = new Vector3d(isrotate ? selectwidthdirection.Negated() : selectwidthdirection.Negated().Negated());

             dirofset1 = localcoordinatesystem.Negated().Normalized;
             dirofset2 = localcoordinatesystem2.Negated().Normalized;
             innerdir1 = localcoordinatesystem;
             innerdir2 = localcoordinatesystem2;
        }

        /// <summary>
        /// Pairs each frame of one part with the frame at the same place in the next part and picks
        /// four of its points to guide the mesh members. The parts come from GetFramesParted, and
        /// the normals from CreateMeshFramesNormal are indexed by part.
        /// </summary>
        internal StructureElement[] CreateMeshFrames(Func<Vector3d, Vector3d, int, int, Vector3d, Vector3d, StructureElement[]> createfunct = null)
        {
            
            


            var frames = this.GetFramesParted(this.MainFrames);
            int count = frames.Length;
            var normals = CreateMeshFramesNormal();


            List<Frame[]> framearrays = new List<Frame[]>();
            List<Vector3d[]> pointarrays = new List<Vector3d[]>();
            for (int k = 0; k < this.MainFrames?.Length - 1; k++)
            {


                for (int p = 0; p < frames[k].Length; p++)
                {
                    var fi = frames[k][p];
                    // c1 is the frame point whose direction toward the local Z axis lies nearest
                    // the part normal, and se is the other point nearest that normal as seen from
                    // c1. c2 and ue repeat this with the negated Z, giving the point order se, c1,
                    // c2, ue.
                    var c1 = fi.Points.OrderBy(c => c.UnitVectorTo(fi.LocalCoordinateSystem.ZAxis).DistanceTo(normals[k])).First();
                    var se = fi.Points.Where(c => c != c1).OrderBy(c => c1.UnitVectorTo(c).DistanceTo(normals[k])).First();
                    var c2 = fi.Points.OrderBy(c => c.UnitVectorTo(fi.LocalCoordinateSystem.ZAxis.Negated()).DistanceTo(normals[k])).First();
                    var ue = fi.Points.Where(c => c != c2).OrderBy(c => c2.UnitVectorTo(c).DistanceTo(normals[k])).First();
                    framearrays.Add(new[] { frames[k + 1][p], frames[k][p] });
                    pointarrays.Add(new[] { se, c1, c2, ue });
                }
            }
            
            // Without a builder, the group's own GetMeshElements makes the elements.
            var func = createfunct ?? (new Func<Vector3d, Vector3d, int, int, Vector3d, Vector3d, StructureElement[]>(this.GetMeshElements));
            var arr = MeshFrameArray.Create(framearrays.ToArray(), pointarrays.ToArray(), SectionSelector.Normal, func);
            // If the result is an array of another element type, this gives null rather than an
            // exception.
            return (arr as StructureElement[]);
        }

        /// <summary>
        /// Marks the manipulation pointer of the group's first point on each of the two main
        /// frames, then unmarks one. Index 0 leaves only the mainframe(false) point marked, and any
        /// other index only the mainframe(true) point. First throws when a point or its pointer is
        /// not found.
        /// </summary>
        public void SetPointsForManipulation(CopyData data, int index)
        {
            var ping2 = this.Points.First(item => item.IsExcistIn(this.mainframe(true)));
            var pong2 = this.Points.First(item => item.IsExcistIn(this.mainframe(false)));
            data.ModifiedDict.Pointers.First(item => item.Equals(ping2)).IsUsedInManipulation = true;
            data.ModifiedDict.Pointers.First(item => item.Equals(pong2)).IsUsedInManipulation = true;
            if (index == 0)
            {
                data.ModifiedDict.Pointers.First(item => item.Equals(ping2)).IsUsedInManipulation = false;
            }
            else
            {
                data.ModifiedDict.Pointers.First(item => item.Equals(pong2)).IsUsedInManipulation = false;
            }
        }

        /// <summary>
        /// Does nothing unless asked. A roof curve gives the curved sheeting along area points;
        /// otherwise a flat sheeting is laid over the corners.
        /// </summary>
        protected void CreateSheeting(bool iscreatesheting,string FrameKey,string SheetingKey, ShapeElementBase basesheting)
        {
            if (!iscreatesheting) return;
            if (this.RoofCurve is not null)
            {
                CreateSheetingcurve(FrameKey, SheetingKey, basesheting);
            }
            else
            {
                CreateSheetingflat(FrameKey, SheetingKey, basesheting);
            }
        }

        /// <summary>
        /// Lays the sheeting along the roof curve as a plate child of the main frame keyed
        /// FrameKey. For each area row, it adds two points to that frame's inner points and a side
        /// curve to SideCurves. It reads MainFrames[1].AreaPoints, so it needs at least three main
        /// frames.
        /// </summary>
        private void CreateSheetingcurve(string FrameKey, string SheetingKey, ShapeElementBase basesheting)
        {
            // This must run first, since the rows read next come from it.
            updateframeareapoints();
            var points = this.MainFrames[1].AreaPoints;
            // The sheeting is treated as roof unless IsWall is set to true.
            bool isroof = !IsWall.HasValue || !IsWall.Value;
            string key = isroof ? Str.ClumbingRoofTray : Str.ClumbingWallTray;
            var f = this.MainFrames.First(item => item.Key == FrameKey);
            var sh = f.CreateChildShape<Plate>(false, false, false,
                true, key, basesheting.Name, true);
            var pl = FiniteElements.Collections.PointStorage.CreateUsePool(points.Length * 2);
            // Lower points go in order and upper points in reverse, so the storage runs round the
            // outline without crossing.
            pl.Concat(points.Select(item => item[0]));
            pl.Concat(points.Select(item => item[1]).Reverse());
            var f1 = this.MainFrame1.LocalCoordinateSystem.ZAxis.MultiplyAssumingIsUnit(this.MainFrame1.SectionProfileModel.UZ);
            var f2 = this.MainFrame2.LocalCoordinateSystem.ZAxis.MultiplyAssumingIsUnit(this.MainFrame2.SectionProfileModel.UZ);
            // These are the outline points lying in the planes through each main frame's local Z,
            // offset by its section's UZ; they are left out of nextpoints below.
            var pl2 = ((Vector3d)pl[0]).GetCurvesPointInPlane(pl, new[] { PlaneD.CreateFromPointOrigin(f1), PlaneD.CreateFromPointOrigin(f2) });
            var l1 = PointStorage.Get3(points[0][0], points[0][1], pl[0]);
            var l2 = PointStorage.Get3(points[points.Length - 1][0], points[points.Length - 1][1], pl[1]);
            var n1 = l1.PointPlane().Normal.Negated();
            var n2 = l2.PointPlane().Normal.Negated();
            var normal = this.GetPlaneDirection();

            List<Tuple<dynamic, Point3d>> tq = new(points.Length);

            for (int k = 0; k < points.Length; k++)
            {
                var p2 = pl.GetFirstPointWithPlane(PlaneD.CreateFromPointOrigin(f1), points[0][1]);

                var point = Point3d.CreateWithStructureElement(points[k][0], sh);
                var nextpoints = pl.Where(c => !pl2.Contains(c)).Select(c => Point3d.CreateWithStructureElement(c, sh)).ToArray();
                Vector3d dir = MainFrame1.LocalCoordinateSystem.ZAxis;
                // Takes the end of MainFrame1 with the larger DistanceNotAssumingPLaneOrigin along
                // its negated local Z.
                var p1 = dir.Negated().DistanceNotAssumingPLaneOrigin(MainFrame1.PointB) > dir.Negated().DistanceNotAssumingPLaneOrigin(MainFrame1.PointA) ? MainFrame1.PointB : MainFrame1.PointA;



                var items = source(p1, points, points.Length - 1, k);
                var test2 = items.PointPlane().DistanceTo(p1);

                var itemf = PointStorage.Get3(point, nextpoints[k], items);
                itemf.IsFourierInterpolate = false;
                // Each row records its calculated rain-line length, with the default table items
                // of its side curve. The length is the plane distance, or the straight distance
                // from p1 to items when that distance is zero.
                tq.Add(
                    new[] { TabloDataItem.Create($"{nameof(itemf.RoofRainLineCalcLength)}", test2 == 0 ? p1.DistanceTo(items) : test2), TabloDataItem.Create($"{nameof(itemf.RoofRainLineNeededLength)}", 1d) }.Combine(Calculator.GetDefaultTabloDataItems(itemf)));



                var index = $"{FrameKey}.K{k}Start";
                var index2 = $"{FrameKey}.K{k}End";

                f.InnerPoints.Add(point);
                f.InnerPoints.Add(nextpoints[k]);
                this.SideCurves = this.SideCurves.Concat(itemf).ToArray();


            }
            // Only the row with the largest first item is flagged for the report.
            var max = tq.MaxByAdvanced(c => c.Item1);
            max.Item2.CalculateReportSTAds = true;

        }

        /// <summary>
        /// The sheeting lies flat over the group's corners (its main frames' ends) as they now are.
        /// </summary>
        private void CreateSheetingflat(string FrameKey, string SheetingKey, ShapeElementBase basesheting)
        {
            // The corners go from MainFrame1's start to its end, then from MainFrame2's end to its
            // start, so the wire runs round the outline instead of crossing itself.
            basesheting.CreateWireShape(new StructureElements.SurfaceElements.Wire(MainFrame1.Start, MainFrame1.End, MainFrame2.End, MainFrame2.Start));
            ElementList.AddElements(basesheting, SheetingKey);
        }

        /// <summary>
        /// Places one frame end from a ray at that end, chosen by the option's type. ofset is the
        /// distance to the partner frame's ray origin as CreatePointsFromFrames passes it, and
        /// originalpoint is the end before extending. An option of none of these types throws.
        /// </summary>
        protected Vector3d FindIntersect(Frame mainframe,RayD ray, object option, double ofset,Vector3d originalpoint)
        {
            if (option is BeamGroupExtendEndWithAlignLocal)
            {
                // The aligner comes from the main frame with the most frame units; on a tie, the
                // last of them in MainFrames wins.
                var aligner = this.MainFrames.OrderBy(c=>c.FrameUints.Length).Reverse().First().GetAlingerforCreateManupilation();
                return (option as BeamGroupExtendEndWithAlignLocal).HesaplaUzama(aligner,ray.Origin,ray.Direction,this.Normal,ofset,this.MainFrames.First().LocalCoordinateSystem.ZAxis);
            }
            if (option is BeamGroupExtendEndWithLine)
            {
                List<Vector3d> srcpoints = new List<Vector3d>(8);
                // The far point must lie at least this far from the old end: the largest of frame
                // length + 200, 15 × ofset, and the longest intersect frame's length + 60.
                // Example: length 1000 and ofset 50 give max(1200, 750) = 1200 before the last
                // term is applied.
                var minlength = mainframe.Length + 200;
                minlength = Math.Max(minlength, ofset * 15);
                var points = (option as BeamGroupExtendEndWithLine).FramesForIntersect.SelectMany(item => item.Points);
                var en = (option as BeamGroupExtendEndWithLine).FramesForIntersect.OrderBy(c => c.FrameUints.Length).Reverse().First().Interval.PointB;
                var st = (option as BeamGroupExtendEndWithLine).FramesForIntersect.OrderBy(c => c.FrameUints.Length).Reverse().First().Interval.PointA;
                minlength = Math.Max(minlength, st.DistanceTo(en) + 60);
                foreach (var p in points)
                {
                    // Each intersect-frame point is projected onto the ray along the group normal,
                    // from both sides, starting 20000 away.
                    var t1 = RayD.CreateRayFromPoint(p + this.Normal.Multiply(20000), this.Normal.Negated());
                    var t2 = RayD.CreateRayFromPoint(p - this.Normal.Multiply(20000), this.Normal);
                    srcpoints.Add(ray.ClosestPointTo(t1));
                    srcpoints.Add(ray.ClosestPointTo(t2));
                }

                var src = ray.Source;
                var p1 = srcpoints.OrderBy(c => c.DistanceTo(src)).First();
                var p2 = srcpoints.OrderBy(c => c.DistanceTo(src)).Last();
                // A far point that lies too close to the old end is replaced by the point on the
                // ray nearest the main frames' last points.
                if (originalpoint.DistanceTo(p2) < minlength)
                {
                    p2 = this.MainFrames.Select(item => item.Points.Last()).OrderBy(item => item.ClosestPointTo(ray).DistanceTo(ray.ClosestPointTo(item))).First().ClosestPointTo(ray);
                }
                // The new end is the mid point between the nearest and farthest projections.
                var pt = p1.Add(p2).Divide(2);
                return pt;
               
            }
            else if (option is BeamGroupExtendWithRayIntersectFrame)
            {
                var o = option as BeamGroupExtendWithRayIntersectFrame;
                var zrayline = o.ZrayLine;
                // Casts from the frame's PointA along ZrayLine against the intersect frames.
                var myray = RayD.CreateRayFromPoint(mainframe.Interval.PointA, zrayline);

                var frames = (option as BeamGroupExtendWithRayIntersectFrame).FramesForIntersect;
                var intersectpoint = Vector3d.Zero;
                float ayar = 0f;
                var t = frames.Select(item => RayD.CreateFromIntervalD(item.Interval).IntersectsWith(myray, out var x) ? new { item, point = x } : null).Where(item => item != null);
                // With no direct hit, the intersect frames are rebuilt as ray layers through their
                // points along ZrayLine and tried again; if that also gives no hit, the ordering's
                // First throws.
                if(t.Count() == 0)
                {
                    frames = (option as BeamGroupExtendWithRayIntersectFrame).FramesForIntersect.Select(item => RayLayer.CreateWithSourcePoints(item.Points.Select(c => new RayD(c, zrayline))).StructureElement).ToArray();

                    t = frames.Select(item => RayD.CreateFromIntervalD(item.Interval).IntersectsWith(myray, out var x) ? new { item, point = x } : null).Where(item => item != null);
                    var lenlist = t.Select(item => item.point.DistanceTo(mainframe.Interval.PointA));
                    var min =lenlist.OrderBy(c=>c).First();
                    // A hit at the frame's own start is used as it is and later moved against dir
                    // by a tenth of ofset. Otherwise a line near the hit is searched for, and the
                    // end is moved along dir by a tenth.
                    if(min.Approx(0))
                    {
                        intersectpoint = t.OrderBy(c => c.point.DistanceTo(mainframe.Interval.PointA)).First().point;
                        ayar = -0.1f;
                    }
                    else
                    {
                        var item = t.First(item => item.point.DistanceTo(mainframe.Interval.PointA).Equals(min));
                        var lines = new[] { item.item }.ResearchFor(f => f.Points.Any(c => RayD.CreateRayFromPoint(c, zrayline).IntersectsWith(myray, out var x)));
                        if(lines.Count == 0)
                        {
                            lines = t.Select(c => c.item).ResearchFor(c => this.MainFrames.ResearchFor(o => o.Points.ResearchFor(x => x == item.point.GetClosestPointToSet(c.Points).First()).Count != 0).Count != 0);
                        }
                        if(lines.Count !=0 )
                        {
                           
                            var line = lines[0];
                            var p = item.point.GetClosestPointToSet(line.Points);
                            intersectpoint = myray.ClosestPointTo(RayD.CreateRayFromPoint(p.Origin, line.Direction));
                            ayar = 0.1f;
                        }
                    }
                }

                else
                {
                    intersectpoint = t.OrderBy(c => c.point.DistanceTo(mainframe.Interval.PointA)).First().point;
                    ayar = -0.1f;
                }
                // The shift direction points from PointA to the hit when the frame counts as a
                // many-frame connect point with the main frame holding PointA, and from the hit to
                // PointA otherwise.
                var dir = (mainframe.IsManyFrameConnectPoint(new[] { this.MainFrames.First(item => item.IsPointExist(mainframe.Interval.PointA)) })) ?
                mainframe.Interval.PointA.UnitVectorTo(intersectpoint) : intersectpoint.UnitVectorTo(mainframe.Interval.PointA);
                RayD rayline = new RayD(zrayline.Origin, ray.Direction);


                var xline = mainframe.FindSelectFramesLineFromDir(mainframe.ConnectedFramesFromDir(dir), rayline)
                    .Where(c => c.IntersectsWith(RayD.CreateFromIntervalD(mainframe.Interval))).FirstOrDefault();
                // Finding no matching line that crosses the frame's interval throws.
                if (xline is null) throw new Exception(Str.ShouldHaveIntersection);
                rayline.IntersectsWith(xline, out var pt,out _);
                // When the line hit lands within 5 of the found point, or the frame's nearest
                // interval point lies within 10 of it, the point is searched for again from
                // another main frame's alignment planes.
                if(pt.DistanceTo(intersectpoint) < 5 || mainframe.Interval.ClosestPointTo(pt).DistanceTo(intersectpoint) < 10)
                {
                    RayD tray = RayD.CreateRayFromInterval(mainframe.Interval);
                    var aling = this.MainFrames.First(c=> c!=mainframe).GetAlingerforCreateManupilation();
                    var pl = aling.GetAlingLinesForSoft();
                    var ln = pl.xAxisPlane.IntersectsWith(pl.zxPlane, out _);
                    rayline = RayD.CreateRayFromPoint(mainframe.Interval.MidPoint, ln.ClosestPointTo(mainframe.Interval.MidPoint).UnitVectorTo(mainframe.Interval.MidPoint));
                    tray = RayD.CreateRayFromPoint(intersectpoint, tray.Direction.Multiply(intersectpoint.DistanceTo(mainframe.Interval.MidPoint) / mainframe.Interval.Length()));
                    if (!rayline.IntersectsWith(tray, out xline, out _)) throw new Exception(Str.ShouldHaveIntersection);
                    var nearpoints = this.MainFrames.SelectMany(item => item.Points.Select(c => new { linepoint = xline.ClosestPointTo(c), point = xline.ClosestPointTo(c).ClosestPointTo(tray), item })).OrderByDescending(c => c.point.DistanceTo(c.linepoint)).Where(c => c.point.Approx(c.linepoint, 2));
                    if (nearpoints != null && nearpoints.Count() != 0)
                    {
                        
                        var it = nearpoints.First().item;
                        var x = xline = xline.LengthChangeFromPoint(xline.ClosestPointTo(it.Points.First()), 2000, 2000);
                        RayD.CreateRayFromLine(it.Line3D, s => x.IntersectsWith(s, out _));
                        it = this.MainFrames.ResearchFor(c => c != mainframe && x.IntersectsWith(RayD.CreateFromIntervalD(c.Interval), out _)).FirstOrDefault() ?? it;
                        rayline = it.IsPointExist(rayline.ClosestPointTo(xline.ClosestPointTo(rayline)))
                            ? RayD.CreateRayFromPoint(xline.ClosestPointTo(it.Interval.MidPoint), rayline.Direction.Negated())
                            : RayD.CreateRayFromPoint(xline.ClosestPointTo(this.MainFrames.First().Interval.MidPoint), rayline.Direction);
                        xline = rayline.ClosestIntersectionLine(xline);
                        var farpoints = this.MainFrames.SelectMany(item => item.Points.Select(c => new { linepoint = xline.ClosestPointTo(c), item })).OrderByDescending(c => c.linepoint.DistanceTo(rayline.ClosestPointTo(c.linepoint)));
                        if (farpoints != null && farpoints.Count() != 0) intersectpoint = xline.ClosestPointTo(farpoints.First(item=> item.item!=mainframe).item.Points.First());
                    }
                }
                // Example: ofset 200 with factor 0.1 shifts the point 20 along dir, and with -0.1
                // it shifts 20 against dir. Without general alignment, the result is snapped onto
                // the frame's aligner line.
                var res = intersectpoint.Add(dir.Multiply(ofset * ayar));
                return this.UseGeneralAlignment ? res : mainframe.GetAlingerforCreateManupilation().GetAlingerLine().ClosestPointTo(res);
            }
            if (option is BeamGroupExtendOption extendoption)
            {
                // The end goes where the ray meets the main frame's middle plane (through its axis,
                // holding its Z), or the face of its section (half its width off that plane) that
                // the ray meets first (near) or last (far); a manual end stays where it is, its
                // length being the group's StartExtend/EndExtend.
                if (extendoption == BeamGroupExtendOption.Manual) return ray.Origin;
                var middle = new BeamGroupExtendEndWithAlignLocal().HesaplaUzama(mainframe.GetAlingerforCreateManupilation(), ray.Origin, ray.Direction, this.Normal, ofset, mainframe.LocalCoordinateSystem.ZAxis);
                var across = Math.Abs(ray.Direction.Normalized.Dot(mainframe.LocalCoordinateSystem.YAxis));
                // A ray almost perpendicular to the local Y axis (across under 1e-9) also returns
                // the middle-plane point, which keeps the face distance below from dividing by
                // zero.
                if (extendoption == BeamGroupExtendOption.MiddlePlane || across < 1e-9) return middle;
                // Half the width divided by across is the distance along the ray between the
                // middle plane and a face. Example: width 100 and across 0.5 give 100, taken
                // against the ray direction for the near face and along it for the far one.
                return middle + ray.Direction.Normalized * (mainframe.Width / 2 / across * (extendoption == BeamGroupExtendOption.NearBoundPlane ? -1 : 1));
            }
            throw new Exception(Str.NewOptionUsed);
        }

        /// <summary>
        /// Rebuilds the group's frames from its main frames. It re-adds them and shifts them by the
        /// offsets, then either places their ends through FindIntersect or, when SurekliAralıkCount
        /// is set, builds analysis frames part by part.
        /// </summary>
        protected void CreatePointsFromFrames()
        {
            Frames.Clear();



            // The object cast makes this a reference null test that ignores any == the option type
            // defines.
            if ((object)this.StartExtendOption is null) throw new Exception(Str.StartExtendOptionsCannotBeNull);
            if ((object)this.EndExtendOption is null) throw new Exception(Str.EndExtendOptionsCannotBeNull);


            foreach (var item in this.MainFrames)
            {
                // With per-frame alignment, each main frame's local coordinate system is reset
                // from its own aligner before it is used.
                if (!this.UseGeneralAlignment) item.LocalCoordinateSystem = item.GetAlingerforCreateManupilation().GetVectorsForLocalCoordinateSystem(item, null);
                Frames.Add(item);
            }

           


            // These are the same directions CalculateDirs gives, computed inline.
            var sectionselector = this.SectionSelector;
            var selectwidthdirection = SectionSelector.GetWidthDirection(sectionselector);
            var normal = MainFrame1.Interval.LocalCoordinateSystem.ZAxis.Negated();
            bool isrotate = (SectionSelector.Normal.Negated() - normal).IsZero();
            var localcoordinatesystem = new Vector3d(isrotate ? selectwidthdirection.Negated().Negated() : selectwidthdirection);
            var localcoordinatesystem2 = new Vector3d(isrotate ? selectwidthdirection.Negated() : selectwidthdirection.Negated().Negated());
            var dirofset1 = localcoordinatesystem.Negated().Normalized;
            var dirofset2 = localcoordinatesystem2.Negated().Normalized;
            // The group normal is MainFrame1's negated local Z.
            this.NormalVector = normal;



            if (this.UseGeneralAlignment)
            {
                // With an arc, the pair becomes MainFrames[1] and MainFrames[0], replacing what
                // SortMain chose.
                if (ArcDirection != null && ArcRadius != 0)
                    (MainFrame1, MainFrame2) = (this.MainFrames[1], this.MainFrames[0]);


                // Both frames are shifted through MainFrame1's aligner, each by its own horizontal
                // offset; vertical offsets are not applied in this branch.
                var alinger = this.MainFrame1.GetAlingerforCreateManupilation();
                var pl = alinger.GetAlingLinesForSoft();

                var m1 = alinger.GetAxisMoveOfset(HorizontalOfset1);
                var m2 = alinger.GetAxisMoveOfset(HorizontalOfset2);
                this.MainFrame1.Translate(m1);
                this.MainFrame2.Translate(m2);

                // Both frame intervals are moved from their start along the arc direction found at
                // the mid point of the two projected starts. The distance is ArcRadius or, for -1,
                // each start's own distance to that mid point.
                if(ArcDirection != null && ArcRadius != 0)
                {
                    var planecenterline = alinger.CreatePlane(this.MainFrame1.Interval.MidPoint, this.MainFrame1.LocalCoordinateSystem.ZAxis).RemoveCoplanarIntersect();
                    planecenterline.IntersectsWith(pl.zyPlane,out var line);
                    var pc = line.Line.CreatePointOnLine(0.5);
                    var mPointA = this.MainFrame1.Interval.PointA.RemoveCoplanarIntersectFromPoint(this.MainFrame1.LocalCoordinateSystem.ZAxis,pc);
                    var mPointB = this.MainFrame2.Interval.PointA.AlignToUniverseFromPointWithDist(line);
                    var point = mPointA.MidPoint(mPointB);
                    var direction = ArcDirection.GetDirection(point);
                    this.MainFrame1.Interval.Translate(this.MainFrame1.Interval.PointA.MoveFromDir(ArcRadius == -1 ? point.DistanceTo(this.MainFrame1.Interval.PointA) : ArcRadius, direction));
                    this.MainFrame2.Interval.Translate(this.MainFrame2.Interval.PointA.MoveFromDir(ArcRadius == -1 ? point.DistanceTo(this.MainFrame2.Interval.PointA) : ArcRadius, direction));
                }
            }
            else
            {
                // Each frame is moved through its own aligner by its horizontal and vertical
                // offsets: the 1 offsets for MainFrame1 and the 2 offsets for MainFrame2.
                this.MainFrame1.Translate(this.MainFrame1.GetAlingerforCreateManupilation().GetOnlyAxisMove(HorizontalOfset1, VerticalOfset1));
                this.MainFrame2.Translate(this.MainFrame2.GetAlingerforCreateManupilation().GetOnlyAxisMove(HorizontalOfset2, VerticalOfset2));
            }




            if (this.SurekliAralıkCount is null)
            {
                var st = this.FisrtFrameOfset;
                var en = LastFrameOfset;
                // With both frame offsets zero, the frames stay as shifted and no end is placed.
                if (st == 0 && en == 0) return;

                // Only the sign of the offsets is used here. A positive first offset points the
                // start rays along -dirofset and any other value along dirofset. The end rays
                // point along dirofset for a positive last offset and along -dirofset otherwise.
                var item1 = RayD.CreateRayFromPoint(this.MainFrame1.Interval.PointA, st > 0 ? dirofset1.Negated() : dirofset1);
                var item2 = RayD.CreateRayFromPoint(this.MainFrame2.Interval.PointA, st > 0 ? dirofset2.Negated() : dirofset2);

                // item1 is replaced before item2 is computed, so item2's offset is its distance to
                // the new MainFrame1 end.
                item1 = new RayD(FindIntersect(this.MainFrame1, item1, this.StartExtendOption, item2.Origin.DistanceTo(item1.Origin), item1.Origin),item1.Direction);
                item2 = new RayD(FindIntersect(this.MainFrame2, item2, this.StartExtendOption, item1.Origin.DistanceTo(item2.Origin), item2.Origin), item2.Direction);
                var dir = item1.Origin.UnitVectorTo(item2.Origin);
                // A member of one frame lying at the other frame's new end is replaced through
                // ReplaceFrameMemberForSameCenter with a deep copy.
                var mem1 = MainFrame1.FindMemberInThere(item2.Origin, dir);
                if (mem1 != null)
                {
                    MainFrame1.ReplaceFrameMemberForSameCenter(mem1, x => x.DeepCopy());
                }
                var mem2 = MainFrame2.FindMemberInThere(item1.Origin, dir.Negated());
                if (mem2 != null)
                {
                    MainFrame2.ReplaceFrameMemberForSameCenter(mem2, x => x.DeepCopy());
                }




                // The first-pass results are kept as one-unit lines for the third and fourth
                // passes.
                var pointAframestart = Line3D.CreateLineWithStartPoint(item1.Origin, en > 0 ? dirofset1 : dirofset1.Negated(), 1);
                var pointAframeend = Line3D.CreateLineWithStartPoint(item2.Origin, en > 0 ? dirofset2 : dirofset2.Negated(), 1);





                // The second pass handles the PointB ends with the end option.
                item1 = RayD.CreateRayFromPoint(this.MainFrame1.Interval.PointB, en > 0 ? dirofset1 : dirofset1.Negated());
                item2 = RayD.CreateRayFromPoint(this.MainFrame2.Interval.PointB, en > 0 ? dirofset2 : dirofset2.Negated());
                item1 = new RayD(FindIntersect(this.MainFrame1, item1, this.EndExtendOption, item2.Origin.DistanceTo(item1.Origin), item1.Origin), item1.Direction);
                item2 = new RayD(FindIntersect(this.MainFrame2, item2, this.EndExtendOption, item1.Origin.DistanceTo(item2.Origin), item2.Origin), item2.Direction);
                // When the two ends lie within twice the section radius of each other, the pair is
                // swapped, so the member search below runs with the roles exchanged.
                if (item1.Origin.DistanceTo(item2.Origin) * 0.5 <= this.MainFrame1.GetSectionRadius(this.MainFrame1.GetAlingerforCreateManupilation()))
                {
                    (item1, item2) = (item2, item1);
                }
                dir = item1.Origin.UnitVectorTo(item2.Origin);
                mem1 = MainFrame2.FindMemberInThere(item1.Origin, dir.Negated());
                if (mem1 != null)
                {
                    MainFrame2.ReplaceFrameMemberForSameCenter(mem1, x => x.DeepCopy());
                }
                mem2 = MainFrame1.FindMemberInThere(item2.Origin, dir);
                if (mem2 != null)
                {
                    MainFrame1.ReplaceFrameMemberForSameCenter(mem2, x => x.DeepCopy());
                }



               
                var pointAframestart2 = Line3D.CreateLineWithStartPoint(item1.Origin, en > 0 ? dirofset1 : dirofset1.Negated(), 1);
                var pointAframeend2 = Line3D.CreateLineWithStartPoint(item2.Origin, en > 0 ? dirofset2 : dirofset2.Negated(), 1);

                // The third pass uses the start directions again, from the second pass's first
                // point and the first pass's first point, both brought onto MainFrame1's interval
                // line.
                item1 = new RayD(pointAframestart2.Origin, st > 0 ? dirofset1.Negated() : dirofset1);
                item2 = new RayD(pointAframestart.Origin, st > 0 ? dirofset2.Negated() : dirofset2);
                var line = RayD.CreateFromIntervalD(this.MainFrame1.Interval);
                var pt = line.ClosestPointTo(item2);


                item1 = RayD.CreateRayFromPoint(line.ClosestPointTo(item1.Origin), item1.Direction);
                item2 = RayD.CreateRayFromPoint(pt, item2.Direction);
                item1 = new RayD(FindIntersect(this.MainFrame1, item1, this.StartExtendOption, item2.Origin.DistanceTo(item1.Origin), item1.Origin), item1.Direction);
                item2 = new RayD(FindIntersect(this.MainFrame2, item2, this.StartExtendOption, item1.Origin.DistanceTo(item2.Origin), item2.Origin), item2.Direction);

                dir = item1.Origin.UnitVectorTo(item2.Origin);
                mem1 = MainFrame1.FindMemberInThere(item2.Origin, dir);
                if (mem1 != null)
                {
                    MainFrame1.ReplaceFrameMemberForSameCenter(mem1, x => x.DeepCopy());
                }
                
                mem2 = MainFrame2.FindMemberInThere(item1.Origin, dir.Negated());
                if (mem2 != null)
                {
                    MainFrame2.ReplaceFrameMemberForSameCenter(mem2, x => x.DeepCopy());
                }

                

                

                // The fourth pass uses the end directions, from the second pass's second point
                // projected onto that line and from the first pass's second point.
                item1 = RayD.CreateRayFromPoint(line.ClosestPointTo(pointAframeend2.Origin), en > 0 ? dirofset1 : dirofset1.Negated());
                item2 = RayD.CreateRayFromPoint(pointAframeend.Origin, en > 0 ? dirofset2 : dirofset2.Negated());

                item1 = new RayD(FindIntersect(this.MainFrame1, item1,this.EndExtendOption, item2.Origin.DistanceTo(item1.Origin), item1.Origin), item1.Direction);
                item2 = new RayD(FindIntersect(this.MainFrame2, item2, this.EndExtendOption, item1.Origin.DistanceTo(item2.Origin), item2.Origin),item2.Direction);



                if (item1.Origin.DistanceTo(item2.Origin) * 0.5 <= this.MainFrame1.GetSectionRadius(this.MainFrame1.GetAlingerforCreateManupilation()))
                {
                    (item1, item2) = (item2, item1);
                }
                dir = item1.Origin.UnitVectorTo(item2.Origin);
                mem1 = MainFrame2.FindMemberInThere(item1.Origin, dir.Negated());
                if (mem1 != null)
                {
                    MainFrame2.ReplaceFrameMemberForSameCenter(mem1, x => x.DeepCopy());
                }
                mem2 = MainFrame1.FindMemberInThere(item2.Origin, dir);
                if (mem2 != null)
                {
                    MainFrame1.ReplaceFrameMemberForSameCenter(mem2, x => x.DeepCopy());
                }



            }
            else
            {
                // There are SurekliAralıkCount.Length + 1 parts; for example, [2, 3] gives three
                // parts, k = 0, 1, 2.
                var extendstart = this.FisrtFrameOfset;
                List<Frame> frames = new List<Frame>();


                var mainframe1 = this.MainFrame1;
                var mainframe2 = this.MainFrame2;
                var intervals1 = this.MainFrame1.Interval;
                var intervals2 = this.MainFrame2.Interval;

                var directionvectors1 = intervals1.Direction;
                var directionvectors2 = intervals2.Direction;

                // This is MainFrame1's direction scaled by its length divided by the number of
                // parts.
                var dirnorm = directionvectors1.Multiply(intervals1.Length() / (this.SurekliAralıkCount.Length + 1));
                Frame lastframe1 = null;
                Frame lastframe2 = null;
                IEnumerable<int> count = this.SurekliAralıkCount;

                for (int k = 0; k < this.SurekliAralıkCount.Length + 1; k++)
                {
                    var part = k;
                    var f = Calculator.CreateFrameForAnalyze(this.Layers.First(), mainframe1, mainframe2);
                    f.WorkId = StructureWork.Id;
                    f.Name = k.ToString();
                    f.LinearState = CalculatorState.Default;
                    if (HasPropertyValues && this.Parent is not null)
                    {
                        var container = this.GetTopmostParent() as StructureContainer;
                        f.SetPropertyValuesForDefault(container is null ? Calculator.GetCurrentProjectContainer() : container);
                    }

                    var mylayer = this.Layers.First();


                    var v1 = k == 0;
                    var v2 = k == this.SurekliAralıkCount.Length;
                    // Only the first and last parts are extended, and only when FisrtFrameOfset is
                    // not zero; its sign picks the ray direction.
                    if ((v1 || v2) && extendstart != 0)
                    {

                        var ray1 = RayD.CreateFromLineD(intervals1.AnotherInterval).Pass(new PlaneD(k * 1000 * dirnorm, directionvectors1.Negated()));

                        if (v1)
                        {
                            ray1 = RayD.CreateRayFromPoint(ray1.Origin, extendstart > 0 ?
                             directionvectors1 : directionvectors1.Negated());
                            f = Calculator.CreateFrameForAnalyze(mylayer, f, ray1);
                        }
                        else if (v2)
                        {
                            ray1 = RayD.CreateRayFromPoint(ray1.Origin, extendstart > 0 ?
                             directionvectors1.Negated()
                            : (k == this.SurekliAralıkCount.Length ? directionvectors1 : directionvectors1.Negated()));
                            f = Calculator.CreateFrameForAnalyze(mylayer, ray1, f);
                        }

                        f.Name = k.ToString();
                        f.WorkId = StructureWork.Id;
                        f.LinearState = CalculatorState.Default;
                        if (HasPropertyValues && this.Parent is not null)
                        {
                            var container = this.Parent as StructureContainer;
                            f.SetPropertyValuesForDefault(container is null ? Calculator.GetCurrentProjectContainer() : container);
                        }

                    }

                    // Inner parts are held by TraslatedZ and the end parts by nothing here, though
                    // the first part is set to Fixed at the end of the iteration.
                    f.ConstraintForParentFrame = i => part == 0 || part == this.SurekliAralıkCount.Length ? null : Constraint6p.TraslatedZ;
                    if (lastframe1 != null)
                    {
                        var kk = Calculator.CreateFrameForAnalyze2(mylayer, lastframe1, lastframe2, f);
                        kk.Name = (k - 1).ToString();
                        kk.WorkId = StructureWork.Id;
                        kk.LinearState = CalculatorState.Default;
                        if (HasPropertyValues && this.Parent is not null)
                        {
                            var container = this.Parent as StructureContainer;
                            kk.SetPropertyValuesForDefault(container is null ? Calculator.GetCurrentProjectContainer() : container);
                        }

                    }
                    if (k == this.SurekliAralıkCount.Length)
                    {
                        var extendend = this.LastFrameOfset;
                        if (extendend != 0)
                        {
                            var end1 = mainframe1.Interval.PointB;
                            var end2 = mainframe2.Interval.PointB;
                            // When earlier parts exist, 80 is appended to the counts, so the steps
                            // below divide by a larger sum.
                            count = lastframe1 == null ? this.SurekliAralıkCount : this.SurekliAralıkCount.Concat(80);
                            var ray1 = RayD.CreateRayFromPoint(end1, directionvectors1.Negated());
                            intervals1 = ray1.CreateSubinterval(end2);
                            intervals2 = new Interval3d(intervals1.Direction.Multiply((count.Sum() + this.SurekliAralıkCount.Length)
                                * intervals2.Length() / count.Sum()));
                            mainframe1 = this.UseGeneralAlignment ? Calculator.CreateFrameForAnalyzeFromLocalargsx(this.Layers.First(), intervals1, this.MainFrames.First().LocalXDirection)
                                : Calculator.CreateFrameForAnalyzeFromLocalargsx(this.Layers.First(), intervals1, this.MainFrames.First().GetAlingerforCreateManupilation().GetVectorsForLocalCoordinateSystem(mainframe1, null)[0]);
                            mainframe2 = this.UseGeneralAlignment ? Calculator.CreateFrameForAnalyzeFromLocalargsx(this.Layers.First(), intervals2, this.MainFrames.Last().LocalXDirection)
                                : Calculator.CreateFrameForAnalyzeFromLocalargsx(this.Layers.First(), intervals2, this.MainFrames.Last().GetAlingerforCreateManupilation().GetVectorsForLocalCoordinateSystem(mainframe2, null)[0]);
                            directionvectors1 = intervals1.Direction.Normalized;
                            directionvectors2 = directionvectors1.Multiply(intervals2.Length());
                            // MainFrame2's new start is translated by the vector from itself to
                            // MainFrame1's new end.
                            mainframe2.PointA.Translate(mainframe1.PointB - mainframe2.PointA);
                            dirnorm = directionvectors1.Multiply(intervals1.Length() / count.Sum());
                        }
                    }





                    if (lastframe1 == null)
                    {
                        lastframe1 = Calculator.CreateFrameForAnalyze(mylayer, mainframe1, mainframe2);
                        lastframe1.WorkId = StructureWork.Id;
                        lastframe1.Name = k.ToString();
                        lastframe1.LinearState = CalculatorState.Default;
                        lastframe1.SetPropertyValuesForDefault(this.GetTopmostParent() as StructureContainer);
                    }
                    // Every part except the last also gets a bridging frame, built from the
                    // previous lastframe2's tool frames when there is one.
                    if (k != this.SurekliAralıkCount.Length)
                    {
                        var bb = Calculator.CreateFrameForAnalyze2(mylayer, mainframe1, mainframe2, bfrom: lastframe2 is null ? null : mylayer.CreateToolFramesFromFrameParent(lastframe2));
                        bb.Name = (k + 1).ToString();
                        bb.WorkId = StructureWork.Id;
                        bb.LinearState = CalculatorState.Default;
                        if (HasPropertyValues && this.Parent is not null)
                        {
                            var container = this.Parent as StructureContainer;
                            bb.SetPropertyValuesForDefault(container is null ? Calculator.GetCurrentProjectContainer() : container);
                        }
                    }

                    lastframe2 = Calculator.CreateFrameForAnalyze(this.Layers.First(), mainframe2, mainframe1);
                    lastframe2.WorkId = StructureWork.Id;
                    lastframe2.Name = k.ToString();
                    lastframe2.LinearState = CalculatorState.Default;
                    if (HasPropertyValues && this.Parent is not null)
                    {
                        var container = this.Parent as StructureContainer;
                        lastframe2.SetPropertyValuesForDefault(container is null ? Calculator.GetCurrentProjectContainer() : container);
                    }

                    // For the next part, each interval restarts at its frame's PointB, scaled by
                    // the current length divided by the sum of the counts; for counts [2, 3] and
                    // length 1000, the factor is 1000 / 5 = 200.
                    intervals1 = new Interval3d(mainframe1.PointB, mainframe1.PointB.Add(directionvectors1.Multiply(intervals1.Length() / count.Sum())));
                    intervals2 = new Interval3d(mainframe2.PointB, mainframe2.PointB.Add(directionvectors2.Multiply(intervals2.Length() / count.Sum())));
                    mainframe1 = this.UseGeneralAlignment ? Calculator.CreateFrameForAnalyzeFromLocalargsx(this.Layers.First(), intervals1, this.MainFrames.First().LocalXDirection)
                        : Calculator.CreateFrameForAnalyzeFromLocalargsx(this.Layers.First(), intervals1, this.MainFrames.First().GetAlingerforCreateManupilation().GetVectorsForLocalCoordinateSystem(mainframe1, null)[0]);
                    mainframe2 = this.UseGeneralAlignment ? Calculator.CreateFrameForAnalyzeFromLocalargsx(this.Layers.First(), intervals2, this.MainFrames.Last().LocalXDirection)
                        : Calculator.CreateFrameForAnalyzeFromLocalargsx(this.Layers.First(), intervals2, this.MainFrames.Last().GetAlingerforCreateManupilation().GetVectorsForLocalCoordinateSystem(mainframe2, null)[0]);
                    mainframe2.PointA.Translate(mainframe1.PointB - mainframe2.PointA);

                    if (v1)
                    {
                        // The first part ends up fixed, overriding the constraint set above.
                        f.ConstraintForParentFrame = i => Constraint6p.Fixed;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the pair from MainFrames. Each frame's aligner plane is cut with a plane through
        /// MainFrames[0]'s PointA across the first aligner's x axis, and the frames are ranked by
        /// how close their cut points lie to those of the first and second frames. It needs at
        /// least two main frames, and with iscreate false the frame points are rebuilt right after.
        /// </summary>
        internal void SortMain(bool iscreate)
        {
            var alingers = MainFrames.Select(c => c.GetAlingerforCreateManupilation()).ToArray();
            var mainplane = PlaneD.CreateFromPointNormal(MainFrames[0].Interval.PointA, alingers[0].xAxisLine.Direction);
            var points = alingers.Select(c => c.CreatePlane(mainplane).RemoveCoplanarIntersect()).Select(c => c.Intersect(mainplane)).ToArray();
            var indexarrayitem1 = points.Select((item, index) => new { x = item, i = index }).OrderBy(x => x.x.DistanceTo(points[0])).Select(c => c.i).ToArray();
            var indexarrayitem2 = points.Select((item, index) => new { x = item, i = index }).OrderBy(x => x.x.DistanceTo(points[1])).Select(c => c.i).ToArray();

            // True when frame 1 is next nearest to frame 0 and frame 0 is next nearest to frame 1,
            // or in the reverse pattern; the pair is then those next-nearest frames, which in the
            // plain case gives MainFrame1 = MainFrames[1] and MainFrame2 = MainFrames[0].
            bool isalltrue = indexarrayitem1[1] == 1 && indexarrayitem2[1] == 0 || indexarrayitem2[1] == 1 && indexarrayitem1[1] == 0;
            switch (isalltrue)
            {
                case true:
                    MainFrame1 = this.MainFrames[indexarrayitem1[1]];
                    MainFrame2 = this.MainFrames[indexarrayitem2[1]];
                    break;
                // Otherwise MainFrame1 is the frame nearest to frame 0's cut point, normally frame
                // 0 itself, and MainFrame2 is the other of the first two.
                case false:
                    MainFrame1 = this.MainFrames[indexarrayitem1[0]];
                    MainFrame2 = this.MainFrames[indexarrayitem1[0] == 0 ? 1 : 0];
                    break;
                default:
                    break;
            }
            if (!iscreate) CreatePointsFromFrames();
        }
    }
}
