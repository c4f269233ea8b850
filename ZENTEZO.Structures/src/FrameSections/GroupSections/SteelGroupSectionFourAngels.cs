/*
 * Builds a group of four equal angles placed at the corners around the centre, each turned a
 * further quarter turn, and keeps it editable. CreateParts lays the one angle section four times
 * from AraMesafeX and AraMesafeY. The SpaceX and SpaceY setters and SetDominantSection change
 * those inputs and call UpdateSection to lay the parts out again. CreateDetails only updates the
 * batten setting and returns no details.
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
using ZENTEZO.Structures.DataBases;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;
using SE = SectionDesigner.GeometricSection;
using SD = SectionDesigner;
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class SteelGroupSectionFourAngels : SteelGroupSection
    {

        public SteelGroupSectionFourAngels() : base()
        {
            WebThickness = 10;
            GussetPlateThickness = 16;
            Angel = AnglesSectionStd.AngleSectionL(40, ASectionProperty.SteelCode, true);
            AraMesafeX = 10;
            AraMesafeY = 10;
            Sections = new SE[1];
            Sections[0] = Angel;
            DetailSetting = new GroupBattenSetting();
            // Four empty slots let CreateParts assign the parts by index.
            parts = new List<GroupSectionPart>(new ME[4]);
            UpdateSection();
        }
        public SteelGroupSectionFourAngels(AnglesSection angel, float aramesafe, float aramesafey)
        {
            GussetPlateThickness = 16;
            Angel = angel;
            AraMesafeX = aramesafe;
            AraMesafeY = aramesafey;
            UpdateSection();

        }
        protected override void CreateParts()
        {

            this.Sections = new SE[1] { this.Angel };
            // Each layout sets Y equal to X, so the corners form a square. With X 10 the angles
            // sit at (±10, ±10).
            AraMesafeY = 1 *AraMesafeX;
            parts = new List<GroupSectionPart>(new ME[4]);
            parts[0] = new ME(Angel, new Vector3(-AraMesafeX, -AraMesafeY, 0));
            // Parts 1 to 3 each turn a further quarter turn clockwise about z: -π/2, -π and -3π/2.
            parts[1] = new ME(Angel, new Vector3(AraMesafeX, -AraMesafeY, 0), new Vector3(0, 0, -(float)Math.PI / 2));
            parts[2] = new ME(Angel, new Vector3(AraMesafeX, AraMesafeY, 0), new Vector3(0, 0, -(float)Math.PI));
            parts[3] = new ME(Angel, new Vector3(-AraMesafeX, AraMesafeY, 0), new Vector3(0, 0, -(float)Math.PI * 3.0f / 2.0f));
            UpdateName();
        }
        public AnglesSection Angel { get; set; }
        public float AraMesafeX { get; set; }
        public float AraMesafeY { get; set; }

        /// <summary>
        /// The spacings as the compound editor sets them: the parts are laid out again.
        /// </summary>
        public float SpaceX { get => AraMesafeX; set { AraMesafeX = value; UpdateSection(); } }

        public float SpaceY { get => AraMesafeY; set { AraMesafeY = value; UpdateSection(); } }
        public GroupBattenSetting DetailSetting { get; set; }
        public override DetailBase[] CreateDetails(Frame[] frames)
        {
            var groupBatten = DetailSetting;
            // This is an exact float comparison. ParametreLu is true only when Y is exactly twice
            // X, as with X 10 and Y 20; X 10 and Y 10 give false. DetailSetting must be set, which
            // the parameterless constructor does.
            if ( AraMesafeY !=2f*AraMesafeX)
            {
                groupBatten.ParametreLu = false;
            }
            else
            {
                groupBatten.ParametreLu = true;
            }
            // No details are returned for this group.
            return new DetailBase[] { };
        }

        public override int[] GetDominantSectionIndex()
        {
          return new int[]{0 };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            if (index == 0)
            {
                return Angel;
            }
            else
            {
                return Angel;
            }
        
        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (index == 0)
            {
                 // Only an angle at index 0 replaces Angel and is laid out again. Any other
                 // section or index leaves the group unchanged.
                 if (section is AnglesSection angel)
                 {
                     Angel = angel;
                     UpdateSection();
                 }
            }
        }
    }
}
