/*
 * Builds a double-channel group, two channels back to back on either side of a gusset plate, and
 * keeps it editable. CreateParts lays the one channel section twice and names the group. The
 * dominant-section methods let the editor swap the channel and read or write the plate, whose
 * width converts to and from the inherited B. Each constructor sets the fields first and calls
 * UpdateSection last, which lays out the parts.
 */
using SectionDesigner;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Numerics;
using SectionDesigner.GroupSections;
using ZENTEZO.Structures.DataBases;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;
using SE = SectionDesigner.GeometricSection;
using SD = SectionDesigner;
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class SteelGroupSectionDoubleChannel : SteelGroupSection
    {
        
        public SteelGroupSectionDoubleChannel() : base()
        {
         
            GussetPlateThickness = 16;
            // The cast yields null if the standard lookup returns another section type, and
            // Sections[0] then holds that null too.
            Channel = ChannelSectionStd.ChannelSectionD(8,ASectionProperty.SteelCode,true) as ChannelSection;
            AraMesafe = 10;
            Sections = new SE[1];
            Sections[0] = Channel;
            // Two empty slots let CreateParts assign parts[0] and parts[1] by index.
            parts = new List<GroupSectionPart>(new ME[2]);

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
          // Index 0 is the channel and index 1 is the gusset plate.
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
                // The plate is 2B plus the channel's flange thickness wide. For B 10 and flange 8
                // it is 28 wide by the gusset thickness.
                return new RectangleSection((float)(2*B+Channel.FlangeThickness), GussetPlateThickness);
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
                var deger = section as RectangleSection;
                GussetPlateThickness = deger.H;
                 // Inverts that rule: a 28-wide plate with flange 8 gives B back as 10.
                 B=(float)(deger.B- Channel.FlangeThickness)/2;
            }
        }
        protected override void CreateParts()
        {

         
            this.Sections = new SE[1] { this.Channel };
            parts = new List<GroupSectionPart>(new ME[2]);
            // Back to back: the second channel is half-turned, and the backs of their webs stand
            // the gusset plate's thickness apart, the plate between them.
            parts[0] = new ME(Channel, new Vector3(GussetPlateThickness / 2, 0, 0));
            // This is π as a float, the same half turn as (float)Math.PI.
            parts[1] = new ME(Channel, new Vector3(-GussetPlateThickness / 2, 0, 0), new Vector3(0, 0, 3.14159274f));
            UpdateName();
        }
        public override void SetGussetPlateThickness(float thickness)
        {
            GussetPlateThickness = thickness;
            // The parts are laid out again with the new thickness and the values worked out anew.
            UpdateSection();
            base.SetGussetPlateThickness(thickness);

        }
        protected override void UpdateName()
        {
            // Every "CH" becomes "DBLCH", so a name like "CH80" gives "DBLCH80 t=16mm".
            Name = $"{Channel.SectionName?.Replace("CH", "DBLCH")} t={GussetPlateThickness}mm";
        }
        public ChannelSection Channel { get; set; }
        /// <summary>
        /// An alias for the inherited B, the value the plate width is built from.
        /// </summary>
        public float AraMesafe { get => B; set => B = value; }

        /// <summary>
        /// The gap between the channels' backs (the gusset plate), as the compound editor sets it:
        /// the parts are laid out again.
        /// </summary>
        public float Spacing { get => GussetPlateThickness; set => SetGussetPlateThickness(value); }

        public override DetailBase[] CreateDetails(Frame[] frames)
        {
            // A cover plate detail comes first, then a beam-to-beam detail. Each is initialised
            // with the same frames and returned in that order.
            var detail0 = new Connections.CoverPlate();
            detail0.for_group_Initialiaze(frames);
            var detail1 = new BeamToBeamGroup();
            detail1.for_group_Initialiaze(frames);
            return new DetailBase[]{detail0,detail1 };
        }
    }
}
