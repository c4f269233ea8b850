/*
 * Models a wide flange and a channel held as bare geometric sections, both turned a quarter turn,
 * with the channel laid at an angle beside the wide flange. The constructors name the group and
 * call CreateParts directly. CreateParts adds part 0 from the turned wide flange. Part 1 comes
 * from a section that CreateBaseLine derives from the wide flange part, for a thickness of five
 * times AraMesafe plus the channel's height. SetDominantSection rebuilds one part from the other:
 * a new wide flange regenerates the mirrored channel part, and a new channel regenerates the wide
 * flange part.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class SectionChannelWideFlange2:SteelGroupSection
    {

        public SectionChannelWideFlange2()
        {
            var WideFlange = new WideFlangeSection();
            var Channel = new ChannelSection();
            this.Channel = Channel.GeometricSection;
            this.WideFlange = WideFlange.GeometricSection;
            Name = $"CWF{WideFlange.Name}x{Channel.Name}";
            CreateParts();
        }

        /// <summary>
        /// CreateParts gives the channel part this angle, 45 by default. SetDominantSection's wide
        /// flange case sets the angle to 0 instead.
        /// </summary>
        public float ChannelAngle { get; set; } = 45;
        public SectionChannelWideFlange2(WideFlangeSection wideflange, ChannelSection channel)
        {
            this.WideFlange = wideflange.GeometricSection;
            this.Channel = channel.GeometricSection;
            Name = $"CWF{wideflange.Name}x{channel.Name}";
            CreateParts();
            // Transformation is set only here, after CreateParts; the default constructor leaves
            // it unset.
            Transformation=true;
        }


        // for the second type of channel wideflange
        // we get the part 1 and rotate it
        protected override void CreateParts()
        {

            var partname = $"{nameof(WideFlange)}";
            // The turned section replaces the WideFlange property, so the property holds the
            // turned shape afterwards, and each further CreateParts call turns it again.
            WideFlange = WideFlange.RotateBy90();
            // create main part
            var part = CreatePart(partname, WideFlange);
            parts.Add(part);


            partname = $"{nameof(Channel)}";
            // Channel is turned and stored back the same way. Below, only its height is read from
            // it.
            Channel = Channel.RotateBy90();

            // With the default AraMesafe of 20 the gap is 100, so a channel 150 high asks
            // CreateBaseLine for a thickness of 250.
            var aramesafe = AraMesafe*5;
            var thickness = aramesafe + Channel.MaxY - Channel.MinY;
            // The channel part is built from newsection, which CreateBaseLine derives from the
            // wide flange part, not from the Channel section itself.
            var baseline = parts[(int)ChannelWideFlangeProp2.WideFlange].GeometricSection.CreateBaseLine(thickness,out var newsection);

            

            // create channel part
            part = CreatePart(partname, newsection);
            // The base line lies half the gap (50 by default) to the left, at newsection's
            // vertical middle.
            part.BaseLine = new LineGeometry( - aramesafe*0.5f, 0,(newsection.MaxY+newsection.MinY)*0.5f);
            part.Angle = ChannelAngle;

            parts.Add(part);
        }

        public SectionDesigner.GeometricSection WideFlange { get; set; }
        public SectionDesigner.GeometricSection Channel { get; set; }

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
                    return WideFlange;

                case (int)ChannelWideFlangeProp2.Channel:
                    return Channel;
            }
            return default;

        }

        public override void SetDominantSection(SectionDesigner.GeometricSection section, int index)
        {
            switch (index)
            {
                case (int)ChannelWideFlangeProp2.WideFlange:
                    // update part 1
                    WideFlange = section;

                    parts[(int)ChannelWideFlangeProp2.WideFlange].GeometricSection = (SectionDesigner.GeometricSection)section.CreateCopy();

                    // update part 2
                    var aramesafe = AraMesafe*5;
                    // On a wide flange edit the gap is five times AraMesafe, the same value used
                    // in CreateParts.
                    var thickness = aramesafe + Channel.MaxY - Channel.MinY;
                    var baseline = parts[(int)ChannelWideFlangeProp2.WideFlange].GeometricSection.CreateBaseLine(thickness,out var newsection);
                    // The new channel part is newsection turned a quarter turn and then mirrored
                    // about its vertical middle by ChannelChangeSide.
                    parts[(int)ChannelWideFlangeProp2.Channel].GeometricSection =ChannelChangeSide(newsection.RotateBy90());
                    // Here the third value is minus half of newsection's height, so a section 200
                    // high gives -100. CreateParts uses the vertical middle instead.
                    parts[(int)ChannelWideFlangeProp2.Channel].BaseLine = new LineGeometry(-aramesafe * 0.5f, 0, (newsection.MinY - newsection.MaxY) * 0.5f);
                    parts[(int)ChannelWideFlangeProp2.Channel].Angle = 0;
                    break;

                case (int)ChannelWideFlangeProp2.Channel:
                    // update part 2

                    Channel = section;
                    // The given channel is copied and mirrored before it becomes part 1's section.
                    parts[(int)ChannelWideFlangeProp2.Channel].GeometricSection = this.ChannelChangeSide((SectionDesigner.GeometricSection)section.CreateCopy());

                    // update part 1
                    baseline = section.CreateBaseLine(AraMesafe,out newsection);
                    // CreateBaseLine runs on the new channel with the plain AraMesafe gap, not
                    // five times it. parts[1] is the channel part, the second one CreateParts
                    // adds. The wide flange part is then replaced by the derived section turned a
                    // quarter turn, while the WideFlange property keeps its earlier value.
                    parts[1].BaseLine = new LineGeometry(baseline.Start.X, 0, baseline.Start.Y);

                    // update part 1
                    parts[(int)ChannelWideFlangeProp2.WideFlange].GeometricSection = newsection.RotateBy90();
                    break;

                default:
                    throw new Exception("Unknown section type");
            }
        }

    }
}
