using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Two parts: the angle at index 0, and a spacer of width AraMesafe and height 0.001 at index
    /// 1. SetDominantSection and SetGussetPlateThickness rely on this order.
    /// </summary>
    public partial class SteelGroupSectionDoubleAngels : SteelGroupSection
    {
        public SteelGroupSectionDoubleAngels()
        {
            // This placeholder name is overwritten once the angle is known.
            Name = $"DKSEC{1}-{2}";
            var Angel = new AnglesSection();
            this.Angel = Angel;
            Name = $"DKSEC{Angel.Name}";
            CreateParts();
        }

        public SteelGroupSectionDoubleAngels(AnglesSection angel,float aramesafe)
        {
            Name = $"DKSEC{1}-{2}";
            this.Angel = angel;

            // AraMesafe must be set before CreateParts, which uses it as the spacer width.
            AraMesafe = aramesafe;
            CreateParts();
        }


        protected override void UpdateName()
        {
            Name = $"DKSEC{Angel.GeometricSection.Name}";
        }


        // this is a dominant system not manual system
        // store with the id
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

        public override void SetDominantSection(SectionDesigner.GeometricSection section,int index)
        {
            base.SetDominantSection(section, index);
            switch (index)
            {
                case (int)SteelGrpSectionAngels.Main:
                    Angel.GeometricSection = section;

                    UpdateName();
                    // Clearing this makes the next AssingManuelSectionProperty call recompute with
                    // the new angle.
                    AssingSectionProperties = false;
                    parts[0].GeometricSection = section;
                    var baseline = parts[1].BaseLine;
                    // The existing base line start is changed in place by twice the angle's MaxX.
                    // For example, MaxX 50 and X 10 give 110. Repeated calls accumulate.
                    parts[1].BaseLine.Start.X = section.MaxX*2 + baseline.Start.X;
                    break;
            }
        }


        public float AraMesafe { get; set; }



        protected override void CreateParts()
        {
            // create two angles
            // create main part
            var partname = $"AnglesMain";
            var part = CreatePart(partname, Angel.GeometricSection, 4);
            var buindupsectionparameter = GetBuildUpParameter(part);
            buindupsectionparameter.fixInY = true;

            parts.Add(part);
            partname = $"AnglesAra";
            // A height of 0.001 keeps the spacer's area close to zero.
            var geo=new RectGeometry(AraMesafe, 0.001f);
            part = CreatePart(partname, geo, 4);
            parts.Add(part);

            buindupsectionparameter = GetBuildUpParameter(part);
            buindupsectionparameter.HeightMode = BuildUpSectionParameter.GeometricParameter.AutoGeometricParameter;
        }

        public override void SetGussetPlateThickness(float thickness)
        {
            var section = parts[0].GeometricSection;
            var polygons=section .geometry.Polygons;
            section.UpdateGussetPlateThicknes(thickness);
            var newpolygons = section.geometry.Polygons;
            parts[0].GeometricSection = section;
            // The area is divided by itself, so rate is 1 for any nonzero area.
            var rate = (float)section.geometry.Area / section.geometry.Area;


            var section2 = parts[1].GeometricSection;
            polygons = section2.geometry.Polygons;
            // The spacer must be a RectGeometry. Otherwise rectlocal is null.
            RectGeometry rectlocal = section2.geometry as RectGeometry;
            // For example, width 10 and thickness 8 give 28.
            var width = rectlocal.Width *2+ thickness;
            section2.UpdateGeometry( width/ rate, Parts[1].GeometricSection.geometry.Height);
            newpolygons = section2.geometry.Polygons;
            parts[1].GeometricSection = section2;
            var newrate = (float)section2.geometry.Area / section2.geometry.Area;
            var rr = rate + newrate;
        }

        public AnglesSection Angel { get; set; } = default;

        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return new DetailBase[0] { };
        }

        public override void AssingManuelSectionProperty()
        {
            if (AssingSectionProperties == false)
            {
                SectionPropertiesAsAngels(AraMesafe);
                AssingSectionProperties = true;
            }
        }
    }
}
