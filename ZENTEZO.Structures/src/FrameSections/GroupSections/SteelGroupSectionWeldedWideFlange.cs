/*
 * Builds a welded I-section from rectangular plates and keeps it editable. The seven plate
 * sections are created once in the constructor. CreateParts resizes them in place from B1, B2 and
 * T1 to T3, then lays out the top flange, the web and the bottom flange. The editor reads copies
 * of the plates through GetDominantSection and writes sizes back through SetDominantSection, which
 * ends with UpdateSection to lay the parts out again.
 */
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
    /// A welded I-section made of plates: the top flange B1 wide and T1 thick, the web B2 high and
    /// T2 thick (a plate turned a quarter turn), the bottom flange B1 wide and T3 thick. Seven
    /// plate sections are kept for the editor: each thickness at both widths, and a gusset.
    /// </summary>
    public partial class SteelGroupSectionWeldedWideFlange : SteelGroupSection
    {

        public SteelGroupSectionWeldedWideFlange() : base()
        {
         
            GussetPlateThickness = 16;
            HasGussetPlate = false;
            B1 = 100;
            B2 = 100;
            T1 = 10;
            T2 = 10;
            T3 = 10;
            H = 10;
            // Slots 0 to 2 are B1 wide at T1, T2 and T3, slots 3 to 5 are B2 wide at the same
            // thicknesses, and slot 6 is the square gusset.
            Sections = new SE[7];
            Sections[0] = new RectangleSection(B1, T1);
            Sections[1] = new RectangleSection(B1, T2);
            Sections[2] = new RectangleSection(B1, T3);
            Sections[3] = new RectangleSection(B2, T1);
            Sections[4] = new RectangleSection(B2, T2);
            Sections[5] = new RectangleSection(B2, T3);
            Sections[6] = new RectangleSection(GussetPlateThickness, GussetPlateThickness);
            // Three empty slots let CreateParts assign the parts by index.
            parts = new List<GroupSectionPart>(new ME[3]);
            UpdateSection();
        }
        public float B1 { get; set; }
        public float B2 { get; set; }
        public float T1 { get; set; }
        public float T2 { get; set; }
        public float T3 { get; set; }
        public float H { get; set; }
        protected override void CreateParts()
        {
            // Create parts based on the standard welded I-beam layout
            // Top flange plates
            var a = Sections[0] as RectangleSection;
            // Each cast needs a RectangleSection in its slot. Any other type gives null, and
            // setting its size then throws.
            a.B = B1;
            a.H = T1;
            var b = Sections[1] as RectangleSection;
            b.B = B1;
            b.H = T2;
            var c = Sections[2] as RectangleSection;
            c.B = B1;
            c.H = T3;
            var d = Sections[3] as RectangleSection;
            d.B = B2;
            d.H = T1;
            var e0 = Sections[4] as RectangleSection;
            e0.B = B2;
            e0.H = T2;
            var f = Sections[5] as RectangleSection;
            f.B = B2;
            f.H = T3;
            var g = Sections[6] as RectangleSection;
            g.B = GussetPlateThickness;
            g.H = GussetPlateThickness;

            // These are the same resized objects, so references already held to them stay valid.
            this.Sections = new SE[7] { a, b, c, d, e0, f, g };
            parts = new List<GroupSectionPart>(new ME[3]);
            // The flanges on the web's top and bottom edges, the web turned upright between them.
            parts[0] = new ME(a, new Vector3(0, B2 / 2 + T1 / 2, 0));
            // The web plate is B2 wide and T2 thick, so turned a quarter turn it spans y = ±B2/2.
            parts[1] = new ME(e0, new Vector3(0, 0, 0), new Vector3(0, 0, (float)Math.PI / 2));
            // For B2 100 and T1 = T3 = 10 the flanges centre at y = ±55, and their inner faces
            // meet the web's ends at ±50.
            parts[2] = new ME(c, new Vector3(0, -B2 / 2 - T3 / 2, 0));
            UpdateName();
        }

        public override DetailBase[] CreateDetails(Frame[] frames)
        {

            // This group creates no connection details.
            return new DetailBase[] { };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            if (index == 0)
            {
                // Returns copies, so editing the returned plate leaves the group's sections
                // untouched until it is set back.
                return (GeometricSection)Sections[0].CreateCopy();
            }
            else if (index == 1)
            {
                // Index 1 is the B2-wide plate at T1, and every higher index yields the gusset.
                return (GeometricSection)Sections[3].CreateCopy();
            }
            else
            {
                return (GeometricSection)Sections[6].CreateCopy();
            }
        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (index == 0)
            {
                // All seven plates, the gusset included, take the given width and thickness.
                for (int i = 0; i < Sections.Length; i++)
                {
                    var h = section as RectangleSection;
                    var h2 = Sections[i] as RectangleSection;
                    h2.B = h.B;
                    h2.H = h.H;
                }
            }
            else if (index == 1)
            {
                var _section = section as RectangleSection;
                // Index 1 replaces the T2 plates at both widths with new objects of the given
                // size. Index 2 below does the same for the T3 plates.
                Sections[1] = new RectangleSection(_section.B, _section.H);
                Sections[4] = new RectangleSection(_section.B, _section.H);
            }
            else if (index == 2)
            {
                var _section = section as RectangleSection;
                Sections[2] = new RectangleSection(_section.B, _section.H);
                Sections[5] = new RectangleSection(_section.B, _section.H);
            }
            else
            {
                var _section = section as RectangleSection;
                Sections[6] = new RectangleSection(_section.B, _section.H);
            }

            UpdateSection();
            
        }

        public override int[] GetDominantSectionIndex()
        {
            // Paired with GetDominantSection, index 1 yields the B2-wide T1 plate, while indices 2
            // and 3 yield the gusset.
            return new int[] {1,2,3 };
           
        }
    }
}
