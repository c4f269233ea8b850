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

using SE = SectionDesigner.GeometricSection;
using SD = SectionDesigner;
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// A cruciform of two main and two side wide flanges around a gusset plate: the main ones
    /// turned a quarter turn (webs across), back to back on the vertical axis, the side ones
    /// upright above and below, HHalf from the horizontal axis. The gusset plate is
    /// ReferanceLength wide (2B + t): by default across the two main wide flanges.
    /// </summary>
    public partial class SteelGroupSectionHac2 : SteelGroupSection
    {
        public SteelGroupSectionHac2():base()
        {
            HHalf = 100f;
            B = 200;
            WebThickness = 6;
            FlangeThickness = 8;
            GussetPlateThickness = 16;
            MainWideFlange= WideFlangeSectionStd.WideFlangeSection(108,ASectionProperty.SteelCode);
            SideWideFlange= WideFlangeSectionStd.WideFlangeSection(44, ASectionProperty.SteelCode);
            Sections = new SE[2] {MainWideFlange, SideWideFlange};
            ReferanceLength = 2 * MainWideFlange.Height;
            parts = new List<GroupSectionPart>(new ME[4]);
            UpdateSection();
        }
        public float HHalf { get;set; }


        public override int[] GetDominantSectionIndex()
        {
            return new int[] { 0, 1, 2 };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            // Indices 0 and 1 both map to the main flange. The non-short-circuit | gives the same
            // result for these comparisons.
            if (index == 0 | index == 1)
            {
                if (MainWideFlange.Height==0)
                {
                    // When the main height is zero, a standard table section is returned instead.
                    return WideFlangeSectionStd.WideFlangeSection(19, ASectionProperty.SteelCode);
                }
                return MainWideFlange;
            }
            else
            {
                // The plate width is 2B + t. With B = (L - t) / 2 from CreateParts, this equals
                // ReferanceLength: for example, L = 400 and t = 16 give B = 192 and W = 400.
                return new RectangleSection((2 * B + GussetPlateThickness), GussetPlateThickness);
            }
         }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (index == 0 | index == 1)
            {
                MainWideFlange = section as WideFlangeSection;
                // Main and side now reference the same object, which UpdateSection treats as a
                // single section.
                SideWideFlange = section as WideFlangeSection;;
               
            }
            else
            {
                GussetPlateThickness = ((RectangleSection)section).H;
                // Only the thickness is taken from the edit. B is recomputed from ReferanceLength,
                // so L = 400 and t = 20 give 190.
                B = ReferanceLength/ 2 - GussetPlateThickness / 2;
            }
            UpdateSection();
        }
        public override void SetGussetPlateThickness(float thickness)
        {
            GussetPlateThickness = thickness;
            // The parts are rebuilt with the new thickness before the base method runs.
            UpdateSection();
            base.SetGussetPlateThickness(thickness);

        }
       
        protected override void CreateParts()
        {
          
            // B is tied to ReferanceLength, so the plate width 2B + t always equals
            // ReferanceLength.
            B = (ReferanceLength - GussetPlateThickness) / 2;
            this.Sections = new SE[2] { MainWideFlange, SideWideFlange};
            parts = new List<GroupSectionPart>(new ME[4]);

            // Half the height difference between the flanges. For example, heights 400 and 300
            // give 50.
            var refere_hacme = (MainWideFlange.Height - SideWideFlange.Height )/2;
            // The main flanges are turned opposite quarter turns, their centres half their height
            // from the axis, and the side flanges stand at ±HHalf.
            parts[0] = new ME(MainWideFlange, new Vector3(refere_hacme + SideWideFlange.Height / 2, 0, 0), new Vector3(0, 0, (float)Math.PI / 2));
            parts[1] = new ME(MainWideFlange, new Vector3(-(refere_hacme + SideWideFlange.Height / 2), 0, 0), new Vector3(0, 0, -(float)Math.PI / 2));
            parts[2] = new ME(SideWideFlange, new Vector3(0, HHalf , 0), new Vector3( -(float)Math.PI / 2,0,0));
            parts[3] = new ME(SideWideFlange, new Vector3(0, -(HHalf ), 0), new Vector3((float)Math.PI / 2, 0, 0));
            UpdateName();
        }
        public override void UpdateSection()
        {
            if (Sections!=null)
            {
              // This is a reference comparison, so it matches only when both names hold the same
              // object.
              if (MainWideFlange == SideWideFlange)
                {
                    // The side flanges take a copy of their own.
                    SideWideFlange = MainWideFlange.Clone();
                    var refere_section = MainWideFlange.Clone();
                    // Both thicknesses take the main section's web thickness.
                    FlangeThickness = refere_section.WebThickness;
                    WebThickness = refere_section.WebThickness;
                    Sections[0] = refere_section;
                    // ikisi de aynı ise iki tane aynı bölge oluşturursak aslındabiz tek bir  bölgeyi etkitiyoruz ondan dolayı yanı olmayan yere bölgeyi set etmeye çalıştı  için modda takılıyordu

                }
              else
                {
                    var refere_section = MainWideFlange.Clone();
                    Sections[0] = refere_section;
                    // Averages the current values with the side section's. For example, tf 8 and tw
                    // 6 give 7, tw 10 and tf 16 give 13, and the result is 10.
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

        public WideFlangeSection MainWideFlange { get ; set; }
        public WideFlangeSection SideWideFlange { get; set; }

    }
}
