using System;
using ZENTEZO.Structures.FrameSections.SingleSections;

// Members of SectionChannelWideFlange written against an API no part holds (a section generator
// making a channel from a wide flange's height, the channel's roll radius, sizes taken between
// an I and a channel by UpdateGeometricSection): the channel branch would turn the wide flange
// into the generated channel; left out of the build (ZENTEZO.Structures.csproj); moved here
// unchanged from SectionChannelWideFlange.cs.
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class SectionChannelWideFlange
    {
        public override void SetDominantSection(SectionDesigner.GeometricSection section, int index)
        {
            switch (index)
            {
                case (int)ChannelWideFlangeProp.Wideflange:
                    WideFlange.UpdateGeometricSection(section);

                    parts[(int)ChannelWideFlangeProp.Wideflange].GeometricSection = (SectionDesigner.GeometricSection)section.CreateCopy();
                    // The wide flange base line sits at its max X and mid-height. For example,
                    // MinY 0 and MaxY 300 put it at Y 150.
                    parts[(int)ChannelWideFlangeProp.Wideflange].BaseLine = new LineGeometry(section.MaxX, (section.MaxY + section.MinY) * 0.5f, 0);

                    // The base section and the name are refreshed before the channel is rebuilt,
                    // so they reflect the new wide flange.
                    ChangeBaseSection();
                    UpdateName();

                    // update channel width
                    var tw = WideFlange.Height - AraMesafe;
                    var bf = Channel.FlangeWidth;
                    // The flange value passed on includes 0.8 × the channel web thickness. For
                    // example, FlangeThickness 12 and Thickness 10 give 12 + 8 = 20.
                    var bfy = 0.8f * Channel.Thickness;
                    var tf = Channel.FlangeThickness + bfy;
                    
                    var gsec = GeometricSectionGenerator.CreateChannel(tf, tw, bf, Channel.Thickness, (float)Channel.RollRadius, (float)Channel.RollRadius).GeometricSection;
                    // this will update the geometric section of channel
                    // update channel width from mainpart
                    Channel.UpdateGeometricSection(gsec);


                    parts[(int)ChannelWideFlangeProp.Channel].GeometricSection = gsec;
                    // The channel part is placed at the wide flange's centre X and top Y, with Z
                    // at the mid-height of the regenerated channel.
                    parts[(int)ChannelWideFlangeProp.Channel].BaseLine = new LineGeometry(section.CenterX, section.MaxY, ((gsec.MaxY + gsec.MinY) * 0.5f));
                    break;

                case (int)ChannelWideFlangeProp.Channel:
                    Channel.UpdateGeometricSection(section);
                    var channelbaseline = parts[(int)ChannelWideFlangeProp.Wideflange].BaseLine;
                    // The new channel base line starts from the wide flange base line start. Z is
                    // then offset by half of (MaxY + MinY) of the new section.
                    parts[(int)ChannelWideFlangeProp.Channel].BaseLine = new LineGeometry(channelbaseline.Start.X, channelbaseline.Start.Y, channelbaseline.Start.Z + ((section.MaxY + section.MinY) * 0.5f));
                    // this will update the geometric section of channel
                    // update channel width from channel

                    var tw_ = WideFlange.Height - AraMesafe;
                    var bf_ = Channel.FlangeWidth;
                    var bfy_ = 0.8f * Channel.Thickness;
                    var tf_ = Channel.FlangeThickness + bfy_;

                    var gsec_ = GeometricSectionGenerator.CreateChannel(tf_, tw_, bf_, Channel.Thickness, (float)Channel.RollRadius, (float)Channel.RollRadius).GeometricSection;
                    WideFlange.UpdateGeometricSection(gsec_);
                    parts[(int)ChannelWideFlangeProp.Wideflange].GeometricSection = gsec_;
                    parts[(int)ChannelWideFlangeProp.Wideflange].BaseLine = new LineGeometry(0,0,0);




                    UpdateName();
                    break;

                default:
                    // Only the wide flange and channel indices are accepted. Anything else throws.
                    throw new Exception("Unknown section type");
            }
        }
    }
}
