/*
 * Models a wide flange with a channel beside it, where the channel's part is derived from the wide
 * flange through CreateBaseLine and ChannelTransform. The constructors name the group DCWF plus
 * the two section names and call CreateParts directly. CreateParts adds part 0 from the wide
 * flange as given and part 1 from a section derived for a thickness of AraMesafe plus the
 * channel's height. It also records the Channel under the part's name. SetDominantSection keeps
 * the parts in step: a new wide flange regenerates the mirrored channel part, and a new channel
 * rebuilt from its name regenerates the wide flange.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class SectionDoubleChannelWideFlange:SteelGroupSection
    {

        public SectionDoubleChannelWideFlange()
        {
            var WideFlange = new WideFlangeSection();
            var Channel = new ChannelSection();
            this.Channel = Channel;
            this.WideFlange = WideFlange;
            Name = $"DCWF{WideFlange.Name}x{Channel.Name}";
            CreateParts();
        }

        public SectionDoubleChannelWideFlange(WideFlangeSection wideflange, ChannelSection channel)
        {

            // CreateParts sets AngleZ and replaces the channel's section, so the group holds a
            // clone here instead of the caller's channel.
            this.Channel = (ChannelSection)channel.Clone();
            this.WideFlange = wideflange;
            Name = $"DCWF{wideflange.Name}x{channel.Name}";
            CreateParts();

        }

        protected override void CreateParts()
        {
            var partname = $"{nameof(WideFlange)}";

            // create main part
            var part = CreatePart(partname, WideFlange.GeometricSection);
            parts.Add(part);


            // part 2
            partname = $"{nameof(Channel)}";
            // AngleZ is zeroed, and the section is turned a quarter turn and stored back into
            // Channel before its height is measured.
            Channel.AngleZ = 0;
            Channel.GeometricSection = Channel.GeometricSection.RotateBy90();
            // With the default AraMesafe of 20, a channel 150 high gives a thickness of 170.
            var thickness = AraMesafe+ Channel.MaxY- Channel.MinY;
            var baseline = parts[(int)ChannelWideFlangeProp2.WideFlange].GeometricSection.CreateBaseLine(thickness, out var newsection);
            

            // create channel part
            part = CreatePart(partname, ChannelTransform(newsection), Channel);
            // The part keeps the base line that CreateBaseLine returned, and LayParts skips parts
            // that have one.
            part.BaseLine = baseline;
            parts.Add(part);
        }

        public WideFlangeSection WideFlange { get; set; }
        public ChannelSection Channel { get; set; }

        public float AraMesafe { get; set; } = 20;

        public override int[] GetDominantSectionIndex()
        {
            return new int[2] { 0, 1 };
        }

        public override SectionDesigner.GeometricSection GetDominantSection(int index)
        {

            switch (index)
            {
                case (int)ChannelWideFlangeProp2.WideFlange:
                    return WideFlange.GeometricSection;

                case (int)ChannelWideFlangeProp2.Channel:
                    return Channel.GeometricSection;
            }
            return default;

        }

        public override void SetDominantSection(SectionDesigner.GeometricSection section, int index)
        {
            switch (index)
            {
                case (int)ChannelWideFlangeProp2.WideFlange:
                    // update part 1
                    WideFlange.UpdateGeometricSection(section);
                    parts[(int)ChannelWideFlangeProp2.WideFlange].GeometricSection = (SectionDesigner.GeometricSection)section.CreateCopy();

                    // update part 2
                    var thickness = AraMesafe + Channel.MaxY - Channel.MinY;
                    // The gap here is AraMesafe itself; SectionChannelWideFlange2 uses five times
                    // it.
                    var baseline = parts[(int)ChannelWideFlangeProp2.WideFlange].GeometricSection.CreateBaseLine(thickness, out var newsection);

                    // The derived section is turned a quarter turn and mirrored. Its base line's
                    // third value is minus half its height, and the part's angle is reset to 0.
                    parts[(int)ChannelWideFlangeProp2.Channel].GeometricSection =ChannelChangeSide(newsection.RotateBy90());
                    parts[(int)ChannelWideFlangeProp2.Channel].BaseLine = new LineGeometry( - AraMesafe * 0.5f, 0, (newsection.MinY - newsection.MaxY) * 0.5f);
                    parts[(int)ChannelWideFlangeProp2.Channel].Angle = 0;
                    break;

                case (int)ChannelWideFlangeProp2.Channel:
                    // update part 2
                    Channel = new ChannelSection(section.Name);
                    // The channel was rebuilt from the given section's name alone. Its geometry,
                    // mirrored and then passed through ChannelTransform, becomes part 1's section.
                    parts[(int)ChannelWideFlangeProp2.Channel].GeometricSection = ChannelTransform(
                        this.ChannelChangeSide(Channel.GeometricSection));

                    // update part 1
                    var baseline_ = Channel.GeometricSection.CreateBaseLine(AraMesafe, out var newsection_);
                    // parts[1] is the channel part. Its base line takes CreateBaseLine's start,
                    // with X first and Y as the third value.
                    parts[1].BaseLine = new LineGeometry(baseline_.Start.X,0,baseline_.Start.Y);


                    // The wide flange is replaced by the derived section turned a half turn and
                    // then a quarter turn, and part 0 takes that section.
                    WideFlange.UpdateGeometricSection(newsection_.RotateBy180().RotateBy90());
                    parts[(int)ChannelWideFlangeProp2.WideFlange].GeometricSection = WideFlange.GeometricSection;
                    break;

                default:
                    throw new Exception("Unknown section type");
            }
        }

    }
}
