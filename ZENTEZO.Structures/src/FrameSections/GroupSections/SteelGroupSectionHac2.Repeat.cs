/*
 * Builds a group from a main wide-flange section, a side wide-flange section and a gusset plate,
 * with name prefix "hac". When the main and side heights differ, UpdateSection copies the main
 * bottom-flange dimensions into both side flanges and derives the side web and connection values.
 * It then reruns ReadProperties and copies eleven material-work entries of each sign into the
 * group's Cross. SetDominantSection and SetGussetPlateThickness both finish with UpdateSection,
 * and HHalf adds the plate thickness to half the main height. Both sections have to be set first,
 * since UpdateSection and HHalf dereference them directly.
 */
using System.Runtime.CompilerServices;
using SectionDesigner;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{

    public class SteelGroupSectionHac2 : SteelGroupSection
    {

        /// <summary>
        /// Used only as an addend of ConnectionWebHeight; nothing in this class assigns it, so it
        /// holds 0 here.
        /// </summary>
        float ColonSpaceY;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionHac2()
        {
            _Name.Prefix = "hac";
        }
        /// <summary>
        /// Height 400 and plate 10 give an HHalf of 210. Reading it needs MainWideFlange set, and
        /// assigning it defers to ConstHelper.SetHHalf.
        /// </summary>
        public float HHalf { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.MainWideFlange.Height / 2 + _GussetPlateThickness; } [MethodImpl(MethodImplOptions.NoInlining)] set { ConstHelper.SetHHalf(this, value); } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] GetDominantSectionIndex()
        {
            return ConstHelper.CreateIndexArray<int>(2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override GeometricSection GetDominantSection(int index)
        {
            return ConstHelper.GetSection<WideFlangeSection>(index);
        }

        /// <summary>
        /// Index 0 replaces the main section and index 1 reshapes the side section. Any other
        /// index, or input that is not a WideFlangeSection, leaves everything as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is WideFlangeSection == false) return;
            WideFlangeSection temp = (WideFlangeSection)section;

            if (index == 0)
            {
                FlexsionCheckResultStr = null;
                // HHalf still holds the old main height at this point. For example, old height 400
                // with plate 10 gives 210. A new height of 410 sets the plate to 210 − 205 = 5.
                if (MainWideFlange.Height != temp.Height)
                {
                    // This call already runs UpdateSection once, against the main section before
                    // the copy below.
                    SetGussetPlateThickness(HHalf - temp.Height / 2);
                }
                // The main section and the input are passed to CopyWideFlangeSection, and
                // UpdateSection then resyncs the side section.
                ConstHelper.CopyWideFlangeSection(MainWideFlange, (WideFlangeSection)section);
                UpdateSection();

            }
            if (index == 1 && temp is not null)
            {
                FlexsionCheckResultStr = null;
                // Both side flanges are filled from the input's bottom flange, and only two
                // top-flange thicknesses of the input are read further down.
                SideWideFlange.TopFlangeWidthTop = temp.BottomFlangeWidthTop;
                SideWideFlange.TopFlangeWidthBottom = temp.BottomFlangeWidthBottom;
                SideWideFlange.TopFlangeThicknessEdge = temp.BottomFlangeThicknessEdge;
                SideWideFlange.TopFlangeThicknessInside = temp.BottomFlangeThicknessInside;
                SideWideFlange.TopFlangeThicknessCenter = temp.BottomFlangeThicknessCenter;
                SideWideFlange.TopFlangeRadiusInner = temp.BottomFlangeRadiusInner;
                SideWideFlange.TopFlangeThicknessIslak = temp.BottomFlangeThicknessIslak;


                SideWideFlange.BottomFlangeWidthTop = temp.BottomFlangeWidthTop;
                SideWideFlange.BottomFlangeWidthBottom = temp.BottomFlangeWidthBottom;
                SideWideFlange.BottomFlangeThicknessEdge = temp.BottomFlangeThicknessEdge;
                SideWideFlange.BottomFlangeThicknessInside = temp.BottomFlangeThicknessInside;
                SideWideFlange.BottomFlangeThicknessCenter = temp.BottomFlangeThicknessCenter;
                SideWideFlange.BottomFlangeRadiusInner = temp.BottomFlangeRadiusInner;
                SideWideFlange.BottomFlangeThicknessIslak = temp.BottomFlangeThicknessIslak;

                SideWideFlange.WebThickness = temp.WebThickness;
                // The web height uses the input's top-flange centre thickness. The connection web
                // is 1.7 times the input web, so 10 gives 17. A top inside thickness of 12 gives a
                // connection height of 24 plus ColonSpaceY.
                SideWideFlange.WebHeight = temp.TopFlangeThicknessCenter;

                SideWideFlange.ConnectionWebThickness = temp.WebThickness * 1.7f;
                SideWideFlange.ConnectionWebHeight = temp.TopFlangeThicknessInside * 2 + ColonSpaceY;

                // The changed flag is set before ReadProperties reruns on the side section's new
                // dimensions.
                SideWideFlange.IsChanged = true;
                SideWideFlange.ReadProperties();


                // Eleven entries, 0 to 10, of each material-work array come from the input's
                // Cross, so all four arrays must hold at least that many.
                Cross.MateryalsWorkPositive[0] = temp.Cross.MateryalsWorkPositive[0];
                Cross.MateryalsWorkPositive[1] = temp.Cross.MateryalsWorkPositive[1];
                Cross.MateryalsWorkPositive[2] = temp.Cross.MateryalsWorkPositive[2];
                Cross.MateryalsWorkPositive[3] = temp.Cross.MateryalsWorkPositive[3];
                Cross.MateryalsWorkPositive[4] = temp.Cross.MateryalsWorkPositive[4];
                Cross.MateryalsWorkPositive[5] = temp.Cross.MateryalsWorkPositive[5];
                Cross.MateryalsWorkPositive[6] = temp.Cross.MateryalsWorkPositive[6];
                Cross.MateryalsWorkPositive[7] = temp.Cross.MateryalsWorkPositive[7];
                Cross.MateryalsWorkPositive[8] = temp.Cross.MateryalsWorkPositive[8];
                Cross.MateryalsWorkPositive[9] = temp.Cross.MateryalsWorkPositive[9];
                Cross.MateryalsWorkPositive[10] = temp.Cross.MateryalsWorkPositive[10];

                Cross.MateryalsWorkNegative[0] = temp.Cross.MateryalsWorkNegative[0];
                Cross.MateryalsWorkNegative[1] = temp.Cross.MateryalsWorkNegative[1];
                Cross.MateryalsWorkNegative[2] = temp.Cross.MateryalsWorkNegative[2];
                Cross.MateryalsWorkNegative[3] = temp.Cross.MateryalsWorkNegative[3];
                Cross.MateryalsWorkNegative[4] = temp.Cross.MateryalsWorkNegative[4];
                Cross.MateryalsWorkNegative[5] = temp.Cross.MateryalsWorkNegative[5];
                Cross.MateryalsWorkNegative[6] = temp.Cross.MateryalsWorkNegative[6];
                Cross.MateryalsWorkNegative[7] = temp.Cross.MateryalsWorkNegative[7];
                Cross.MateryalsWorkNegative[8] = temp.Cross.MateryalsWorkNegative[8];
                Cross.MateryalsWorkNegative[9] = temp.Cross.MateryalsWorkNegative[9];
                Cross.MateryalsWorkNegative[10] = temp.Cross.MateryalsWorkNegative[10];

                // If the main and side heights differ, this call replaces the side values and
                // material entries copied from the input with the main section's.
                UpdateSection();
            }
        }
        /// <summary>
        /// A new thickness shifts HHalf, so the side section is resynced straight after.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetGussetPlateThickness(float thickness)
        {
            _GussetPlateThickness = thickness;
            UpdateSection();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateParts()
        {
            // Does nothing until both sections are set, so the order of the two setters decides
            // when this first acts.
            if (MainWideFlange is null || SideWideFlange is null) return;
            // _WideFlange2 becomes the object CloneWideFlangeSection returns for the side section,
            // which is then marked changed and reread. Later edits through SideWideFlange reach
            // that object.
            _WideFlange2 = ConstHelper.CloneWideFlangeSection(SideWideFlange);
            SideWideFlange.IsChanged = true;
            SideWideFlange.ReadProperties();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateSection()
        {
            // When the heights are equal, the side section keeps whatever flange and web values it
            // has.
            if (MainWideFlange.Height != SideWideFlange.Height)
            {
                // Both side flanges take the main bottom-flange values, not the main top flange.
                SideWideFlange.TopFlangeWidthTop = MainWideFlange.BottomFlangeWidthTop;
                SideWideFlange.TopFlangeWidthBottom = MainWideFlange.BottomFlangeWidthBottom;
                SideWideFlange.TopFlangeThicknessEdge = MainWideFlange.BottomFlangeThicknessEdge;
                SideWideFlange.TopFlangeThicknessInside = MainWideFlange.BottomFlangeThicknessInside;
                SideWideFlange.TopFlangeThicknessCenter = MainWideFlange.BottomFlangeThicknessCenter;
                SideWideFlange.TopFlangeRadiusInner = MainWideFlange.BottomFlangeRadiusInner;
                SideWideFlange.TopFlangeThicknessIslak = MainWideFlange.BottomFlangeThicknessIslak;


                SideWideFlange.BottomFlangeWidthTop = MainWideFlange.BottomFlangeWidthTop;
                SideWideFlange.BottomFlangeWidthBottom = MainWideFlange.BottomFlangeWidthBottom;
                SideWideFlange.BottomFlangeThicknessEdge = MainWideFlange.BottomFlangeThicknessEdge;
                SideWideFlange.BottomFlangeThicknessInside = MainWideFlange.BottomFlangeThicknessInside;
                SideWideFlange.BottomFlangeThicknessCenter = MainWideFlange.BottomFlangeThicknessCenter;
                SideWideFlange.BottomFlangeRadiusInner = MainWideFlange.BottomFlangeRadiusInner;
                SideWideFlange.BottomFlangeThicknessIslak = MainWideFlange.BottomFlangeThicknessIslak;

                SideWideFlange.WebThickness = MainWideFlange.WebThickness;
                SideWideFlange.WebHeight = MainWideFlange.TopFlangeThicknessCenter;

                // Main web 10 and top inside thickness 12 give 17 and 24 plus ColonSpaceY.
                SideWideFlange.ConnectionWebThickness = MainWideFlange.WebThickness * 1.7f;
                SideWideFlange.ConnectionWebHeight = MainWideFlange.TopFlangeThicknessInside * 2 + ColonSpaceY;

                SideWideFlange.IsChanged = true;
                SideWideFlange.ReadProperties();

                // Copies entries 0 to 10 of the main section's material-work arrays, positive then
                // negative, into the group's Cross.
                Cross.MateryalsWorkPositive[0] = MainWideFlange.Cross.MateryalsWorkPositive[0];
                Cross.MateryalsWorkPositive[1] = MainWideFlange.Cross.MateryalsWorkPositive[1];
                Cross.MateryalsWorkPositive[2] = MainWideFlange.Cross.MateryalsWorkPositive[2];
                Cross.MateryalsWorkPositive[3] = MainWideFlange.Cross.MateryalsWorkPositive[3];
                Cross.MateryalsWorkPositive[4] = MainWideFlange.Cross.MateryalsWorkPositive[4];
                Cross.MateryalsWorkPositive[5] = MainWideFlange.Cross.MateryalsWorkPositive[5];
                Cross.MateryalsWorkPositive[6] = MainWideFlange.Cross.MateryalsWorkPositive[6];
                Cross.MateryalsWorkPositive[7] = MainWideFlange.Cross.MateryalsWorkPositive[7];
                Cross.MateryalsWorkPositive[8] = MainWideFlange.Cross.MateryalsWorkPositive[8];
                Cross.MateryalsWorkPositive[9] = MainWideFlange.Cross.MateryalsWorkPositive[9];
                Cross.MateryalsWorkPositive[10] = MainWideFlange.Cross.MateryalsWorkPositive[10];

                Cross.MateryalsWorkNegative[0] = MainWideFlange.Cross.MateryalsWorkNegative[0];
                Cross.MateryalsWorkNegative[1] = MainWideFlange.Cross.MateryalsWorkNegative[1];
                Cross.MateryalsWorkNegative[2] = MainWideFlange.Cross.MateryalsWorkNegative[2];
                Cross.MateryalsWorkNegative[3] = MainWideFlange.Cross.MateryalsWorkNegative[3];
                Cross.MateryalsWorkNegative[4] = MainWideFlange.Cross.MateryalsWorkNegative[4];
                Cross.MateryalsWorkNegative[5] = MainWideFlange.Cross.MateryalsWorkNegative[5];
                Cross.MateryalsWorkNegative[6] = MainWideFlange.Cross.MateryalsWorkNegative[6];
                Cross.MateryalsWorkNegative[7] = MainWideFlange.Cross.MateryalsWorkNegative[7];
                Cross.MateryalsWorkNegative[8] = MainWideFlange.Cross.MateryalsWorkNegative[8];
                Cross.MateryalsWorkNegative[9] = MainWideFlange.Cross.MateryalsWorkNegative[9];
                Cross.MateryalsWorkNegative[10] = MainWideFlange.Cross.MateryalsWorkNegative[10];
            }
        }
        public WideFlangeSection MainWideFlange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _WideFlange;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null value throws at IsChanged. Otherwise the section is marked changed and
                // reread, and CreateParts follows.
                _WideFlange = value;
                _WideFlange.IsChanged = true;
                _WideFlange.ReadProperties();
                CreateParts();
            }
        }
        public WideFlangeSection SideWideFlange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _WideFlange2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Same steps as the main setter. When the main section is already set, CreateParts
                // then swaps the stored value for the object CloneWideFlangeSection returns.
                _WideFlange2 = value;
                _WideFlange2.IsChanged = true;
                _WideFlange2.ReadProperties();
                CreateParts();
            }
        }
    }

}
