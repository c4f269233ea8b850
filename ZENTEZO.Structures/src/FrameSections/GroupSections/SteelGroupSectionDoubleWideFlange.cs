/*
 * Builds two identical wide flanges side by side and keeps the group editable. CreateParts places
 * one flange at the origin and the other to its left, with the spacing set by AraMesafe.
 * CreateDetails adds battens between the first two frames.
 */
using SectionDesigner;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Numerics;
using SectionDesigner.GroupSections;
using ZENTEZO.Structures.DataBases;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;
using SE = SectionDesigner.GeometricSection;
using SD = SectionDesigner;
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public class SteelGroupSectionDoubleWideFlange : SteelGroupSection
    {

        public SteelGroupSectionDoubleWideFlange() : base()
        {

            WideFlange = WideFlangeSectionStd.WideFlangeSectionD(4, ASectionProperty.SteelCode, true) as WideFlangeSection;
            AraMesafe = 10;
            Sections = new SE[1];
            Sections[0] = WideFlange;
            DetailSetting = new GroupBattenSetting();
            // Two empty slots let CreateParts assign both parts by index.
            parts = new List<GroupSectionPart>(new ME[2]);

            UpdateSection();
        }
        public SteelGroupSectionDoubleWideFlange(WideFlangeSection wideflabge, float aramesafe)
        {
            WideFlange = wideflabge;
            AraMesafe = aramesafe;
            UpdateSection();

        }

        protected override void CreateParts()
        {


            this.Sections = new SE[1] { this.WideFlange };
            parts = new List<GroupSectionPart>(new ME[2]);
            parts[0] = new ME(WideFlange, new Vector3(0, 0, 0));
            // The centres are TotalWidth + AraMesafe apart. For TotalWidth 100 and AraMesafe 10
            // the second flange sits at x = -110, so the group is not centred on the origin.
            parts[1] = new ME(WideFlange, new Vector3(-WideFlange.TotalWidth-AraMesafe, 0, 0));
            UpdateName();
        }

        public WideFlangeSection WideFlange { get; set; }
        public float AraMesafe { get; set; }
        public GroupBattenSetting DetailSetting { get; set; }
        public override DetailBase[] CreateDetails(Frame[] frames)
        {
            var detail0 = new GroupFrameBattens();
            // Reads frames[0] and frames[1], so fewer than two frames throws.
            detail0.CreateDetail(frames[0], frames[1]);

            return new DetailBase[] { detail0 };
        }

        public override int[] GetDominantSectionIndex()
        {
            // Only the wide flange is offered to the editor, and GetDominantSection returns it for
            // any index.
            return new int[] { 0 };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            if (index == 0)
            {
                return WideFlange;
            }
            else
            {
                return WideFlange;
            }

        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (index == 0)
            {
                // Other indices are ignored. A section that is not a wide flange sets WideFlange
                // to null.
                WideFlange = section as WideFlangeSection;
            }
        }
    }
}
