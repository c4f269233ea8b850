/*
 * Models a group built from a main wide-flange section, a side wide-flange section and a gusset
 * plate, with name prefix "hac". UpdateSection keeps the side section in step with the main one
 * whenever their heights differ. It copies the main bottom-flange dimensions into both side
 * flanges, derives the side web and connection values, reruns ReadProperties and copies the
 * material-work entries into the group's Cross. SetDominantSection and SetGussetPlateThickness
 * both end in UpdateSection, and HHalf combines the main height with the plate thickness. Both
 * sections must be set before these run, because UpdateSection reads them without a null check.
 */
using System.Runtime.CompilerServices;
using SectionDesigner;
using ZENTEZO;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public class SteelGroupSectionHac : SteelGroupSection
    {

        /// <summary>
        /// Added to ConnectionWebHeight; no code in this class assigns it, so here it stays at the
        /// float default 0.
        /// </summary>
        float ColonSpaceY;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionHac()
        {
            _Name.Prefix = "hac";
        }
        /// <summary>
        /// HHalf is half the main height plus the plate, so height 400 with plate 10 gives 210. The
        /// getter needs MainWideFlange set, and the setter hands the value to ConstHelper.SetHHalf.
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
        /// Index 0 replaces the main section and index 1 reshapes the side section from the input.
        /// Other indices, and input that is not a WideFlangeSection, change nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is WideFlangeSection == false) return;
            WideFlangeSection temp = (WideFlangeSection)section;

            if (index == 0)
            {
                FlexsionCheckResultStr = null;
                // HHalf is read before the main section is replaced, so it uses the old height.
                // Old height 400 with plate 10 gives 210, and a new height of 410 sets the plate
                // to 205 − 210 = −5. SetGussetPlateThickness already runs UpdateSection once,
                // against the old main section.
                if (MainWideFlange.Height != temp.Height)
                {
                    SetGussetPlateThickness(temp.Height / 2 - HHalf);
                }
                // The main section and the input go to CopyWideFlangeSection, then UpdateSection
                // brings the side section into line with the result.
                ConstHelper.CopyWideFlangeSection(MainWideFlange, (WideFlangeSection)section);
                UpdateSection();

            }
            if (index == 1 && temp is not null)
            {
                FlexsionCheckResultStr = null;
                // Both side flanges take the input's bottom-flange values. Of the input's top
                // flange, only the centre and inside thicknesses are read, below.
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
                // The web height takes the input's top-flange centre thickness. The connection web
                // thickness is 1.7 times the web, so web 10 gives 17. A top inside thickness of 12
                // gives a connection web height of 24 plus ColonSpaceY.
                SideWideFlange.WebHeight = temp.TopFlangeThicknessCenter;

                SideWideFlange.ConnectionWebThickness = temp.WebThickness * 1.7f;
                SideWideFlange.ConnectionWebHeight = temp.TopFlangeThicknessInside * 2 + ColonSpaceY;

                // Marks the side section changed, then reruns ReadProperties on its new
                // dimensions.
                SideWideFlange.IsChanged = true;
                SideWideFlange.ReadProperties();


                // Entries 0 to 10 of both material-work arrays come from the input's Cross. Both
                // arrays on each side need at least eleven entries, or the indexing throws.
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

                // This UpdateSection acts only if the main and side heights differ. In that case
                // it overwrites the side values and material entries just taken from the input
                // with the main section's.
                UpdateSection();
            }
        }

        /// <summary>
        /// Changing the thickness changes HHalf, and UpdateSection then resyncs the side section.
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
            // Returns early until both sections are set, so setting only the main section does
            // nothing more here.
            if (MainWideFlange is null || SideWideFlange is null) return;
            // Replaces _WideFlange2 with what CloneWideFlangeSection returns for the side section,
            // then marks that object changed and rereads its properties. Later edits through
            // SideWideFlange go to this returned object.
            _WideFlange2 = ConstHelper.CloneWideFlangeSection(SideWideFlange);
            SideWideFlange.IsChanged = true;
            SideWideFlange.ReadProperties();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateSection()
        {
            // Nothing happens when the heights match, so a side section of equal height keeps its
            // own flange and web values.
            if (MainWideFlange.Height != SideWideFlange.Height)
            {
                // The side top flange takes the main bottom-flange values, and so does the side
                // bottom flange below, so both side flanges match the main bottom flange.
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

                // Main web 10 and top inside thickness 12 give a connection web thickness of 17
                // and a height of 24 plus ColonSpaceY.
                SideWideFlange.ConnectionWebThickness = MainWideFlange.WebThickness * 1.7f;
                SideWideFlange.ConnectionWebHeight = MainWideFlange.TopFlangeThicknessInside * 2 + ColonSpaceY;

                SideWideFlange.IsChanged = true;
                SideWideFlange.ReadProperties();

                // Copies entries 0 to 10 of the main section's positive and negative material-work
                // arrays into the group's Cross, as SetDominantSection does from its input.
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
                // reread, then CreateParts runs.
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
                // Same steps as the main setter. Once the main section is also set, CreateParts
                // leaves the stored side section as the object CloneWideFlangeSection returned.
                _WideFlange2 = value;
                _WideFlange2.IsChanged = true;
                _WideFlange2.ReadProperties();
                CreateParts();
            }
        }
    }

}
