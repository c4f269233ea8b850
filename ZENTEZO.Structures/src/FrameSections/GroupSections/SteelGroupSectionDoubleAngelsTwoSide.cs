using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Numerics;
using SectionDesigner.GroupSections;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Two angles: the main one with its heel on the origin, the other turned a quarter turn
    /// clockwise (its legs along x and down) with its heel AraMesafeX across and AraMesafeY above
    /// the main one's. By default (0 across, twice the angle's height up) the toes of their upright
    /// legs meet and the pair makes a channel.
    /// </summary>
    public partial class SteelGroupSectionDoubleAngelsTwoSide : SteelGroupSection
    {
        public SteelGroupSectionDoubleAngelsTwoSide()
        {
            Name = $"DKSEC{1}-{2}";
            var Angel = new AnglesSection();
            this.Angel = Angel;
            Name = $"DKSEC{Angel.SectionName}";
            // name live process
            UpdateName();
            AraMesafeX = 0;
            // the main angle's top and the angle's height
            AraMesafeY = 2 * Angel.GetBound().Ymax;

            CreateParts();
        }

        public SteelGroupSectionDoubleAngelsTwoSide(AnglesSection angel, float aramesafex, float aramesafey)
        {

            this.Angel = angel;
            AraMesafeX = aramesafex;
            AraMesafeY = aramesafey;
            UpdateSection();
        }

        protected override void UpdateName()
        {
            base.UpdateName();
        }


        public override int[] GetDominantSectionIndex()
        {
            return new int[1] { 0 };
        }


        public override SectionDesigner.GeometricSection GetDominantSection(int index)
        {
            switch (index)
            {
                case 0:

                    return Angel;


                default:
                    return new AnglesSection();
            }

        }

        public override void SetDominantSection(SectionDesigner.GeometricSection section, int index)
        {
            if (index == 0)
            {
                Angel = (AnglesSection)section;
                UpdateSection();
            }
        }
        protected override void CreateParts()
        {
            parts = new List<GroupSectionPart>(new ME[2]);
            parts[0] = new ME(Angel, Vector3.Zero);
            parts[1] = new ME(Angel, new Vector3(AraMesafeX, AraMesafeY, 0), new Vector3(0, 0, (float)Math.PI / 2));
            UpdateName();
        }




        public AnglesSection Angel { get; set; } = default;



        public float AraMesafeX { get; set; } = 0;

        public float AraMesafeY { get; set; } = 0;





        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            // This combination produces no connection details.
            return new DetailBase[0] { };
        }

        public override void AssingManuelSectionProperty()
        {
            if (AssingSectionProperties == false)
            {
                // The values are worked out from the two angles laid at both spacings.
                UpdateSection();
                AssingSectionProperties = true;
            }
        }
    }
}
