/*
 * Defines composite steel sections that assemble single geometric sections into a
 * SteelGroupSection by passing each part, with an integer argument, to
 * AssingSectionAndUpdateSectionProperty. Each type reports its dominant part indices through
 * GetDominantSectionIndex, and GetDominantSection and SetDominantSection read and replace the
 * component behind them. A successful set calls UpdateSection so the group is rebuilt.
 * Constructors that take a component store it and the spacing before CreateParts runs, since
 * CreateParts reads those properties. Names combine component names, spacing, material and, for
 * the Hac types, HHalf.
 */
using CsgFem.Structures;
using SectionDesigner;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Two parts from the same ChannelSection, added with the arguments 0 and 180, with index 1
    /// dominant.
    /// </summary>
    public class SteelGroupSectionDoubleChannel : SteelGroupSection
    {
        public SteelGroupSectionDoubleChannel() : base()
        {

        }
        /// <summary>
        /// Channel must be assigned before CreateParts, which reads it.
        /// </summary>
        public SteelGroupSectionDoubleChannel(ChannelSection angel, float aramesafe) : this()
        {
            Channel = angel;
            AraMesafe = aramesafe;
            CreateParts();
        }

        public ChannelSection Channel { get; set; }
        public float AraMesafe { get; set; }
        /// <summary>
        /// Returns null, so callers get no details for this group.
        /// </summary>
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return null;
        }

        public override void AssingManuelSectionProperty()
        {

        }

        public override int[] GetDominantSectionIndex()
        {
            return new int[] { 1 };
        }

        /// <summary>
        /// Returns Channel whatever index is passed.
        /// </summary>
        public override GeometricSection GetDominantSection(int index)
        {
            return Channel;
        }

        /// <summary>
        /// A section of another type, or any index other than 1, is ignored without error and
        /// nothing is rebuilt.
        /// </summary>
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is ChannelSection ang && index == 1)
            {
                Channel = ang;
                UpdateSection();
            }
        }

        protected override void CreateParts()
        {
            GeometricSection geometric = Channel;

            base.AssingSectionAndUpdateSectionProperty(geometric, 0);
            base.AssingSectionAndUpdateSectionProperty(geometric, 180);

        }
        /// <summary>
        /// Rebuilds right away so the new thickness takes effect.
        /// </summary>
        public override void SetGussetPlateThickness(float thickness)
        {
            GussetPlateThickness = thickness;
            UpdateSection();
        }
        /// <summary>
        /// A channel named "C1", AraMesafe 20 and material "M1" give "C1_20_M1".
        /// </summary>
        protected override void UpdateName()
        {
            Name = Channel.Name + "_" + AraMesafe.ToString() + "_" + Channel.Material.Name;
        }
    }

    /// <summary>
    /// Builds the same two parts as SteelGroupSectionDoubleChannel but marks index 0 as dominant,
    /// and does not override gusset thickness or naming.
    /// </summary>
    public class SteelGroupSectionDoubleChannelTube : SteelGroupSection
    {
        public SteelGroupSectionDoubleChannelTube() : base()
        {

        }
        public SteelGroupSectionDoubleChannelTube(ChannelSection angel, float aramesafe) : this()
        {
            Channel = angel;
            AraMesafe = aramesafe;
            CreateParts();
        }

        public ChannelSection Channel { get; set; }
        public float AraMesafe { get; set; }
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return null;
        }

        protected override void CreateParts()
        {
            GeometricSection geometric = Channel;

            base.AssingSectionAndUpdateSectionProperty(geometric, 0);
            base.AssingSectionAndUpdateSectionProperty(geometric, 180);

        }

        public override int[] GetDominantSectionIndex()
        {
            return new int[] { 0 };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            return Channel;
        }

        /// <summary>
        /// Only a ChannelSection with index 0 is accepted, unlike index 1 in
        /// SteelGroupSectionDoubleChannel.
        /// </summary>
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is ChannelSection ang && index == 0)
            {
                Channel = ang;
                UpdateSection();
            }
        }
    }

    /// <summary>
    /// Two parts from one WideFlangeSection, added with arguments 0 and 180; index 1 is dominant.
    /// </summary>
    public class SteelGroupSectionDoubleWideFlange : SteelGroupSection
    {

        public SteelGroupSectionDoubleWideFlange() : base()
        {

        }
        public SteelGroupSectionDoubleWideFlange(WideFlangeSection wideflabge, float aramesafe) : this()
        {
            WideFlange = wideflabge;
            AraMesafe = aramesafe;
            CreateParts();
            // The group name starts as the component's own name; UpdateName produces the name,
            // spacing and material form instead.
            _name = wideflabge.Name;
        }

        public WideFlangeSection WideFlange { get; set; }
        public float AraMesafe { get; set; }
        protected override void UpdateName()
        {
            Name = WideFlange.Name + "_" + AraMesafe.ToString() + "_" + WideFlange.Material.Name;
        }

        protected override void CreateParts()
        {
            GeometricSection geometric = WideFlange;

            base.AssingSectionAndUpdateSectionProperty(geometric, 0);
            base.AssingSectionAndUpdateSectionProperty(geometric, 180);
        }
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return null;
        }
        public override int[] GetDominantSectionIndex()
        {
            return new int[] { 1 };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            return WideFlange;
        }
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is WideFlangeSection ang && index == 1)
            {
                WideFlange = ang;
                UpdateSection();
            }
        }
    }
    /// <summary>
    /// Four parts from one AnglesSection, added with arguments 1, 2, 4 and 5; index 4 is dominant.
    /// </summary>
    public class SteelGroupSectionFourAngels : SteelGroupSection
    {

        public SteelGroupSectionFourAngels() : base()
        {

        }
        public SteelGroupSectionFourAngels(AnglesSection angel, float aramesafe, float aramesafey) : this()
        {
            Angel = angel;
            AraMesafeX = aramesafe;
            AraMesafeY = aramesafey;
            CreateParts();
        }

        public AnglesSection Angel { get; set; }
        public float AraMesafeX { get; set; }
        public float AraMesafeY { get; set; }

        protected override void CreateParts()
        {
            GeometricSection geometric = Angel;

            base.AssingSectionAndUpdateSectionProperty(geometric, 1);
            base.AssingSectionAndUpdateSectionProperty(geometric, 2);
            base.AssingSectionAndUpdateSectionProperty(geometric, 4);
            base.AssingSectionAndUpdateSectionProperty(geometric, 5);
        }
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return null;
        }
        public override int[] GetDominantSectionIndex()
        {
            return new int[] { 4 };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            return Angel;
        }
        /// <summary>
        /// Only an AnglesSection at index 4 replaces Angel and triggers a rebuild.
        /// </summary>
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is AnglesSection ang && index == 4)
            {
                Angel = ang;
                UpdateSection();
            }
        }
    }
    /// <summary>
    /// Same four-part layout from one AnglesSection, using arguments 0, 3, 5 and 6 with index 5
    /// dominant.
    /// </summary>
    public class SteelGroupSectionFourAngelsTers : SteelGroupSection
    {

        public SteelGroupSectionFourAngelsTers() : base()
        {

        }
        public SteelGroupSectionFourAngelsTers(AnglesSection angel, float aramesafe, float aramesafey) : this()
        {
            Angel = angel;
            AraMesafeX = aramesafe;
            AraMesafeY = aramesafey;

            CreateParts();
        }

        public AnglesSection Angel { get; set; }
        public float AraMesafeX { get; set; }
        public float AraMesafeY { get; set; }

        /// <summary>
        /// Every part is built from the same Angel instance.
        /// </summary>
        protected override void CreateParts()
        {
            GeometricSection geometric = Angel;

            base.AssingSectionAndUpdateSectionProperty(geometric, 0);
            base.AssingSectionAndUpdateSectionProperty(geometric, 3);
            base.AssingSectionAndUpdateSectionProperty(geometric, 5);
            base.AssingSectionAndUpdateSectionProperty(geometric, 6);
        }

        public override int[] GetDominantSectionIndex()
        {
            return new int[] { 5 };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            return Angel;
        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is AnglesSection ang && index == 5)
            {
                Angel = ang;
                UpdateSection();
            }
        }
    }
    /// <summary>
    /// Combines MainWideFlange and SideWideFlange, each converted and rotated by 90 before being
    /// added. Both must be set before CreateParts or UpdateSection run, since both are dereferenced
    /// without checks.
    /// </summary>
    public class SteelGroupSectionHac : SteelGroupSection
    {
        public SteelGroupSectionHac() : base()
        {

        }
        public float HHalf { get; set; }
        /// <summary>
        /// Both indices are dominant: 0 maps to MainWideFlange and 1 to SideWideFlange.
        /// </summary>
        public override int[] GetDominantSectionIndex()
        {
            return new int[2] { 0, 1 };
        }

        /// <summary>
        /// Any index other than 0 returns SideWideFlange.
        /// </summary>
        public override GeometricSection GetDominantSection(int index)
        {
            if (index == 0)
                return MainWideFlange;
            else
                return SideWideFlange;
        }
        /// <summary>
        /// Any index other than 0 replaces SideWideFlange; input that is not a WideFlangeSection is
        /// ignored.
        /// </summary>
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is WideFlangeSection wide)
            {
                if (index == 0)
                {
                    MainWideFlange = wide;
                }
                else
                {
                    SideWideFlange = wide;
                }

                UpdateSection();
            }
        }

        public override void SetGussetPlateThickness(float thickness)
        {
            GussetPlateThickness = thickness;
            UpdateSection();
        }

        protected override void CreateParts()
        {
            WideFlangeSection x = MainWideFlange.ChangeAltToUstDikeylik() as WideFlangeSection;

            WideFlangeSection y = SideWideFlange.ChangeAltToUstDikeylik() as WideFlangeSection;

            // The rotated results become the parts, added with arguments 60 and 180; the stored
            // properties are not reassigned.
            GeometricSection pr1 = x.RotationPrimary(90);
            GeometricSection pr2 = y.RotationPrimary(90);
            base.AssingSectionAndUpdateSectionProperty(pr1, 60);
            base.AssingSectionAndUpdateSectionProperty(pr2, 180);
        }

        /// <summary>
        /// Runs the base rebuild first and then sets Name, so after an update the name always has
        /// this format.
        /// </summary>
        public override void UpdateSection()
        {
            base.UpdateSection();

            string x = MainWideFlange.Name;

            string y = SideWideFlange.Name;

            string matname = MainWideFlange.Material.Name;


            // Names "W1" and "W2", material "M1" and HHalf 12.5 give "W1_W2_M1_12.5"; "0.##" drops
            // trailing zeros, so HHalf 3 gives "3".
            Name = x + "_" + y + "_" + matname + "_" + HHalf.ToString("0.##");
        }

        public WideFlangeSection MainWideFlange { get; set; }
        public WideFlangeSection SideWideFlange { get; set; }

    }

    /// <summary>
    /// Same as SteelGroupSectionHac with the index roles swapped, 1 for MainWideFlange and 0 for
    /// SideWideFlange, and the main part added with argument 120 instead of 60.
    /// </summary>
    public class SteelGroupSectionHac2 : SteelGroupSection
    {
        public SteelGroupSectionHac2() : base()
        {

        }
        public float HHalf { get; set; }

        public override int[] GetDominantSectionIndex()
        {
            return new int[2] { 1, 0 };
        }

        /// <summary>
        /// Any index other than 1, including 0, returns SideWideFlange.
        /// </summary>
        public override GeometricSection GetDominantSection(int index)
        {
            if (index == 1)
                return MainWideFlange;
            else
                return SideWideFlange;
        }
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is WideFlangeSection wide)
            {
                if (index == 1)
                {
                    MainWideFlange = wide;
                }
                else
                {
                    SideWideFlange = wide;
                }

                UpdateSection();
            }
        }

        public override void SetGussetPlateThickness(float thickness)
        {
            GussetPlateThickness = thickness;
            UpdateSection();
        }

        protected override void CreateParts()
        {
            WideFlangeSection x = MainWideFlange.ChangeAltToUstDikeylik() as WideFlangeSection;

            WideFlangeSection y = SideWideFlange.ChangeAltToUstDikeylik() as WideFlangeSection;

            GeometricSection pr1 = x.RotationPrimary(90);
            GeometricSection pr2 = y.RotationPrimary(90);
            base.AssingSectionAndUpdateSectionProperty(pr1, 120);
            base.AssingSectionAndUpdateSectionProperty(pr2, 180);
        }

        public override void UpdateSection()
        {
            base.UpdateSection();

            string x = MainWideFlange.Name;

            string y = SideWideFlange.Name;

            string matname = MainWideFlange.Material.Name;


            Name = x + "_" + y + "_" + matname + "_" + HHalf.ToString("0.##");
        }

        public WideFlangeSection MainWideFlange { get; set; }
        public WideFlangeSection SideWideFlange { get; set; }
    }
    /// <summary>
    /// Builds one WeldedWideFlange from B1, B2, H and T1 to T3 with the group's Material, and adds
    /// it with argument 1.
    /// </summary>
    public class SteelGroupSectionWeldedWideFlange : SteelGroupSection
    {
        public SteelGroupSectionWeldedWideFlange() : base()
        {

        }
        public float B1 { get; set; }
        public float B2 { get; set; }
        public float T1 { get; set; }
        public float T2 { get; set; }
        public float T3 { get; set; }
        public float H { get; set; }

        protected override void CreateParts()
        {
            // H goes third, between B2 and T1, which differs from the property order.
            WeldedWideFlange welded = new WeldedWideFlange(B1, B2, H, T1, T2, T3, Material);
            base.AssingSectionAndUpdateSectionProperty(welded, 1);
        }
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return null;
        }
        /// <summary>
        /// No component is exposed: this returns null and SetDominantSection ignores its input,
        /// although index 1 is still reported.
        /// </summary>
        public override GeometricSection GetDominantSection(int index)
        {
            return null;
        }
        public override void SetDominantSection(GeometricSection section, int index)
        {
        }

        public override int[] GetDominantSectionIndex()
        {
            return new int[] { 1 };
        }
    }
    /// <summary>
    /// Builds a box from a WideFlangeSection and a plate thickness. An extended form of the
    /// converted flange is added with argument 180, then the converted flange itself with 60.
    /// </summary>
    public class WideFlangeBox : SteelGroupSection
    {
        public WideFlangeBox() : base()
        {
        }
        public float PlateThicknes { get; set; }
        public WideFlangeSection WideFlange { get; set; }

        public override GeometricSection GetDominantSection(int index)
        {
            return WideFlange;
        }

        public override int[] GetDominantSectionIndex()
        {
            return new int[1] { 1 };
        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is WideFlangeSection x)
            {
                WideFlange = x;
                UpdateSection();
            }
        }

        protected override void CreateParts()
        {
            // Without a wide flange nothing is added.
            if (WideFlange == null)
                return;
            // Forces PlateThicknes strictly above WideFlange.T1, and the property keeps the
            // adjusted value; T1 = 10 and PlateThicknes = 8 give 10.00001.
            if (PlateThicknes <= WideFlange.T1)
                PlateThicknes = WideFlange.T1 + 0.00001f;

            GeometricSection geo = WideFlange.ChangeAltToUstDikeylik();
            // PlateThicknes is passed as both of the first two arguments.
            var x = geo.DoubleUzama(PlateThicknes, PlateThicknes, true, 2);
            base.AssingSectionAndUpdateSectionProperty(x, 180);
            base.AssingSectionAndUpdateSectionProperty(geo, 60);
        }

        protected override void UpdateName()
        {
            // H 300, B1 150, T1 7, T2 10 and PlateThicknes 12 give "WideFlangeBox
            // 300x150x7x10_B=12".
            Name = $"WideFlangeBox {WideFlange.H}x{WideFlange.B1}x{WideFlange.T1}x{WideFlange.T2}_B={PlateThicknes}";
        }
    }
}
