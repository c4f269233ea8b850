/*
 * Wraps one channel, stored as the "mainsection" part, and builds its back-to-back pair as a
 * GeneralDoubleSection in BaseSection. CreateParts fixes the channel's position and resets
 * PlatePosition to 0. UpdateName and SetGussetPlateThickness both pick their text from
 * PlatePosition. CreateDetails hands the connect parts and gusset plate to the side-brace plate
 * detail.
 */
using CoreApi;
using SectionDesigner;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class FourChannel : SteelGroupSection
    {
        public FourChannel()
        {
        }

        /// <summary>
        /// Only stores the channel and gap; unlike the other double sections it does not call
        /// UpdateSection.
        /// </summary>
        public FourChannel(ChannelSection angel, float aramesafe) : this()
        {
            Channel = angel;
            AraMesafe = aramesafe;
        }

        public override int[] GetDominantSectionIndex() => new[] { 1 };

        public override GeometricSection GetDominantSection(int index)
        {
            switch (index)
            {
                case 1:
                    return Channel;

                default:
                    return null;
            }
        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            switch (index)
            {
                case 1:
                    Channel = (ChannelSection)section;
                    break;
            }
        }

        protected override void CreateParts()
        {
            // Channel must be set, or Name must find a catalogue channel, before the next line
            // reads it.
            Channel = (!(Channel is null)) ? Channel : ChannelSection.FindByName(Name);
            Channel.SectionName = "Back To Back";

            Channel.ModelingInformation.PositionType = TSectionPositionType.InWeb;
            // Resetting to 0 makes UpdateName pick "Channels Back To Back".
            PlatePosition = 0;
            // The double section is built once; later rebuilds keep the existing BaseSection and
            // its spacing.
            if (BaseSection is null) BaseSection = new GeneralDoubleSection(Channel, ChannelSpace.GenChannelKalınlık);
        }

        public override void SetGussetPlateThickness(float thickness)
        {
            if (PlatePosition == 0)
            {
                // The channel name is chosen from PlatePosition before the base class applies the
                // thickness.
                Channel.SectionName = "Saçaklı";
            }
            else
            {
                Channel.SectionName = "SaçaklıDışta";
            }
            base.SetGussetPlateThickness(thickness);
        }

        protected override void UpdateName()
        {
            int i;

            string[] ChannelName = { "Channels Back To Back", "Double Channel Outside to Outside Webs" };
            if (PlatePosition == 0)
            {
                i = 0;
            }
            else
            {
                i = 1;
            }
            // Every "CAM" is removed from the channel name. With PlatePosition 0 and SectionName
            // "Back To Back", the result is "Back To Back Channels Back To Back".
            Name = $"{Channel.SectionName.Replace("CAM", "")} {ChannelName[i]}";
        }


        public ChannelSection Channel
        {
            get { return GetGroupSectionPart("mainsection") as ChannelSection; }
            set { SetGroupSectionPart(value, "mainsection"); }
        }

        public float AraMesafe { get; set; }

        public float AraMesafeSide { get; set; }

        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            // The connect parts come from this group, and the gusset plate from GussetSteelPlate.
            GenaralConnectPart[] connectparts = GetGenaralConnectParts();
            return ZENTEZO.Structures.ConstantsAndEnums.GroupSectionSideConnection.GetSideBracePlateDetail(mainframe, frames, connectparts, mainframe.ParentStructure, this.GussetSteelPlate);
        }

    }
}
