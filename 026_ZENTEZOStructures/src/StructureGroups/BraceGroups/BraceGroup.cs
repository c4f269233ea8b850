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
               
        }


        protected virtual void SetDefaults()
        {

        }


        public BraceGroup( Vector3d p1,  Vector3d p2,Vector3d p3,Vector3d p4)
        {
        }
        public BraceShapeType BraceShapeType
        { get;
            set;
        }

         
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BraceGroup(Frame frame1, Frame frame2)
            
        {
           
        }

        public BraceGroup(Frame frame1, Frame frame2, Frame[] splitalingframes)
        {
           
        }
        public void CreateBrace( Vector3d p1,  Vector3d p2, Vector3d p3, Vector3d p4)
        {
        }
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
        public void CreateBrace(Frame frame1, Frame frame2)
        {
        }



        public  bool OnlyTension { get; set; }
      
       
        
        protected void SetOnlyTensionLump()
        {
           
        }


       
       
        
        public override StructureGroup CreateCopyProperties()
        {
            return null;
        }

        public override StructureGroup CreateCopy(CopyData data)
        {
            return null;
        }


        public override void Move(CopyData data)
        {
        }
        public override   MoveInfo MoveInfo
        {
            get { return null; }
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

        protected override void UpdateStructureGroupsInner()
        {
        }

        public SplitInfo SplitInfo { get; set; }
     
        public SteelBeam[] Frames
        {
            get
            {
                // Every frame in the group must be a SteelBeam, or the Cast throws when it is
                // read.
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
        /// <summary>
        /// These are the diagonal frames that are not also found among the Dikmeler. Contains
        /// compares whole references, so each diagonal costs a linear search.
        /// </summary>
        public SteelBeam[] FramesEceptdikme
        {
            get
            {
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
        /// The default is true, so the bottom point comes first unless this is changed.
        /// </summary>
        public bool IsMakeBottomPointFirst { get; set; } = true;

        private void createparts()
        {
            
        }

        protected virtual void AlingOther()
        { }


        private FrameAlinger createframeaxisconstraint(Vector3d[] userpoints=null)
        {
            return null;
        }

        public float PlateThickness
        {
            get;
            // The default plate thickness is 0.15.
            set;
        } = 0.15f;

        protected bool IsConnectedFrames()
        {
            return true;
        }
        
        public bool IsChangeDirection { get; set; }

        public Vector3d GetPlaneDirection()
        {
            return default(Vector3d);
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

        public void SetAutoSplit(double maxangle, Frame[] alingframes)
        {
            var splitframes = CreateAutoSplits(maxangle, alingframes);
            // The method reads index 0 and 1 of the returned array; the split frames for the two
            // halves are kept apart.
            SplitInfo = new SplitInfo() { SplitFrames1 = splitframes[0], SplitFrames2 = splitframes[1] ,MaxSpliAngle=maxangle,SplitFrames=alingframes };
        }

        public void SetAutoSplit( double maxangle)
        {
            int splitsayi = Calculatesplitcount(maxangle);
            var splitframes =this.CreateAutoSplits(maxangle, splitsayi, splitsayi);

            SplitInfo = new SplitInfo() { SplitFrames1 = splitframes[0], SplitFrames2 = splitframes[1],MaxSpliAngle=maxangle, 
                Arasipliscount1=splitsayi,Arasipliscount2=splitsayi };

        }

        /// <summary>
        /// Frames in the first half use Arasipliscount1 and the rest use Arasipliscount2. With 4
        /// frames the bound is 1, so indices 0 and 1 take the first count and 2 and 3 take the
        /// second.
        /// </summary>
        protected virtual void Aling(Frame[] frames)
        {

            for (int i = 0; i < frames.Length; i++)
            {
                int kesimsayi = this.SplitInfo.Arasipliscount1;
                // The bound is a float, so for an odd count the middle frame goes with the second
                // half. With 5 frames the bound is 1.5, so index 2 takes Arasipliscount2.
                if (i > frames.Length * 0.5f - 1)
                {
                    kesimsayi = this.SplitInfo.Arasipliscount2;
                }
                var frame = frames[i];
                var constraint = this.createframeaxisconstraint();
                constraint.Frame = frame;
                constraint.StructureGroup = this;
                // Tags start at 2 so that each frame's axis constraint keeps its own index, offset
                // by the frame's place in the array.
                constraint.Tag = 2 + i;

                var constraint1 = new PlaneAlingVisibleConstraint();
                constraint1.Frame = frame;
                constraint1.IsVisible = true;
                // One visible plane constraint is made for each cut in that half. A count of zero
                // adds none, and the frame keeps only its own plane constraint.
                for (int k = 0; k < kesimsayi; k++)
                {
                    var constraint2 = new PlaneAlingVisibleConstraint();
                    constraint2.Frame = frame;
                    constraint2.ParentStructureGroup = this.MidStructureGroup;
                    constraint2.IsVisible = this.IsVisibleMidFrame;
                }

            }


            // AlingOther runs after every frame has its constraints and before the frames are
            // handed to the section selector.
            AlingOther();

            // SectionSelector must be set before Aling runs. A null selector throws here after all
            // the constraints have been made.
            SectionSelector.Frames1.AddRange(frames);
        }

    
    }
}
