/*
 * Builds a four-channel steel group around a gusset plate and keeps it editable. CreateParts
 * places the one channel section four times: a back-to-back pair on either side of the plate, and
 * a second pair turned across it. The dominant-section methods let the editor swap the channel and
 * read or write the plate, whose width converts to and from the inherited B (also exposed as
 * AraMesafe). Changes take effect when UpdateSection lays the parts out again.
 */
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
    public partial class FourChannel : SteelGroupSection
    {
        public FourChannel() : base()
        {
         
            GussetPlateThickness = 16;
           
            Sections = new SE[1];
            // Channel and Sections[0] hold the same object. The cast gives null if the standard
            // lookup returns another section type.
            Sections[0] = Channel = ChannelSectionStd.ChannelSectionD(8,ASectionProperty.SteelCode,true) as ChannelSection;
            AraMesafeSide = 10;
            // Four empty slots let CreateParts assign parts[0] to parts[3] by index. An empty list
            // would throw on those assignments.
            parts = new List<GroupSectionPart>(new ME[4]);

            UpdateSection();
        }
        public FourChannel(ChannelSection angel, float aramesafe)
        {
            GussetPlateThickness = 16;
            Channel = angel;
            AraMesafeSide = aramesafe;
            UpdateSection();

        }
        public override int[] GetDominantSectionIndex()
        {
          return new int[]{0,1 ,2 };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            if (index == 0)
            {
                return Channel;
            }
            else
            {
                // Every index other than 0 gets the gusset plate, 2B + web thickness wide and the
                // gusset thickness high. For B 10 and web 6 the plate is 26 by 16.
                return new RectangleSection((float)(2*B+Channel.WebThickness), GussetPlateThickness);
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
                 // Inverts the width rule of GetDominantSection: a 26-wide plate with web 6 gives
                 // B back as 10.
                 B=(float)(deger.B-Channel.WebThickness)/2;
            }
        }
        protected override void CreateParts()
        {

         
            this.Sections = new SE[1] { this.Channel };
            parts = new List<GroupSectionPart>(new ME[4]);
            // The first pair back to back, the backs of their webs the gusset plate's thickness
            // apart; the second pair is the first turned a quarter turn about the centre, its
            // backs AraMesafeSide clear of the first pair's flanges.
            var side = (float)(Channel.h / 2 + AraMesafeSide);
            parts[0] = new ME(Channel, new Vector3(GussetPlateThickness / 2, 0, 0));
            parts[1] = new ME(Channel, new Vector3(-GussetPlateThickness / 2, 0, 0), new Vector3(0, 0, (float)Math.PI));
            // For a channel 80 high and AraMesafeSide 10, side is 50. Parts 2 and 3 then sit at y
            // = ±50 with opposite quarter turns.
            parts[2] = new ME(Channel, new Vector3(0, side, 0), new Vector3(0, 0, -(float)Math.PI / 2));
            parts[3] = new ME(Channel, new Vector3(0, -side, 0), new Vector3(0, 0, (float)Math.PI / 2));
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
            // Every "CH" in the channel's name becomes "FOUR-CH". A null name leaves only the
            // thickness text, such as " t=16mm".
            Name = $"{Channel.SectionName?.Replace("CH", "FOUR-CH")} t={GussetPlateThickness}mm";
        }
        public ChannelSection Channel { get; set; }
        public float AraMesafe { get =>B ; set => B= value; }
        public float AraMesafeSide { get; set; }

        public override DetailBase[] CreateDetails(Frame[] frames)
        {
            var arayeri = AraMesafe;
            // B is 70 only while the detail initialises and is restored afterwards, unless that
            // call throws first.
            AraMesafe = 70;
            var detail2 = new BeamToBeamGroup();
            detail2.for_group_Initialiaze(frames);
            AraMesafe = arayeri;
            return new DetailBase[]{
                detail2};
        }
    }
}
