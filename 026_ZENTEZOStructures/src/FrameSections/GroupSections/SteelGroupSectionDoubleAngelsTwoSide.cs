using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class SteelGroupSectionDoubleAngelsTwoSide : SteelGroupSection
    {
        public SteelGroupSectionDoubleAngelsTwoSide()
        {
            Name = $"DKSEC{1}-{2}";
            var Angel = new AnglesSection();
            this.Angel = Angel;
            Name = $"DKSEC{Angel.Name}";
            // name live process
            UpdateName();
            AraMesafeX = 0;
            AraMesafeY = (MannualPart.BaseSection.Ymax + Angel.Ymax);

            CreateParts();
        }

        public SteelGroupSectionDoubleAngelsTwoSide(AnglesSection angel, float aramesafex, float aramesafey)
        {

            this.Angel = angel;
            AraMesafeX = aramesafex;
            AraMesafeY = aramesafey;
            CreateParts();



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

                    return Angel.GeometricSection;


                default:
                    return new AnglesSection().GeometricSection;
            }

        }

        public override void SetDominantSection(SectionDesigner.GeometricSection section, int index)
        {
            base.SetDominantSection(section, index);
        }
        /// <summary>
        /// Three parts: a main section with LeftBottom, then two angle parts. All three are built
        /// from the same Angel instance.
        /// </summary>
        protected override void CreateParts()
        {
            // The group angle is reset to 0 before the parts are built.
            Angle = 0f;
            var part = CreatePart("Main Section", Angel, 4);
            var buindupsectionparameter = GetBuildUpParameter(part);
            buindupsectionparameter.LeftBottom = true;

            parts.Add(part);

            var partname = Global.GetProperty("MainAnglePartName");
            var part0 = CreatePart(partname, Angel, 4);
            parts.Add(part0);

            partname = Global.GetProperty("MainAnglePartName");
            part0 = CreatePart(partname, Angel, 4);
            // AngleZ is set on the shared Angel after all three parts are created. Later reads of
            // Angel see -90.
            Angel.AngleZ = -90;

            parts.Add(part0);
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
                // Both spacings are passed, unlike the single spacing used for the double angle.
                SectionPropertiesAsAngels(AraMesafeX, AraMesafeY);
                AssingSectionProperties = true;
            }
        }
    }
}
