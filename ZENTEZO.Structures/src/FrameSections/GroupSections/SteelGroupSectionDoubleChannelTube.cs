using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Numerics;
using SectionDesigner;
using SectionDesigner.GroupSections;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;
using SE = SectionDesigner.GeometricSection;
using SD = SectionDesigner;
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Two channels with a rectangular tube on top. Sections[1] is the tube object, and index 1
    /// edits go into it.
    /// </summary>
    public partial class SteelGroupSectionDoubleChannelTube : SteelGroupSection
    {
        public SteelGroupSectionDoubleChannelTube() : base()
        {

            Channel = ChannelSectionStd.ChannelSectionD(8, ASectionProperty.SteelCode, true) as ChannelSection;
            AraMesafe = 10;
            Sections = new SE[2];
            Sections[0] = Channel;
            Sections[1] = RectangularSectionStd.RectangularSectionD(10, ASectionProperty.SteelCode); 
            DetailSetting = new GroupBattenSetting();
            parts = new List<GroupSectionPart>(new ME[3]);

            UpdateSection();
        }
        public SteelGroupSectionDoubleChannelTube(ChannelSection angel, float aramesafe)
        {
            Sections = new SE[2] { angel, RectangularSectionStd.RectangularSectionD(10, ASectionProperty.SteelCode) };
            Channel = angel;
            AraMesafe = aramesafe;
            UpdateSection();

        }
        protected override void CreateParts()
        {


            // The existing tube object is kept at index 1, so edits made through
            // SetDominantSection survive.
            var tube = (RectanglePipeSection)Sections[1];
            this.Sections = new SE[2] { this.Channel, tube };
            parts = new List<GroupSectionPart>(new ME[3]);
            // The channels back to back, the backs of their webs AraMesafe apart; the tube is
            // centred between them and sits on their top flanges.
            parts[0] = new ME(Channel, new Vector3(AraMesafe / 2, 0, 0));
            parts[1] = new ME(Channel, new Vector3(-AraMesafe / 2, 0, 0), new Vector3(0, 0, (float)Math.PI));
            parts[2] = new ME(tube, new Vector3(0, Channel.h / 2 + tube.H / 2, 0));
            UpdateName();
        }


        public ChannelSection Channel { get; set; }
        public float AraMesafe { get; set; }

        /// <summary>
        /// The gap between the channels' backs, as the compound editor sets it: the parts are laid
        /// out again.
        /// </summary>
        public float SpaceX { get => AraMesafe; set { AraMesafe = value; UpdateSection(); } }
        public  GroupBattenSetting DetailSetting { get; set; }
        public override DetailBase[] CreateDetails(Frame[] frames)
        {
            var detail0 = new GroupFrameBattens();
            detail0.CreateDetail(frames[0], frames[1]);
    
            return new DetailBase[] {detail0};
        }

        public override int[] GetDominantSectionIndex()
        {
            return new int[] { 0, 1 };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            if (index == 0)
            {
                return Channel;
            }
            else
            {
                var h = Sections[1] as RectanglePipeSection;
                // A fresh section is returned, so the editor can change it without touching the
                // tube until SetDominantSection puts it back.
                return (RectanglePipeSection)h.CreateCopy();
            }

        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (index == 0)
            {
                Channel = section as ChannelSection;
            }
            else
            {
                Sections[1] = section as RectanglePipeSection;
            }
        }
    }
}
