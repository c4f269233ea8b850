/*
 * Builds the steel members of a brace in a four-cornered panel and holds the settings they share.
 * A brace is laid either on four points or between two frames whose ends become the corners.
 * CreateBrace stores the corners and asks the group to update. UpdateStructureGroupsInner then has
 * the subclass pick its members through CreateBraceFrames, which reads the offset corners from
 * Corners. It files the diagonals and any other members under separate keys. A copy is a fresh
 * instance of the same type with the settings carried over, laid again between the copied frames
 * or on transformed corners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Numerics;

namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    public abstract partial class BraceGroup : StructureGroup,IcontainSplitInfo
    {
        /// <summary>
        /// SetDefaults is not called here, so SectionSelector stays null until set.
        /// CreateCopyProperties makes copies through this constructor and sets the selector itself.
        /// </summary>
        public BraceGroup()
        { }

        public override string MenuGroupType
        {
            get
            {
               return "Braces";
            }
        }

        public override bool IsSame(StructureGroup element)
        {
            return true;
        }
        public FrameSteelMaterial Material {
            get;
            set;
               
        } = DefaultMaterials.defaultsteelmaterial;


        /// <summary>
        /// Takes the first of the project's default rectangular shapes, so a project with at least
        /// one such shape must be loaded. Subclasses extend this; BraceGroupX adds its plane
        /// alignments and mid-frame selector.
        /// </summary>
        protected virtual void SetDefaults()
        {
            SectionSelector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);
        }


        /// <summary>
        /// Only sets defaults; the subclass constructors lay the points by calling CreateBrace once
        /// this has run.
        /// </summary>
        public BraceGroup( Vector3d p1,  Vector3d p2,Vector3d p3,Vector3d p4)
        {
            SetDefaults();
        }
        public BraceShapeType BraceShapeType
        { get;
            set;
        }

         
        
        
        /// <summary>
        /// Only sets defaults; the subclass constructors then call CreateBrace with the two frames.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BraceGroup(Frame frame1, Frame frame2)
            
        {
            SetDefaults();
        }

        /// <summary>
        /// The brace between the two frames, its diagonals to be cut where the given frames cross
        /// them.
        /// </summary>
        public BraceGroup(Frame frame1, Frame frame2, Frame[] splitalingframes) : this(frame1, frame2)
        {
            // Runs after the two-frame constructor, so the section is already chosen when the
            // split frames are stored.
            SplitInfo = new SplitInfo() { SplitFrames = splitalingframes };
        }

        /// <summary>
        /// The corners of the braced panel, in loop order: the two bottom corners (first frame,
        /// then second) and the two top corners (second frame, then first).
        /// </summary>
        private Vector3d[] corners;

        /// <summary>
        /// The points are kept as given and must be in the loop order the corners field describes.
        /// Calling this again replaces the corners and lays the members afresh.
        /// </summary>
        public void CreateBrace( Vector3d p1,  Vector3d p2, Vector3d p3, Vector3d p4)
        {
            corners = new[] { p1, p2, p3, p4 };
            UpdateStructureGroups();
        }
        /// <summary>
        /// A length along the panel's sides, in model units; Corners raises both bottom corners by
        /// it.
        /// </summary>
        public float BottomLineOfset
        {
            get ;
            set;
               
        }
        public float TopLineOfset
        {
            get ;
            set;

        }
        /// <summary>
        /// The brace between two frames (two columns, or two rafters): the panel's corners are the
        /// frames' ends, the lower end first while IsMakeBottomPointFirst is set.
        /// </summary>
        public void CreateBrace(Frame frame1, Frame frame2)
        {
            // Stored before the ends are read; CreateCopy and MoveInfo work from these two frames.
            MainFrame1 = frame1;
            MainFrame2 = frame2;
            GetEnds(frame1, out Vector3d bottom1, out Vector3d top1);
            GetEnds(frame2, out Vector3d bottom2, out Vector3d top2);
            // Frame1 gives corners 0 and 3 and frame2 gives corners 1 and 2, so each frame is one
            // side of the loop.
            CreateBrace(bottom1, bottom2, top2, top1);
        }

        void GetEnds(Frame frame, out Vector3d first, out Vector3d last)
        {
            first = frame.StartPoint;
            last = frame.EndPoint;
            // The ends are swapped only when the flag is set and the start is strictly higher, so
            // a level frame keeps its drawn order. With the flag off, a frame drawn top-down puts
            // its top end in the bottom corner.
            if (IsMakeBottomPointFirst && first.Z > last.Z)
            {
                first = frame.EndPoint;
                last = frame.StartPoint;
            }
        }

        /// <summary>
        /// The corners the members are laid on: the bottom corners raised by BottomLineOfset and
        /// the top corners lowered by TopLineOfset, each along its side of the panel.
        /// </summary>
        protected Vector3d[] Corners
        {
            get
            {
                if (corners == null)
                    return null;
                // Reads the stored corners and builds a new array on each call, so the stored
                // corners never change. For example, p1=(0,0,0), p4=(0,0,4), BottomLineOfset 0.5
                // and TopLineOfset 0.3 give side1=(0,0,1), corner 0 at (0,0,0.5) and corner 3 at
                // (0,0,3.7).
                Vector3d p1 = corners[0], p2 = corners[1], p3 = corners[2], p4 = corners[3];
                var side1 = (p4 - p1).Normalize();
                var side2 = (p3 - p2).Normalize();
                return new[] { p1 + side1 * BottomLineOfset, p2 + side2 * BottomLineOfset, p3 - side2 * TopLineOfset, p4 - side1 * TopLineOfset };
            }
        }

        /// <summary>
        /// A member of the brace from a to b, of the brace's section and material.
        /// </summary>
        protected SteelBeam CreateBraceFrame(Vector3d a, Vector3d b)
        {
            // With no selector set, the ?. gives the member a null section.
            return new SteelBeam(a, b, SectionSelector?.Section, Material);
        }



        public  bool OnlyTension { get; set; }
      
       
        
        protected void SetOnlyTensionLump()
        {
           
        }


       
       
        
        /// <summary>
        /// A brace of the same kind with the same settings (section, material, offsets, options),
        /// not yet laid.
        /// </summary>
        public override StructureGroup CreateCopyProperties()
        {
            // Needs a public parameterless constructor on each subclass, and SetDefaults is not
            // run through it. The selector is cloned and the other settings assigned, but neither
            // corners nor main frames are set. The copy therefore has no members until CreateBrace
            // is called on it.
            var g = (BraceGroup)Activator.CreateInstance(GetType());
            g.SectionSelector = (SectionSelector)SectionSelector?.Clone();
            g.Material = Material;
            g.BraceShapeType = BraceShapeType;
            g.BottomLineOfset = BottomLineOfset;
            g.TopLineOfset = TopLineOfset;
            g.OnlyTension = OnlyTension;
            g.IsChangeDirection = IsChangeDirection;
            g.IsMakeBottomPointFirst = IsMakeBottomPointFirst;
            g.PlateThickness = PlateThickness;
            g.SplitOption = SplitOption;
            g.BraceFrameAling = BraceFrameAling;
            g.MidBraceFrameAling = MidBraceFrameAling;
            g.BracePlaneAling = BracePlaneAling;
            return g;
        }

        /// <summary>
        /// The brace laid again between the copies of its two frames; while either frame has no
        /// copy in this pass, on its corners moved by the copy.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            var g = (BraceGroup)CreateCopyProperties();
            // Both frames must have a copy that is a Frame; if either one lacks it, the copy falls
            // back to the moved corners.
            if (MainFrame1?.CopiedElement is Frame frame1 && MainFrame2?.CopiedElement is Frame frame2)
                g.CreateBrace(frame1, frame2);
            else
            {
                // The raw corners are transformed, not the offset ones, so the copy applies its
                // own offsets again when it reads Corners.
                var p = data.TransformVector(corners);
                g.CreateBrace(p[0], p[1], p[2], p[3]);
            }
            data.SetNewGroup(g);
            return g;
        }


        public override void Move(CopyData data)
        {
        }
        /// <summary>
        /// The move tool of the brace moves the two frames it is laid between.
        /// </summary>
        public override   MoveInfo MoveInfo
        {
            // A new MoveInfo is built on each read, holding this brace and its two main frames.
            get { return new MoveInfo(this, new[] { MainFrame1, MainFrame2 }); }
        }

      

        internal protected override void SetDependedElements()
        {
        }



        private int  Calculatesplitcount(double maxangle)
        {
            return 0;
        }


        public SectionSelector SectionSelector { get; set; }
        public BraceFrameAlingType BraceFrameAling
        { get; set; }
        public BraceFrameAlingType MidBraceFrameAling
        { get; set; }
        public PlaneAlingType BracePlaneAling
        { get; set; }

        /// <summary>
        /// Lays the brace's members on its corners again, in a new element list (as the base
        /// does), in place of the ones laid before.
        /// </summary>
        protected override void UpdateStructureGroupsInner()
        {
            // Without corners nothing is laid, and the base is not called, so the elements laid
            // before are kept.
            if (corners == null)
                return;
            // The members are built before the base call and added only after it.
            var frames = CreateBraceFrames(out SteelBeam[] diagonalbeams);
            base.UpdateStructureGroupsInner();
            // Diagonals go under BraceFramesKey and every other member under DikmeKey. The brace
            // types shown return the diagonals themselves, so their DikmeKey list is empty.
            ElementList.AddElements(diagonalbeams, BraceFramesKey);
            ElementList.AddElements(frames.Except(diagonalbeams).ToArray(), DikmeKey);
        }

        public SplitInfo SplitInfo { get; set; }
     
        public SteelBeam[] Frames
        {
            get
            {
                // Cast throws if any frame in the group is not a SteelBeam.
                return FrameGroup.Frames.Cast<SteelBeam>().ToArray();
            }
        }
        public SteelBeam[] Dikmeler
        {
            get
            {
                return this.FrameGroup.GetChildren(DikmeKey).Cast<SteelBeam>().ToArray();
            }
        }
        public SteelBeam[] FramesEceptdikme
        {
            get
            {
                // Keeps the order of DiagonalFrames and drops each one also found under DikmeKey,
                // using a linear Contains for each.
                var dgs = this.DiagonalFrames;
                var dks = this.Dikmeler;
                List<SteelBeam> temps = new List<SteelBeam>();
                for (int i = 0; i < dgs.Length; i++)
                {
                    if (!dks.Contains(dgs[i]))
                        temps.Add(dgs[i]);
                }
                return temps.ToArray();

            }
        }

        public void SetOfset(Frame ofsetframe, bool istopbound)
        {
        }

        /// <summary>
        /// On by default, so frames drawn top-down still get their lower end as the bottom corner.
        /// </summary>
        public bool IsMakeBottomPointFirst { get; set; } = true;

        private void createparts()
        {
            
        }

        protected virtual void AlingOther()
        { }


        private FrameAlinger createframeaxisconstraint(Vector3d[] userpoints=null)
        {
            return new FrameAlinger();
        }

        public float PlateThickness
        {
            get;
            set;
        } = 0.15f;

        protected bool IsConnectedFrames()
        {
            return true;
        }
        
        public bool IsChangeDirection { get; set; }

        /// <summary>
        /// The normal of the braced panel.
        /// </summary>
        public Vector3d GetPlaneDirection()
        {
            // Without corners the result is the default vector.
            if (corners == null)
                return default(Vector3d);
            // Crosses the bottom side with the first frame's side, on the raw corners. With
            // p1=(0,0,0), p2=(6,0,0) and p4=(0,0,4), (6,0,0)×(0,0,4)=(0,-24,0), which normalizes
            // to (0,-1,0).
            return (corners[1] - corners[0]).Cross(corners[3] - corners[0]).Normalize();
        }

        public float VerticalOfset1 { get; set; }
        public float VerticalOfset2 { get; set; }
        public float VerticalOfset3 { get; set; }
        public float VerticalOfset4 { get; set; }
        public float HorizontalOfset1 { get; set; }
        public float HorizontalOfset2 { get; set; }
        public float HorizontalOfset3 { get; set; }
        public float HorizontalOfset4 { get; set; }
        public Frame MainFrame1
        { get; set; }
        public Frame MainFrame2
        { get; set; }

      
        public float[] BraceMidOfsets
        {
            get;set;
        }
        public void updatemidofsets()
        {
        }

        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            return true;
        }


        public BracexSplitOption SplitOption
        {
            get;
            set;
        } = BracexSplitOption.KeepLowerFrames;

        /// <summary>
        /// Replaces any earlier SplitInfo. The two arrays from CreateAutoSplits become SplitFrames1
        /// and SplitFrames2, stored with the angle and the align frames.
        /// </summary>
        public void SetAutoSplit(double maxangle, Frame[] alingframes)
        {
            var splitframes = CreateAutoSplits(maxangle, alingframes);
            SplitInfo = new SplitInfo() { SplitFrames1 = splitframes[0], SplitFrames2 = splitframes[1] ,MaxSpliAngle=maxangle,SplitFrames=alingframes };
        }

        /// <summary>
        /// Both sides get the same count, and no align frames are kept in the new SplitInfo.
        /// </summary>
        public void SetAutoSplit( double maxangle)
        {
            int splitsayi = Calculatesplitcount(maxangle);
            var splitframes =this.CreateAutoSplits(maxangle, splitsayi, splitsayi);

            SplitInfo = new SplitInfo() { SplitFrames1 = splitframes[0], SplitFrames2 = splitframes[1],MaxSpliAngle=maxangle, 
                Arasipliscount1=splitsayi,Arasipliscount2=splitsayi };

        }

        /// <summary>
        /// SplitInfo and SectionSelector must be set before this runs, since both are read without
        /// null checks.
        /// </summary>
        protected virtual void Aling(Frame[] frames)
        {

            for (int i = 0; i < frames.Length; i++)
            {
                int kesimsayi = this.SplitInfo.Arasipliscount1;
                // The first half of the frames uses Arasipliscount1 and the rest uses
                // Arasipliscount2. With 4 frames the threshold is 1, so frames 0 and 1 take the
                // first count and frames 2 and 3 the second. With 3 frames the threshold is 0.5,
                // so only frame 0 takes the first count.
                if (i > frames.Length * 0.5f - 1)
                {
                    kesimsayi = this.SplitInfo.Arasipliscount2;
                }
                var frame = frames[i];
                var constraint = this.createframeaxisconstraint();
                constraint.Frame = frame;
                constraint.StructureGroup = this;
                // Tags start at 2 and rise with the frame's index.
                constraint.Tag = 2 + i;

                var constraint1 = new PlaneAlingVisibleConstraint();
                constraint1.Frame = frame;
                constraint1.IsVisible = true;
                for (int k = 0; k < kesimsayi; k++)
                {
                    var constraint2 = new PlaneAlingVisibleConstraint();
                    constraint2.Frame = frame;
                    constraint2.ParentStructureGroup = this.MidStructureGroup;
                    constraint2.IsVisible = this.IsVisibleMidFrame;
                }

            }


            AlingOther();

            SectionSelector.Frames1.AddRange(frames);
        }

    
    }
}
