using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Numerics;
using SectionDesigner.GroupSections;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Two angles back to back, the backs of their upright legs AraMesafe apart (the gusset plate
    /// between them).
    /// </summary>
    public partial class SteelGroupSectionDoubleAngels : SteelGroupSection
    {
        public SteelGroupSectionDoubleAngels()
        {
            // This placeholder name is overwritten once the angle is known.
            Name = $"DKSEC{1}-{2}";
            var Angel = new AnglesSection();
            this.Angel = Angel;
            Name = $"DKSEC{Angel.SectionName}";
            CreateParts();
        }

        public SteelGroupSectionDoubleAngels(AnglesSection angel,float aramesafe)
        {
            Name = $"DKSEC{1}-{2}";
            this.Angel = angel;

            // AraMesafe must be set before CreateParts, which uses it as the gap.
            AraMesafe = aramesafe;
            UpdateSection();
        }


        protected override void UpdateName()
        {
            Name = $"DKSEC{Angel.SectionName}";
        }


        // this is a dominant system not manual system
        // store with the id
        public override int[] GetDominantSectionIndex()
        {
            return new int[1] { 0 };
        }


        public override SectionDesigner.GeometricSection GetDominantSection(int index)
        {
            switch (index)
            {
                case 0:

                    return Angel;


                default:
                    return new AnglesSection();
            }
            
            
        }

        public override void SetDominantSection(SectionDesigner.GeometricSection section,int index)
        {
            switch (index)
            {
                case 0:
                    Angel = (AnglesSection)section;
                    UpdateSection();
                    break;
            }
        }


        public float AraMesafe { get; set; }

        /// <summary>
        /// The gap as the compound editor sets it: the parts are laid out again.
        /// </summary>
        public float Spacing { get => AraMesafe; set { AraMesafe = value; UpdateSection(); } }



        protected override void CreateParts()
        {
            // create two angles: the second mirrored, their upright legs back to back
            parts = new List<GroupSectionPart>(new ME[2]);
            parts[0] = new ME(Angel, new Vector3(AraMesafe / 2, 0, 0));
            parts[1] = new ME(Angel, new Vector3(-AraMesafe / 2, 0, 0), new Vector3(0, (float)Math.PI, 0));
            UpdateName();
        }

        /// <summary>
        /// The gusset plate fills the gap between the angles.
        /// </summary>
        public override void SetGussetPlateThickness(float thickness)
        {
            AraMesafe = thickness;
            UpdateSection();
        }

        public AnglesSection Angel { get; set; } = default;

        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return new DetailBase[0] { };
        }
    }
}
