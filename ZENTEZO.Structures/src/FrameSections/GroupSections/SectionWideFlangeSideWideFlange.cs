/*
 * Models a main wide flange with a second wide flange set against its side and stood a quarter
 * turn. Both constructors name the group CWF plus the two section names and call UpdateSection.
 * CreateParts lists the main wide flange as part 0 and the side one as part 1, giving part 1 a
 * base line and a 90 degree angle so that LayParts leaves it in place. SetDominantSection replaces
 * either section. It then recomputes the side part's base line from the main section's left edge
 * and vertical extent.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class SectionWideFlangeSideWideFlange:SteelGroupSection
    {

        public SectionWideFlangeSideWideFlange()
        {
            var WideFlange = new WideFlangeSection();
            var Channel = new WideFlangeSection();
            this.SideWideFlange = Channel;
            this.WideFlange = WideFlange;
            Name = $"CWF{WideFlange.Name}x{Channel.Name}";
            UpdateSection();
        }

        /// <summary>
        /// The second parameter, though named channel, is the side wide flange.
        /// </summary>
        public SectionWideFlangeSideWideFlange(WideFlangeSection wideflange, WideFlangeSection channel)
        {

            this.SideWideFlange = channel;
            this.WideFlange = wideflange;
            Name = $"CWF{wideflange.Name}x{channel.Name}";
            UpdateSection();

        }

        protected override void CreateParts()
        {
            parts.Clear();
            var partname = $"{nameof(WideFlange)}";
            // create main part
            var part = CreatePart(partname, WideFlange.GeometricSection);
            parts.Add(part);


            // The side part is named after its own property, so parts can be told apart by name.
            partname = $"{nameof(SideWideFlange)}";
            // create side part
            part = CreatePart(partname, SideWideFlange.GeometricSection);

            // The second value puts the side section's right edge on the main one's left edge: a
            // main MinX of -150 and a side MaxX of 100 give -250. The third value is MaxY plus
            // MinY, not half of it, so a main section symmetric about 0 gives 0.
            part.BaseLine = new LineGeometry( 0,WideFlange.GeometricSection.MinX - SideWideFlange.GeometricSection.MaxX, (WideFlange.GeometricSection.MaxY+WideFlange.GeometricSection.MinY));
            part.Angle = 90;

            parts.Add(part);
        }

        public WideFlangeSection WideFlange { get; set; }
        public WideFlangeSection SideWideFlange { get; set; }


        public override int[] GetDominantSectionIndex()
        {
            return new int[2] { 0, 1 };
        }

        /// <summary>
        /// The dominant-section methods reach SideWideFlange through the Channel value of
        /// ChannelWideFlangeProp.
        /// </summary>
        public override SectionDesigner.GeometricSection GetDominantSection(int index)
        {

            switch (index)
            {
                case (int)ChannelWideFlangeProp.Wideflange:
                    return WideFlange.GeometricSection;

                case (int)ChannelWideFlangeProp.Channel:
                    return SideWideFlange.GeometricSection;
            }
            return default;

        }

        public override void SetDominantSection(SectionDesigner.GeometricSection section, int index)
        {
            switch (index)
            {
                case (int)ChannelWideFlangeProp.Wideflange:
                    WideFlange.UpdateGeometricSection(section);
                    parts[(int)ChannelWideFlangeProp.Wideflange].GeometricSection = (SectionDesigner.GeometricSection)section.CreateCopy();
                    parts[(int)ChannelWideFlangeProp.Wideflange].BaseLine = new LineGeometry(0, 0,0);

                    // This first ChangeBaseSection still sees the side part's old base line. The
                    // second one below recomputes the outline after the side part has moved.
                    ChangeBaseSection();
                    UpdateName();

                    // update side wide flange position


                    parts[(int)ChannelWideFlangeProp.Channel].GeometricSection = (SectionDesigner.GeometricSection)SideWideFlange.GeometricSection.CreateCopy();
                    // The side base line is recomputed from the new main section by the same rule
                    // as in CreateParts, and the side part takes a fresh copy of SideWideFlange's
                    // section.
                    parts[(int)ChannelWideFlangeProp.Channel].BaseLine = new LineGeometry(0, section.MinX -SideWideFlange.GeometricSection.MaxX, (section.MaxY + section.MinY) );

                    parts[(int)ChannelWideFlangeProp.Channel].GeometricSection = (SectionDesigner.GeometricSection)SideWideFlange.GeometricSection.CreateCopy();

                    ChangeBaseSection();
                    UpdateName();
                    break;

                case (int)ChannelWideFlangeProp.Channel:
                    // Only the side part changes here: its section is replaced and its base line
                    // recomputed. Unlike the main case, no ChangeBaseSection follows.
                    SideWideFlange.UpdateGeometricSection(section);
                    parts[(int)ChannelWideFlangeProp.Channel].GeometricSection = (SectionDesigner.GeometricSection)section.CreateCopy();
                    // The offset is recomputed against the main section with the same rule as in
                    // CreateParts.
                    parts[(int)ChannelWideFlangeProp.Channel].BaseLine = new LineGeometry(0, WideFlange.GeometricSection.MinX - section.MaxX, (WideFlange.GeometricSection.MaxY + WideFlange.GeometricSection.MinY));


                    UpdateName();
                    break;

                default:
                    // Any index other than the two named ones throws, whereas GetDominantSection
                    // returns default for it.
                    throw new Exception("Unknown section type");
            }
        }

    }
}
