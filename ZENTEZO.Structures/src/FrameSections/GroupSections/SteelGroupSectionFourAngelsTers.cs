/*
 * Builds a group of four equal angles at the corners around the centre, each flipped over by a
 * half turn about y on top of its quarter turn about z. CreateParts lays the one angle section at
 * (±AraMesafeX, ±AraMesafeY). The SpaceX and SpaceY setters and SetDominantSection change those
 * inputs and call UpdateSection to lay the parts out again.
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
    public partial class SteelGroupSectionFourAngelsTers : SteelGroupSection
    {

        public SteelGroupSectionFourAngelsTers() : base()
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
        public SteelGroupSectionFourAngelsTers(AnglesSection angel, float aramesafe, float aramesafey)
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
            // Y is kept as set here, so the corners may form a rectangle. With X 10 and Y 15 the
            // angles sit at (±10, ±15).
            parts = new List<GroupSectionPart>(new ME[4]);
            // Every part carries the same half turn about y, while the z turns run 0, -π/2, -π and
            // -3π/2.
            parts[0] = new ME(Angel, new Vector3(-AraMesafeX, -AraMesafeY, 0),new Vector3(0,(float)Math.PI,0));
            parts[1] = new ME(Angel, new Vector3(AraMesafeX, -AraMesafeY, 0), new Vector3(0, (float)Math.PI,-(float)Math.PI / 2));
            parts[2] = new ME(Angel, new Vector3(AraMesafeX, AraMesafeY, 0), new Vector3(0, (float)Math.PI, -(float)Math.PI ));
            parts[3] = new ME(Angel, new Vector3(-AraMesafeX, AraMesafeY, 0), new Vector3(0, (float)Math.PI,-(float)Math.PI * 3.0f / 2.0f));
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

        public override int[] GetDominantSectionIndex()
        {
          // Only index 0, the angle, is offered to the editor, and GetDominantSection returns the
          // angle for any index.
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
                 // Only an angle at index 0 replaces Angel and triggers a new layout. Anything
                 // else is ignored.
                 if (section is AnglesSection angel)
                 {
                     Angel = angel;
                     UpdateSection();
                 }
            }
        }
    }
}
