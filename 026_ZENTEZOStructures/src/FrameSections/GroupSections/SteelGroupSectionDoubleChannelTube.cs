using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Security.Cryptography.X509Certificates;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;
using SE = ZENTEZO.Structures.FrameSections.SingleSections.SteelSingleSection;
using SD = SectionDesigner;
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Two channels with a rectangular tube on top. Sections[1] is the tube object, and index 1
    /// edits go into it.
    /// </summary>
    public class SteelGroupSectionDoubleChannelTube : SteelGroupSection
    {
        public SteelGroupSectionDoubleChannelTube() : base()
        {

            Channel = ChannelSectionStd.ChannelSectionD(8, ASectionProperty.SteelCode, true) as ChannelSection;
            AraMesafe = 10;
            Sections = new SE[2];
            Sections[0] = Channel;
            Sections[1] = RectangularSectionStd.RectangularSectionD(10, ASectionProperty.SteelCode); 
            DetailSetting = new GroupBattenSetting();
            // This class's AraMesafe hides the base one. The line above sets the local value (10),
            // and this line sets the base value (150).
            base.AraMesafe = 150;
            parts = new ME[3];

            UpdateSection();
        }
        public SteelGroupSectionDoubleChannelTube(ChannelSection angel, float aramesafe)
        {
            Channel = angel;
            AraMesafe = aramesafe;
            UpdateSection();

        }
        protected override void CreateParts()
        {


            // The existing tube object is kept at index 1, so edits made through
            // SetDominantSection survive. The cast throws if Sections[1] is not a
            // RectangularSection.
            this.Sections = new SE[2] { this.Channel,(RectangularSection)Sections[1] };
            var b = ((RectangularSection)Sections[1]).B;
            var ht= ((RectangularSection)Sections[1]).H;
            parts = new ME[3];
            parts[0] = new ME(Channel, new Vector3(0, 0, 0));
            // The X shift is -(B + tf) + (b + ht) / 4. For example, B = 10, tf = 11 and b = ht =
            // 100 give 29.
            parts[1] = new ME(Channel, new Vector3(-B-Channel.FlangeThickness+(b+ht)/4, AraMesafe, -(B + Channel.FlangeThickness + GussetPlateThickness)), new Vector3(0, 0, (float)Math.PI ));
            // The tube is centred across AraMesafe and raised by half the channel height plus half
            // its own height, so it sits on the channels.
            parts[2] = new ME(Sections[1] as RectangularSection, new Vector3(0, AraMesafe/2, Channel.Height/2+ht/2));
            UpdateName();
        }


        public ChannelSection Channel { get; set; }
        public float AraMesafe { get; set; }
        public  GroupBattenSetting DetailSetting { get; set; }
        public override DetailBase[] CreateDetails(Frame[] frames)
        {
            var detail0 = new Connections.GropBattenBetween2Section();
            detail0.for_group_Initialiaze(frames);
    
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
                var h = Sections[1] as RectangularSection;
                // A fresh section is returned, so the editor can change it without touching the
                // tube until SetDominantSection copies it back.
                return new RectangularSection(h.H, h.B);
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
                var deger = (GetDominantSection(1) as RectangularSection);
                deger.FromOtherSection(section as RectangularSection);
                var section_obj = Sections[1] as RectangularSection;
                // The result is copied into the existing tube object rather than replacing it in
                // Sections.
                section_obj.FromOtherSection(deger);
            }
        }
    }
}
