using SectionDesigner;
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
    /// Two back-to-back channels with a gusset plate between them. One channel section drives both
    /// parts.
    /// </summary>
    public partial class SteelGroupSectionDoubleChannel : SteelGroupSection
    {
        
        public SteelGroupSectionDoubleChannel() : base()
        {
         
            GussetPlateThickness = 16;
            Channel = ChannelSectionStd.ChannelSectionD(8,ASectionProperty.SteelCode,true) as ChannelSection;
            AraMesafe = 10;
            Sections = new SE[1];
            Sections[0] = Channel;
            parts = new ME[2];

            UpdateSection();
        }
        public SteelGroupSectionDoubleChannel(ChannelSection angel, float aramesafe)
        {
            GussetPlateThickness = 16;
            Channel = angel;
            AraMesafe = aramesafe;
            UpdateSection();

        }
        public override int[] GetDominantSectionIndex()
        {
          return new int[]{0,1 };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            if (index == 0)
            {
                return Channel;
            }
            else
            {
                // The width here uses the flange thickness: W = 2*B + tf. For example, B = 10 and
                // tf = 11 give 31.
                return new RectangularSection( GussetPlateThickness,2*B+Channel.FlangeThickness);
            }
        
        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (index == 0)
            {
                 Channel= section as ChannelSection;
            }
            else
            {
                var deger = (GetDominantSection(1) as RectangularSection);
                deger.FromOtherSection(section as RectangularSection );
                GussetPlateThickness = deger.H;
                 // This inverts that width: B = (W - tf) / 2.
                 B=(deger.W- Channel.FlangeThickness)/2;
            }
        }
        protected override void CreateParts()
        {

         
            this.Sections = new SE[1] { this.Channel };
            parts = new ME[2];
            parts[0] = new ME(Channel, new Vector3(0, 0, 0));
            // 3.14159274f is pi as a float. The second channel is half-turned and lowered by B +
            // tf + gusset thickness, so the two face each other across the plate.
            parts[1] = new ME(Channel, new Vector3(0, AraMesafe, -(B+Channel.FlangeThickness + GussetPlateThickness)), new Vector3(0, 0, 3.14159274f));
            CreateGussetPlate();
            UpdateName();
        }
        public override void SetGussetPlateThickness(float thickness)
        {
            GussetPlateThickness = thickness;
            // The parts are rebuilt with the new thickness before the base method runs.
            CreateParts();
            base.SetGussetPlateThickness(thickness);

        }
        protected override void UpdateName()
        {
            Name = $"{Channel.Name.ToString().Replace("CH", "DBLCH")} t={GussetPlateThickness}mm";
        }
        public ChannelSection Channel { get; set; }
        /// <summary>
        /// An alias for the base B.
        /// </summary>
        public float AraMesafe { get => B; set => B = value; }
        public override DetailBase[] CreateDetails(Frame[] frames)
        {
            var detail0 = new Connections.CoverPlate();
            detail0.for_group_Initialiaze(frames);
            var detail1 = new BeamToBeamGroup();
            detail1.for_group_Initialiaze(frames);
            // The cover plate detail always comes first in the returned array, and the
            // beam-to-beam detail second.
            return new DetailBase[]{detail0,detail1 };
        }

        public override void AssingManuelSectionProperty()
        {
            base.AssingManuelSectionProperty();
            // The area increase is applied on top of whatever the base call has just set.
            SectionProperty.Ax += 5000; // 5000 mm2 ekstra ekledim
        }
    }
}
