using SectionDesigner;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Numerics;
using SectionDesigner.GroupSections;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;
using SD = SectionDesigner;
using SE = SectionDesigner.GeometricSection;
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Two cruciform sets of four wide flanges each, an A side and a B side, sharing the gusset and
    /// reference lengths. Each is laid as SteelGroupSectionHac2's: the main flanges turned a quarter
    /// turn on its horizontal axis, the side flanges upright HHalf above and below it. The A side
    /// stands on the origin, its main flanges back to back; the B side's centre is the A side's
    /// width across (ReferanceLength plus both main heights with UseRefereneLength, else a main
    /// height and 2B) above it, and B (less half a flange) across, its main flanges CrossWidth less
    /// the gusset apart.
    /// </summary>
    public partial class SteelGroupSectionHac : SteelGroupSection
    {
        public SteelGroupSectionHac() : base()
        {
            HHalf = 100f;
            B = 200;
            WebThickness = 6;
            FlangeThickness = 8;
            GussetPlateThickness = 16;
            MainWideFlange = WideFlangeSectionStd.WideFlangeSectionD(); 
            SideWideFlange = MainWideFlange;
            Sections = new SE[2] { MainWideFlange, MainWideFlange };
            ReferanceLength = 2 * MainWideFlange.Height;
            CrossWidth = MainWideFlange.Height + GussetPlateThickness;
            parts = new List<GroupSectionPart>(new ME[4]);
            UpdateSection();
        }

        public float HHalf { get; set; }


        public override int[] GetDominantSectionIndex()
        {
            // 0 and 1 edit the main flange, 2 and 3 the side flange, and any other index the
            // gusset plate.
            return new int[] {0,1, 2,3 };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            if (index == 0|index == 1)
            {
                if (MainWideFlange==null)
                {
                    // A standard table section is returned while no main flange is set.
                    return WideFlangeSectionStd.WideFlangeSection(19,ASectionProperty.SteelCode);
                }
                return MainWideFlange;
            }
            else if (index == 2 | index == 3)
            {
                if (SideWideFlange==null)
                {
                    return WideFlangeSectionStd.WideFlangeSection(19, ASectionProperty.SteelCode);
                }
                return SideWideFlange;
            }
            else
            {
                // The plate width is 2B + t, equal to ReferanceLength once CreateParts has set B.
                return new RectangleSection((2 * B + GussetPlateThickness), GussetPlateThickness);
            }
   
        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (index == 0 | index == 1)
            {
                MainWideFlange = section as WideFlangeSection;
                // Setting the main flange sets the side flange to it (UpdateSection copies it).
                SideWideFlange = MainWideFlange;
                UpdateSection();
            }
            else if (index == 2 | index == 3)
            {
                SideWideFlange = section as WideFlangeSection;
                UpdateSection();
            }
            else
            {
                GussetPlateThickness = ((RectangleSection)section).H;
                // Only the thickness is kept from the edit. B follows ReferanceLength: L = 400 and
                // t = 16 give 192.
                B = ReferanceLength / 2 - GussetPlateThickness / 2;
                UpdateSection();
            }
        }
        public override void SetGussetPlateThickness(float thickness)
        {
            GussetPlateThickness = thickness;
            UpdateSection();
            base.SetGussetPlateThickness(thickness);

        }
        protected override void CreateParts()
        {
            // B is tied to ReferanceLength.
            B = (ReferanceLength - GussetPlateThickness) / 2;
            //ASite
            var refere_hacme = (MainWideFlange.Height - SideWideFlange.Height) / 2;
            // With UseRefereneLength this is L + 2*Hmain, otherwise Hmain + 2B. For example, L =
            // 400 and H = 300 give 1000; with B = 192 instead it gives 684.
            var hacme_asite = UseRefereneLength ? ReferanceLength +  2 * MainWideFlange.Height : MainWideFlange.Height+2*B;
     

            this.Sections = new SE[2] { this.MainWideFlange, this.SideWideFlange };
            var _mekanikEleman = new ME[8];
            // A side: the main flanges sit at x = ±(offset + side height / 2), turned quarter
            // turns, and the side flanges at y = ±HHalf.
            _mekanikEleman[0] = new ME(MainWideFlange, new Vector3((float) refere_hacme+(float)SideWideFlange.Height/2, 0, 0), new Vector3(0, 0, (float)Math.PI / 2));
            _mekanikEleman[1] = new ME(MainWideFlange, new Vector3(-(  (float)refere_hacme+  (float)SideWideFlange.Height / 2 ), 0, 0), new Vector3(0, 0, -(float)Math.PI / 2));
            _mekanikEleman[2] = new ME(SideWideFlange, new Vector3(  0, HHalf , -(  (float)SideWideFlange.Height / 2) ), new Vector3(-(float)Math.PI / 2, 0, 0));
            _mekanikEleman[3] = new ME(SideWideFlange, new Vector3(  0, -(HHalf ), -((float)SideWideFlange.Height / 2) ), new Vector3((float)Math.PI / 2, 0, 0));

            //Bsite
            var yer = hacme_asite;
            // The B side shift is L/2 - t/2 - tf/2. For example, 400, 16 and 8 give 188.
            var kalkma = (float)(ReferanceLength / 2 - GussetPlateThickness / 2 - FlangeThickness / 2);
            // The cross width without the plate thickness, used to space the B-side main flanges.
            var hacme_bsite= CrossWidth -GussetPlateThickness;
            _mekanikEleman[4] = new ME(MainWideFlange, new Vector3(kalkma + hacme_bsite/2+ (float)refere_hacme, yer, 0), new Vector3(0, 0, (float)Math.PI / 2));
            _mekanikEleman[5] = new ME(MainWideFlange, new Vector3(kalkma - (hacme_bsite / 2 + (float)refere_hacme), yer, 0), new Vector3(0, 0, -(float)Math.PI / 2));
            _mekanikEleman[6] = new ME(SideWideFlange, new Vector3(kalkma, HHalf + yer, -((float)SideWideFlange.Height / 2) ), new Vector3(-(float)Math.PI / 2, 0, 0));
            // -(HHalf - yer) equals yer - HHalf, so parts 6 and 7 sit at yer ± HHalf.
            _mekanikEleman[7] = new ME(SideWideFlange, new Vector3(kalkma, -(HHalf - yer ), -((float)SideWideFlange.Height / 2)), new Vector3((float)Math.PI / 2, 0, 0));
 
            // The parts are replaced only after all eight are built.
            this.parts = new List<GroupSectionPart>(_mekanikEleman);
            UpdateName();
        }
        public override void UpdateSection()
        {
            if (Sections != null)
            {
                // This is a reference comparison, so it matches only when both names hold the same
                // object.
                if (MainWideFlange == SideWideFlange)
                {
                    // The side flanges take a copy of their own.
                    SideWideFlange = MainWideFlange.Clone();
                    var refere_section = MainWideFlange.Clone();
                    Sections[0] = refere_section;

                    FlangeThickness = refere_section.WebThickness;
                    WebThickness = refere_section.WebThickness;
                    // ikisi de aynı ise iki tane aynı bölge oluşturursak aslındabiz tek bir  bölgeyi etkitiyoruz ondan dolayı yanı olmayan yere bölgeyi set etmeye çalıştı  için modda takılıyordu

                }
                else
                {
                    var refere_section = MainWideFlange.Clone();
                    Sections[0] = refere_section;

                    // Averages the current values with the side section's.
                    var _main = (FlangeThickness + WebThickness) / 2;
                    var _side = (SideWideFlange.WebThickness + SideWideFlange.FlangeThickness) / 2;
                    var total_replace = (_side + _main) / 2;
                    FlangeThickness = total_replace;
                    WebThickness = total_replace;


                    var refere_section2 = SideWideFlange.Clone();
                    Sections[1] = refere_section2;
                }
                

            }
            // Runs even when Sections is null.
            base.UpdateSection();
        }

        /// <summary>
        /// The gusset plate's width, 2B + t.
        /// </summary>
        public float ReferanceLength { get; set; }

        /// <summary>
        /// The B side's main flanges are this less the gusset apart.
        /// </summary>
        public float CrossWidth { get; set; }

        /// <summary>
        /// The B side stands ReferanceLength and both main heights above the A side (else a main
        /// height and 2B).
        /// </summary>
        public bool UseRefereneLength { get; set; }
        public WideFlangeSection MainWideFlange { get; set; }
        public WideFlangeSection SideWideFlange { get; set; }

    }
}
