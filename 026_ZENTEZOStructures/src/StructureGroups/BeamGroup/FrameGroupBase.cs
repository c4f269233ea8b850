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
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// Base for groups of secondary members that span between two main frames. MainFrame1 and
    /// MainFrame2 must be set, normally by SortMain, before CreatePointsFromFrames, CalculateDirs
    /// or IsShapeCongruent run, because those read them without null checks.
    /// </summary>
    public abstract partial class FrameGroupBase : StructureGroup, IcontainSplitInfo
    {
        public FrameGroupBase()
        {
        }

        public bool UseGeneralAlignment{get;set;} = true;
         
        /// <summary>
        /// Any group compares as the same here, so this cannot tell two groups apart.
        /// </summary>
        public override bool IsSame(StructureGroup element)
        {
            return true;
        }

        /// <summary>
        /// When null, CreatePointsFromFrames takes the offset path. Otherwise the main span is
        /// split into Length + 1 parts; for example, three entries give four parts.
        /// </summary>
        public int[] SurekliAralıkCount { get; set; } = null;
        public bool IsVisibleFirtFrame { get; set; } = true;
        public bool IsVisibleLastFrame { get; set; } = true;

        public Frame MainFrame1 { get; set; } = null;
        public Frame MainFrame2 { get; set; } = null;
        public FrameSteelMaterial Material { get; set; } = null;
        public ArcDirection ArcDirection { get; set; } = default;
        /// <summary>
        /// Zero means no arc is applied. In CreatePointsFromFrames, -1 makes each frame move by its
        /// own distance from the computed mid point instead of a fixed radius.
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

        protected internal override void SetDependedElements()
        {
            if (this.Material != null) this.Material.SetDependedElements();
            if (this.SectionSelector != null) this.SectionSelector.SetDependedElements();
            if (this.Layers.Count > 0) this.Layers.SetDependedElements();
            // Property parameters come from the current project container, not from the parent.
            if (this.HasPropertyValues) Calculator.GetCurrentProjectContainer().GetPropertyParameters().SetDependedElements();

            base.SetDependedElements();
        }
        /// <summary>
        /// The group with this one's settings spanning its main frames moved by the copy; the
        /// copier fills it with the copies of its members.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            var g = (Group)CreateCopyProperties();
            Frame moved(Frame f) => f == null ? null : Frame.CreateRod(data.TransformVector(f.Start), data.TransformVector(f.End));
            g.MainFrame1 = moved(MainFrame1);
            g.MainFrame2 = moved(MainFrame2);
            g.MainFrames = new[] { g.MainFrame1, g.MainFrame2 };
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
            var g = (Group)Activator.CreateInstance(GetType());
            for (var type = GetType(); type != typeof(StructureGroup); type = type.BaseType)
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly).Where(f => !f.IsInitOnly))
                    field.SetValue(g, field.GetValue(this));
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

        public SplitInfo SplitInfo { get; set; } = new SplitInfo() { N = 4 };
        public Frame[] MainFrames { get; set; }

        /// <summary>
        /// Only three-frame groups are checked. Each of MainFrame1 and MainFrame2 must have exactly
        /// one point of another frame between its end points; any other frame count passes.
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
        /// StartExtend and EndExtend only grow, both to the largest absolute distance of any point
        /// from the axis line. Points at -300 and 200 give 300. Reset both first if they should
        /// shrink.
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
        /// As above, both values only grow, here to the largest plane distance of any main-frame
        /// point.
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
        /// Because per stays 0, the result is one array holding every frame, or an empty array when
        /// there are none.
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
        /// Produces cumulative indexes, each entry plus one added to a running total. For example,
        /// {2,3} gives {3,7}, and null gives an empty array.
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

        public virtual Vector3d GetPlaneDirection()
        {
            return mainframe(true).LocalCoordinateSystem.XAxis;
        }

        public override IMoveObject[] GetModifyObjects()
        {
            return new IMoveObject[] { this }.Concat(Layers).ToArray();
           
        }

        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            if (this == other) return true;
            if (!base.IsShapeCongruent(other, mode)) return false;
            if (!this.MainFrame1.IsShapeCongruent(other.As<FrameGroupBase>().MainFrame1, mode)) return false;
            if (!this.MainFrame2.IsShapeCongruent(other.As<FrameGroupBase>().MainFrame2, mode)) return false;
            return true;
        }




        /// <summary>
        /// innerdir1 and innerdir2 are the raw width directions, and dirofset1 and dirofset2 are
        /// their normalized opposites. These must match the values computed in
        /// CreatePointsFromFrames.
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

        internal StructureElement[] CreateMeshFrames(Func<Vector3d, Vector3d, int, int, Vector3d, Vector3d, StructureElement[]> createfunct = null)
        {
            
            


            var frames = this.GetFramesParted(this.MainFrames);
            int count = frames.Length;
            var normals = CreateMeshFramesNormal();


            List<Frame[]> framearrays = new List<Frame[]>();
            List<Vector3d[]> pointarrays = new List<Vector3d[]>();
            // If MainFrames is null, the lifted comparison is false and no pairs are made.
            for (int k = 0; k < this.MainFrames?.Length - 1; k++)
            {


                for (int p = 0; p < frames[k].Length; p++)
                {
                    var fi = frames[k][p];
                    // c1 and c2 are the points whose direction to the Z axis, and to its negation,
                    // best matches the part normal. se and ue follow from them, and the order se,
                    // c1, c2, ue is passed unchanged.
                    var c1 = fi.Points.OrderBy(c => c.UnitVectorTo(fi.LocalCoordinateSystem.ZAxis).DistanceTo(normals[k])).First();
                    var se = fi.Points.Where(c => c != c1).OrderBy(c => c1.UnitVectorTo(c).DistanceTo(normals[k])).First();
                    var c2 = fi.Points.OrderBy(c => c.UnitVectorTo(fi.LocalCoordinateSystem.ZAxis.Negated()).DistanceTo(normals[k])).First();
                    var ue = fi.Points.Where(c => c != c2).OrderBy(c => c2.UnitVectorTo(c).DistanceTo(normals[k])).First();
                    framearrays.Add(new[] { frames[k + 1][p], frames[k][p] });
                    pointarrays.Add(new[] { se, c1, c2, ue });
                }
            }
            
            var func = createfunct ?? (new Func<Vector3d, Vector3d, int, int, Vector3d, Vector3d, StructureElement[]>(this.GetMeshElements));
            var arr = MeshFrameArray.Create(framearrays.ToArray(), pointarrays.ToArray(), SectionSelector.Normal, func);
            return (arr as StructureElement[]);
        }

        /// <summary>
        /// Flags both group points, then clears one of them. Index 0 leaves only the
        /// mainframe(false) point flagged; any other index leaves only the mainframe(true) point.
        /// First throws if a point is not found.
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

        private void CreateSheetingflat(string FrameKey, string SheetingKey, ShapeElementBase basesheting)
        {
        }
    }
}
