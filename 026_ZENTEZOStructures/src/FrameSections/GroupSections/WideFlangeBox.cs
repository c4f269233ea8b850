using SectionDesigner;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Security.Cryptography.X509Certificates;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;
using SE = ZENTEZO.Structures.FrameSections.SingleSections.SteelSingleSection;
using SD = SectionDesigner;
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Two wide flanges closed into a box by plates, with gusset plates. Sections: 0 the flange, 1
    /// the side plate, 2 the reference plate, 3 the cross plate, 4 the square gusset.
    /// </summary>
    public partial class WideFlangeBox : SteelGroupSection
    {


        public WideFlangeBox() : base()
        {

            WebThickness = 6;
            FlangeThickness = 6;
            PlateThicknes = 8;
            GussetPlateThickness = 16;
            WideFlange = WideFlangeSectionStd.WideFlangeSectionD(6);
            Sections = new SE[5];
            Sections[0] = WideFlange;
            // The plate widths are taken from the reference lengths at construction. Later changes
            // to those lengths do not resize these plates.
            Sections[1] = PlateSectionStd.PlateSectionD(ReferanceLengthSide, PlateThicknes, ASectionProperty.SteelCode);
            Sections[2] = PlateSectionStd.PlateSectionD(ReferanceLength, PlateThicknes, ASectionProperty.SteelCode);
            Sections[3] = PlateSectionStd.PlateSectionD(CrossWidth, PlateThicknes, ASectionProperty.SteelCode);
            Sections[4] = PlateSectionStd.PlateSectionD(GussetPlateThickness, GussetPlateThickness, ASectionProperty.SteelCode);
            parts = new ME[10];
            UpdateSection();
        }

        public float PlateThicknes { get; set; }
        public WideFlangeSection WideFlange { get; set; }

        public override GeometricSection GetDominantSection(int index)
        {
            if (index == 0)
            {
                return WideFlange;
            }
            else if (index == 1)
            {
                // Returns the stored objects themselves, so changes to the result act on the
                // section directly.
                return Sections[1];
            }
            else if (index == 2)
            {
                return Sections[2];
            }
            else if (index == 3)
            {
                return Sections[3];
            }
            else
            {
                return Sections[4];
            }
         }

        public override int[] GetDominantSectionIndex()
        {
            // The gusset, index 4, is not offered.
            return new int[] {0,1,2,3 };
        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (index == 0)
            {
                // Copied into the existing WideFlange, so parts 0 and 1 keep the same object.
                var gelen = section.Clone() as WideFlangeSection;
                this.WideFlange.FromOtherSection(gelen);
            }
            else if (index == 1)
            {
                var _s0 = section as PlateSection;
                var s0 =( Sections[index] as PlateSection);
                s0.FromOtherSection(section);
                // vertical = L/2 - tw - tp/2. For example, 400, 6 and 8 give 190.
                var vertical = ReferanceLength / 2 - WebThickness - PlateThicknes / 2;

                // Indices 1–3 patch the parts in place and return before UpdateSection. A later
                // CreateParts places these parts by its own formulas. Needs at least 10 parts.
                parts[4].ObjectProperty = s0;
                parts[5].ObjectProperty = s0;
                parts[4].EleManOrientation = new Vector3(_s0.B / 2 + WebThickness / 2, 0, vertical);
                parts[5].EleManOrientation = new Vector3(0, 0, vertical);
                return;
            }
            else if (index == 2)
            {
                var _s0 = section as PlateSection;
                var s0 = (Sections[index] as PlateSection);
                s0.FromOtherSection(section);
                var horizontal = ReferanceLength / 2 - WebThickness / 2 - GussetPlateThickness / 2;
                var vertical = ReferanceLengthSide / 2 - WebThickness - PlateThicknes / 2;
                parts[2].ObjectProperty = s0;
                parts[3].ObjectProperty = s0;
                parts[6].ObjectProperty = s0;
                parts[7].ObjectProperty = s0;
                parts[2].EleManOrientation = new Vector3(_s0.B / 2 + WebThickness / 2, 0, vertical);
                parts[3].EleManOrientation = new Vector3(0, 0, vertical);
                // Equals 2*horizontal - s with s = B/2 + tw/2, the mirror of part 2 about x =
                // horizontal. For example, horizontal 189 and s 53 give 325; part 7 lands at 378.
                parts[6].EleManOrientation = new Vector3(_s0.B / 2 + WebThickness / 2 + 2 * (horizontal - (_s0.B / 2 + WebThickness / 2)), 0, vertical);
                parts[7].EleManOrientation = new Vector3(0 + 2 * horizontal, 0, vertical);
                return;

            }
            else if (index == 3)
            {
                var _s0 = section as PlateSection;
                var s0 = (Sections[index] as PlateSection);
                s0.FromOtherSection(section);

                parts[8].ObjectProperty = s0;
                // Parts 8 and 9 sit at x = ±(CrossWidth/2 - t/2).
                parts[8].EleManOrientation = new Vector3(CrossWidth / 2 - GussetPlateThickness / 2, 0, ReferanceLength / 2 - WebThickness / 2 - GussetPlateThickness / 2);
                parts[9].ObjectProperty = s0;
                parts[9].EleManOrientation = new Vector3(-(CrossWidth / 2 - GussetPlateThickness / 2), 0, ReferanceLength / 2 - WebThickness / 2 - GussetPlateThickness / 2);
                return;
            }
            else
            {
                // Sections[4] becomes a new object. Parts built before keep the previous one until
                // they are rebuilt.
                var gelen = section.Clone() as PlateSection;
                gelen.FromOtherSection(section);
                Sections[4] = gelen;
            }

            UpdateSection();
            
        }

        protected override void CreateParts()
        {
            // Clear existing parts
            parts = new ME[16];

            // Add WideFlange
            parts[0] = new ME(WideFlange, new Vector3(0, 0, 0));
            // The second flange is raised by ReferanceLengthSide - Height. For example, 500 and
            // 300 give 200.
            parts[1] = new ME(WideFlange, new Vector3(0, 0, ReferanceLengthSide - WideFlange.Height));

            // Add plates with specific orientations

            //1. TOP PLATE
            var vertical = ReferanceLengthSide / 2 - WideFlange.WebThickness - PlateThicknes / 2;
            var horizontal = ReferanceLength /2 - WebThickness / 2-GussetPlateThickness/2 ;
            parts[2] = new ME(Sections[1] as PlateSection, new Vector3(WideFlange.FlangeWidth / 2 + WebThickness / 2, 0, vertical));
            parts[3] = new ME(Sections[1] as PlateSection, new Vector3(0, 0, vertical));

            parts[4] = new ME(Sections[1] as PlateSection, new Vector3(-(WideFlange.FlangeWidth / 2 + WebThickness / 2), 0, vertical));
            parts[5] = new ME(Sections[1] as PlateSection, new Vector3(0, 0, vertical));


            //2. BOTTOM PLATE
            parts[6] = new ME(Sections[2] as PlateSection, new Vector3(WideFlange.FlangeWidth / 2 + WebThickness / 2, 0, -vertical));
            // x = horizontal - FW/2 + tw/2. For example, 189, FW 200 and tw 6 give 92.
            parts[7] = new ME(Sections[2] as PlateSection, new Vector3(horizontal-WideFlange.FlangeWidth / 2 + WebThickness / 2, 0,- vertical));

            parts[8] = new ME(Sections[2] as PlateSection, new Vector3(-(WideFlange.FlangeWidth / 2 + WebThickness / 2), 0, -vertical));
            // This resolves to FW/2 - tw/2.
            parts[9] = new ME(Sections[2] as PlateSection, new Vector3(-( -WideFlange.FlangeWidth / 2 + WebThickness / 2), 0, -vertical));

            //3. TOP GUSSET PLATE
            parts[10] = new ME(Sections[3] as PlateSection, new Vector3(0, 0, ReferanceLength / 2 - WebThickness / 2 - GussetPlateThickness / 2));
            parts[11] = new ME(Sections[3] as PlateSection, new Vector3(0, 0, -(ReferanceLength / 2 - WebThickness / 2 - GussetPlateThickness / 2)));

            // Four gusset squares at the corners, at ±(CrossWidth/2 - t/2) and ±(L/2 - tw/2 -
            // t/2).
            parts[12] = new ME(Sections[4] as PlateSection, new Vector3(CrossWidth / 2 - GussetPlateThickness / 2, 0, ReferanceLength / 2 - WebThickness / 2 - GussetPlateThickness / 2));
            parts[13] = new ME(Sections[4] as PlateSection, new Vector3(-(CrossWidth / 2 - GussetPlateThickness / 2), 0,  ReferanceLength / 2 - WebThickness / 2 - GussetPlateThickness / 2));
            parts[14] = new ME(Sections[4] as PlateSection, new Vector3(CrossWidth / 2 - GussetPlateThickness / 2, 0, -(ReferanceLength / 2 - WebThickness / 2 - GussetPlateThickness / 2)));
            parts[15] = new ME(Sections[4] as PlateSection, new Vector3(-(CrossWidth / 2 - GussetPlateThickness / 2), 0, -(ReferanceLength / 2 - WebThickness / 2 - GussetPlateThickness / 2)));
            // Called only after all sixteen parts exist, with the current thickness.
            base.SetGussetPlateThickness(GussetPlateThickness);

            UpdateName();
        }
        public override string ToString()
        {
            // Lists show the generated Name.
            return this.Name;
        }
    }
}
