using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Alings;
using System.Collections.Generic;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.Rods;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.StructureGroups.Truses;


namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public partial class SpacePurlin : PurlinGirtBase
    {
        bool iscreatesheeting = true;
        /// <summary>
        /// Top chord frames of the space truss.
        /// </summary>
        private List<Frame> topframes;
        protected SectionSelector bottomframesectionselector;
        protected SectionSelector bottomdiagonalsectionselector;
        protected SectionSelector topdiagonalsectionselector;
        /// <summary>
        /// Selector for the top vertical members, named Dikme here.
        /// </summary>
        protected SectionSelector topdikmesectionselector;

        protected float bottomdistance;
        protected float bottomframeofset;
        protected float innerarraystartendofset;
        protected float innerarraymidofset;
        protected float topmainframewidth;
        protected float topdiagonalmiddistance;
        protected float bottomdiagonalmiddistance;
        /// <summary>
        /// Split settings for the inner frame array.
        /// </summary>
        protected SplitInfo innersplitinfo;
        protected static string FrameKey = "Frames";
        protected static string SheetingKey = "Sheeting";
        internal bool autosnaptruspoint = true;
 
        public SpacePurlin()
        {

        }
        internal override void CreateSampleElement()
        {
        }
        public SpacePurlin(params Frame[] beams)
        {
            CreatePurlin(beams);
        }
        protected internal override void CreateChanges()
        {

        }
        public void CreatePurlin(params Frame[] beams)
        {
            // Only exactly two beams are accepted; anything else returns without building.
            if (beams.Length != 2)
                return;
            // Corners use the same order as Purlin: min of first, max of second, min of second,
            // max of first.
            CreatePurlin(beams[0].GetMinPoint(), beams[1].GetMaxPoint(),
                            beams[1].GetMinPoint(), beams[0].GetMaxPoint());
        }

   
        public override Frame[] GetGroupFrames()
        {
            return null;
        }
        private void UpdateGroupFrames()
        {
           
        }
    
        /// <summary>
        /// Returns the zero vector; do not normalise it.
        /// </summary>
        public override Vector3d GetPlaneDirection()
        {
           return default;
        }
        /// <summary>
        /// Always gives null for both the truss and the out frame.
        /// </summary>
        private Truss FindTruss(out Frame frame)
        {
            frame = null;
            return null;
        }
        /// <summary>
        /// Align types are filled only when none exist yet, so a reloaded group keeps its own.
        /// </summary>
        public void CreatePurlin(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            if (this.STPointAlingType == null)
            {
                // Start, centre and end align types share one source (p3, p1, p2) and begin
                // identical.
                this.STPointAlingType = AlignSerializationHelper.GetObjectFromPoints<PointAlignType>(p3, p1, p2);
                this.CTPointAlingType = AlignSerializationHelper.GetObjectFromPoints<PointAlignType>(p3, p1, p2);
                this.EdPointAlingType = AlignSerializationHelper.GetObjectFromPoints<PointAlignType>(p3, p1, p2);
            }

            // The corners are passed as (p3, p1, p2, p4), the same order used for the align types.
            CreateFrameGroupBase(p3, p1, p2, p4);
        }
        protected override void CreateFrameGroupBase(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            
        }
        protected override void UpdateStructureGroupsInner()
        {
            
        }

        private void SetCreateSheeting(bool value)
        {
        }


        /// <summary>
        /// Always reads true; the setter does nothing.
        /// </summary>
        public bool IsCreateSheeting
        {
            get
            {
                return true;
            }

            set
            {
              
            }
          
        }

        /// <summary>
        /// Always reads true whatever is assigned.
        /// </summary>
        public bool AutoSnapTrussPoints
        {
            get
            {
                return true;
            }

            set
            {

            }
       
        }


        private void CreateTopFrames()
        {
        }

        private void CreateBottomFrames()
        {
        }

        private void CreateDiagonalFrames()
        {
        }

        protected void CreateElements()
        {
        }
        /// <summary>
        /// Always returns null, so callers must allow for no elements.
        /// </summary>
        private StructureElement[] CreateTrussElements(Vector3d start, Vector3d end, int count, int index, Vector3d topDirection,Vector3d bottomDirection)
        {
            return null;
        }


        /// <summary>
        /// The four section selector properties all return null and ignore assignment.
        /// </summary>
        public SectionSelector BottomFrameSectionSelector
        {
            get
            {
                return null;
            }

            set
            {
             
            }
        }
        public SectionSelector BottomDiagonalSectionSelector
        {
            get
            {

                return null;
            }

            set
            {
               
            }
        }
        public SectionSelector TopDiagonalSectionSelector
        {
            get

            {

                return null;
            }

            set
            {

            }
        }
        public SectionSelector TopDikmeSectionSelector
        {
            get
            {
                return null;
            }

            set
            {
             
            }
        }
        /// <summary>
        /// The distance and offset properties from here down always read 0 and drop set values.
        /// </summary>
        public float BottomDistance
        {
            get
            {
                return 0;
            }

            set
            {
             
            }
        }
        public float BottomFrameOfset
        {
            get
            {
                return 0;
            }

            set
            {
               
            }
        }
        public float InnerArrayStartEndOfset
        {
            get

            {

                return 0;
            }

            set
            {
              
            }
        }
        /// <summary>
        /// The name uses a dotless ı, so callers must spell it exactly this way.
        /// </summary>
        public float InnerArrayMıdOfset
        {
            get
            {
                return 0;
            }

            set
            {
             
            }
        }
        public float TopMainFrameWidth
        {
            get
            {
                return 0;
            }

            set
            {
              
            }
        }
        public float TopDiagonalMidDistance
        {
            get
            {

                return 0;
            }

            set
            {
             
            }
        }
        public float BottomDiagonalMidDistance
        {
            get

            {

                return 0;
            }

            set
            {
            
            }
        }
        /// <summary>
        /// Always null; callers must handle missing split info.
        /// </summary>
        public SplitInfo InnerSplitInfo
        {
            get
            {

                return null;
            }

            set
            {
            
            }
        }

        /// <summary>
        /// Returns null rather than an empty array; check before indexing.
        /// </summary>
        public Frame[][] GetInnerSpacePurlinTruss()
        {
            return null;
        }


        private void ApplySection(SectionSelector selector, bool isFrozen,  params Frame [] frames)
        {
        }
        private void CreateAlignedFrame(SectionSelector selector, bool isFrozen,  FrameAlinger alinger ,params Vector3d[] points)
        {
          
        }
    }
  

  
}
