/*
 * Models a wide flange with a channel hung beneath it, where the channel's web depth is tied to
 * the wide flange's height. Both constructors name the group CWF plus the two section names and
 * call UpdateSection. Its CreateParts lists the wide flange as part 0 and the channel as part 1
 * marked LeftBottom, so LayParts centres the channel under the wide flange. SetDominantSection
 * swaps in a new wide flange or channel. In either case it regenerates the channel from the
 * current sizes and sets both parts' base lines itself.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class SectionChannelWideFlange:SteelGroupSection
    {

        public SectionChannelWideFlange()
        {
            var WideFlange = new WideFlangeSection();
            var Channel = new ChannelSection();
            this.Channel = Channel;
            this.WideFlange = WideFlange;
            Name = $"CWF{WideFlange.Name}x{Channel.Name}";
            UpdateSection();
        }

        public SectionChannelWideFlange(WideFlangeSection wideflange, ChannelSection channel)
        {

            this.Channel = channel;
            this.WideFlange = wideflange;
            Name = $"CWF{wideflange.Name}x{channel.Name}";
            UpdateSection();

        }

        /// <summary>
        /// Clearing first means repeated UpdateSection calls rebuild the two parts instead of
        /// appending more.
        /// </summary>
        protected override void CreateParts()
        {
            parts.Clear();
            var partname = $"{nameof(WideFlange)}";
            // create main part
            var part = CreatePart(partname, WideFlange.GeometricSection);
            parts.Add(part);


            partname = $"{nameof(Channel)}";
            // create main part
            part = CreatePart(partname, Channel.GeometricSection);
            var buindupsectionparameter = GetBuildUpParameter(part);
            // LeftBottom makes LayParts hang the channel under the wide flange, with their middles
            // in line.
            buindupsectionparameter.LeftBottom = true;

            parts.Add(part);
        }

        public WideFlangeSection WideFlange { get; set; }
        public ChannelSection Channel { get; set; }

        /// <summary>
        /// SetDominantSection subtracts this gap from the wide flange's height to get the channel's
        /// web depth. With the default 20, a wide flange 300 high gives a 280 web.
        /// </summary>
        public float AraMesafe { get; set; } = 20;

        /// <summary>
        /// These two indexes are the editable sections, which GetDominantSection and
        /// SetDominantSection map through ChannelWideFlangeProp.
        /// </summary>
        public override int[] GetDominantSectionIndex()
        {
            return new int[2] { 0, 1 };
        }

        public override SectionDesigner.GeometricSection GetDominantSection(int index)
        {
           
            switch (index)
            {
                case (int)ChannelWideFlangeProp.Wideflange:
                    return WideFlange.GeometricSection;

                case (int)ChannelWideFlangeProp.Channel:
                    return Channel.GeometricSection;
            }
            // Any index other than the wide flange or channel returns default.
            return default;

        }

        public override void SetDominantSection(SectionDesigner.GeometricSection section, int index)
        {
            switch (index)
            {
                case (int)ChannelWideFlangeProp.Wideflange:
                    WideFlange.UpdateGeometricSection(section);

                    parts[(int)ChannelWideFlangeProp.Wideflange].GeometricSection = (SectionDesigner.GeometricSection)section.CreateCopy();
                    // The base line sits on the section's right edge at its vertical middle.
                    // LayParts skips any part that has a base line.
                    parts[(int)ChannelWideFlangeProp.Wideflange].BaseLine = new LineGeometry(section.MaxX, (section.MaxY + section.MinY) * 0.5f, 0);

                    // ChangeBaseSection re-lays the parts and recomputes the group outline. It
                    // runs here, before the channel below is regenerated.
                    ChangeBaseSection();
                    UpdateName();

                    // update channel width
                    var tw = WideFlange.Height - AraMesafe;
                    var bf = Channel.FlangeWidth;
                    // Worked example: a channel 6 thick with 10 thick flanges adds 0.8 × 6 = 4.8,
                    // so the flange value passed is 14.8. The flange width and roll radius are
                    // kept from the current channel.
                    var bfy = 0.8f * Channel.Thickness;
                    var tf = Channel.FlangeThickness + bfy;
                    
                    var gsec = GeometricSectionGenerator.CreateChannel(tf, tw, bf, Channel.Thickness, (float)Channel.RollRadius, (float)Channel.RollRadius).GeometricSection;
                    // this will update the geometric section of channel
                    // update channel width from mainpart
                    Channel.UpdateGeometricSection(gsec);


                    // The channel part gets a base line at the section's horizontal centre and top
                    // edge, with the channel's vertical middle as its third value. From then on
                    // LayParts no longer moves it.
                    parts[(int)ChannelWideFlangeProp.Channel].GeometricSection = gsec;
                    parts[(int)ChannelWideFlangeProp.Channel].BaseLine = new LineGeometry(section.CenterX, section.MaxY, ((gsec.MaxY + gsec.MinY) * 0.5f));
                    break;

                case (int)ChannelWideFlangeProp.Channel:
                    Channel.UpdateGeometricSection(section);
                    // This is read before the wide flange's base line is reset to the origin
                    // below. The channel's base line takes its start and adds the new channel's
                    // vertical middle to the third value.
                    var channelbaseline = parts[(int)ChannelWideFlangeProp.Wideflange].BaseLine;
                    parts[(int)ChannelWideFlangeProp.Channel].BaseLine = new LineGeometry(channelbaseline.Start.X, channelbaseline.Start.Y, channelbaseline.Start.Z + ((section.MaxY + section.MinY) * 0.5f));
                    // this will update the geometric section of channel
                    // update channel width from channel

                    var tw_ = WideFlange.Height - AraMesafe;
                    // The channel is regenerated by the same rule as in the wide flange case. A
                    // chosen channel keeps its flange width, thicknesses and radii, but its web
                    // depth still follows the wide flange's height less AraMesafe.
                    var bf_ = Channel.FlangeWidth;
                    var bfy_ = 0.8f * Channel.Thickness;
                    var tf_ = Channel.FlangeThickness + bfy_;

                    var gsec_ = GeometricSectionGenerator.CreateChannel(tf_, tw_, bf_, Channel.Thickness, (float)Channel.RollRadius, (float)Channel.RollRadius).GeometricSection;
                    Channel.UpdateGeometricSection(gsec_);
                    parts[(int)ChannelWideFlangeProp.Channel].GeometricSection = gsec_;
                    parts[(int)ChannelWideFlangeProp.Wideflange].BaseLine = new LineGeometry(0,0,0);




                    UpdateName();
                    break;

                default:
                    // Any other index throws here, whereas GetDominantSection returns default.
                    throw new Exception("Unknown section type");
            }
        }
    }
}
