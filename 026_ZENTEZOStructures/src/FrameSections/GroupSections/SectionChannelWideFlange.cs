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
    /// <summary>
    /// CreateParts adds the wide flange first and the channel second. Every
    /// parts[(int)ChannelWideFlangeProp...] lookup below depends on that order.
    /// </summary>
    public partial class SectionChannelWideFlange:SteelGroupSection
    {

        public SectionChannelWideFlange()
        {
            var WideFlange = new WideFlangeSection();
            var Channel = new ChannelSection();
            this.Channel = Channel;
            this.WideFlange = WideFlange;
            // The name joins both member names, e.g. "CWF" + wide flange name + "x" + channel
            // name.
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
            buindupsectionparameter.LeftBottom = true;

            parts.Add(part);
        }

        public WideFlangeSection WideFlange { get; set; }
        public ChannelSection Channel { get; set; }

        /// <summary>
        /// Subtracted from the wide flange height to get the channel web depth. For example, height
        /// 300 with the default 20 gives 280.
        /// </summary>
        public float AraMesafe { get; set; } = 20;

        public override int[] GetDominantSectionIndex()
        {
            return new int[4] { 0, 1, 2, 3 };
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
            // Any index other than the wide flange or channel returns default, even though four
            // indices are reported above.
            return default;

        }

    }
}
