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
    /// Two wide flanges closed into a box by plates, with gusset plates. Sections: 0 the flange, 1
    /// the side plate, 2 the reference plate, 3 the cross plate, 4 the square gusset. The wide
    /// flanges stand one above the other, ReferanceLengthSide from the lower one's bottom to the
    /// upper one's top, the cross plate (CrossWidth wide) between them; the side plates
    /// (ReferanceLengthSide high) close the box at the flanges' edges, and the reference plates
    /// (ReferanceLength wide) cover it above and below. By default the cross plate fills the gap
    /// and the reference plates reach over the side plates.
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
            ReferanceLengthSide = 2 * WideFlange.Height + PlateThicknes;
            ReferanceLength = WideFlange.b + 2 * PlateThicknes;
            CrossWidth = WideFlange.b;
            Sections = new SE[5];
            Sections[0] = WideFlange;
            // The plate widths are taken from the reference lengths at construction. Later changes
            // to those lengths do not resize these plates.
            Sections[1] = PlateSectionStd.PlateSectionD(ReferanceLengthSide, PlateThicknes, ASectionProperty.SteelCode);
            Sections[2] = PlateSectionStd.PlateSectionD(ReferanceLength, PlateThicknes, ASectionProperty.SteelCode);
            Sections[3] = PlateSectionStd.PlateSectionD(CrossWidth, PlateThicknes, ASectionProperty.SteelCode);
            Sections[4] = PlateSectionStd.PlateSectionD(GussetPlateThickness, GussetPlateThickness, ASectionProperty.SteelCode);
            parts = new List<GroupSectionPart>(new ME[10]);
            UpdateSection();
        }

        public float PlateThicknes { get; set; }

        /// <summary>
        /// The box's height, the side plates' width.
        /// </summary>
        public float ReferanceLengthSide { get; set; }

        /// <summary>
        /// The reference (cover) plates' width.
        /// </summary>
        public float ReferanceLength { get; set; }

        /// <summary>
        /// The cross plate's width.
        /// </summary>
        public float CrossWidth { get; set; }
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
                // A copy, which parts 0 and 1 are laid from.
                var gelen = section.Clone() as WideFlangeSection;
                this.WideFlange = gelen;
            }
            else
            {
                // A plate sets the length its width stands for: the box's height (1), the cover
                // plates' width (2) or the cross plate's (3).
                Sections[index] = section;
                var width = ((RectangleSection)section).B;
                if (index == 1) ReferanceLengthSide = width;
                else if (index == 2) ReferanceLength = width;
                else if (index == 3) CrossWidth = width;
            }

            UpdateSection();
            
        }
        protected override void CreateParts()
        {
            // Clear existing parts
            parts = new List<GroupSectionPart>(new ME[7]);

            // Add WideFlange
            parts[0] = new ME(WideFlange, new Vector3(0, 0, 0));
            // The second flange is raised by ReferanceLengthSide - Height. For example, 500 and
            // 300 give 200.
            parts[1] = new ME(WideFlange, new Vector3(0, ReferanceLengthSide - WideFlange.Height, 0));

            // the plates' thicknesses, their middle height, and the box's bottom and top
            var side = (RectangleSection)Sections[1];
            var cover = (RectangleSection)Sections[2];
            var cross = (RectangleSection)Sections[3];
            var middle = (ReferanceLengthSide - WideFlange.Height) / 2;
            var bottom = -WideFlange.Height / 2;
            var top = ReferanceLengthSide - WideFlange.Height / 2;

            //1. SIDE PLATES, stood up at the flanges' edges
            parts[2] = new ME(side, new Vector3(WideFlange.b / 2 + side.H / 2, middle, 0), new Vector3(0, 0, (float)Math.PI / 2));
            parts[3] = new ME(side, new Vector3(-(WideFlange.b / 2 + side.H / 2), middle, 0), new Vector3(0, 0, (float)Math.PI / 2));

            //2. REFERENCE PLATES, below and above
            parts[4] = new ME(cover, new Vector3(0, bottom - cover.H / 2, 0));
            parts[5] = new ME(cover, new Vector3(0, top + cover.H / 2, 0));

            //3. CROSS PLATE, between the flanges
            parts[6] = new ME(cross, new Vector3(0, middle, 0));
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
