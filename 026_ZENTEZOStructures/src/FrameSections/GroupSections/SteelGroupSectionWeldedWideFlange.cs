using SectionDesigner;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Security.Cryptography.X509Certificates;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;
using SE = ZENTEZO.Structures.FrameSections.SingleSections.SteelSingleSection;
using SD = SectionDesigner;
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// A welded I-section made of plates: three stacked plates, three turned plates, the same
    /// mirrored on the other side, and a gusset. Seven plate sections are shared by the parts.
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
            // Order: 0–2 are B1 wide with thicknesses T1..T3, 3–5 are B2 wide with T1..T3, and 6
            // is a square gusset t by t.
            Sections = new SE[7];
            Sections[0] = PlateSectionStd.PlateSectionD(B1, T1, ASectionProperty.SteelCode, true);
            Sections[1] = PlateSectionStd.PlateSectionD(B1, T2, ASectionProperty.SteelCode, true);
            Sections[2] = PlateSectionStd.PlateSectionD(B1, T3, ASectionProperty.SteelCode, true);
            Sections[3] = PlateSectionStd.PlateSectionD(B2, T1, ASectionProperty.SteelCode, true);
            Sections[4] = PlateSectionStd.PlateSectionD(B2, T2, ASectionProperty.SteelCode, true);
            Sections[5] = PlateSectionStd.PlateSectionD(B2, T3, ASectionProperty.SteelCode, true);
            Sections[6] = PlateSectionStd.PlateSectionD( GussetPlateThickness, GussetPlateThickness, ASectionProperty.SteelCode, true);
            parts = new ME[7];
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
            var a = Sections[0] as PlateSection;
            // Every rebuild resets the plate sizes from B1, B2, T1–T3 and the gusset thickness.
            // These fields, not the section objects, carry the sizes across rebuilds.
            a.A = B1;
            a.B=T1;
            var b = Sections[1] as PlateSection;
            b.A = B1;
            b.B = T2;
            var c = Sections[2] as PlateSection;
            c.A = B1;
            c.B = T3;
            var d = Sections[3] as PlateSection;
            d.A = B2;
            d.B = T1;
            var e0 = Sections[4] as PlateSection;
            e0.A = B2;
            e0.B = T2;
            var f = Sections[5] as PlateSection;
            f.A = B2;
            f.B = T3;
            var g = Sections[6] as PlateSection;
            g.A = GussetPlateThickness;
            g.B = GussetPlateThickness;

            // A PlateSection[] stored in an SE[] slot works through array covariance. Storing a
            // non-plate section in it later throws ArrayTypeMismatchException.
            this.Sections = new PlateSection[7] { a, b, c, d, e0, f, g };
            // Parts 0–5 are one side, 7–12 the mirror, and 13 the gusset.
            parts = new ME[14];

            // Top flange section (top half)
            parts[0] = new ME(a, new Vector3(0, 0, -WebThickness / 2f - T1 - T2 - T3 / 2));
            parts[1] = new ME(b, new Vector3(0, 0, -WebThickness / 2f - T1 - T2 / 2));
            parts[2] = new ME(c, new Vector3(0, 0, -WebThickness / 2f - T1/2));
            // Parts 3–5 are turned 90° about both Y and Z.
            parts[3] = new ME(d, new Vector3(0, T1 - B2, -WebThickness / 2f - T2 - T3 / 2), new Vector3(0, MathHelper.DegreesToRadians(90), MathHelper.DegreesToRadians(90)));
            parts[4] = new ME(e0, new Vector3(0, (T2 - B2) / 2, -WebThickness / 2f - T3 / 2), new Vector3(0, MathHelper.DegreesToRadians(90), MathHelper.DegreesToRadians(90)));
            parts[5] = new ME(f, new Vector3(0, 0, -WebThickness / 2f - T3 /2), new Vector3(0, MathHelper.DegreesToRadians(90), MathHelper.DegreesToRadians(90)));

            // Bottom flange section (mirrored)
            parts[0+7] = new ME(a, new Vector3(0, 0, WebThickness / 2f + T1 +T2 +T3 /2));
            parts[1+7] = new ME(b, new Vector3(0, 0, WebThickness / 2f + T1 + T2 / 2));
            parts[2+7] = new ME(c, new Vector3(0, 0, +WebThickness / 2f + T1/2));
            parts[3+7] = new ME(d, new Vector3(0, T1 - B2, WebThickness / 2f + T2 + T3 / 2), new Vector3(0, MathHelper.DegreesToRadians(90), MathHelper.DegreesToRadians(90)));
            parts[4+7] = new ME(e0, new Vector3(0, (T2 - B2) /2, WebThickness / 2f + T3/2) , new Vector3(0, MathHelper.DegreesToRadians(90), MathHelper.DegreesToRadians(90)));
            parts[5+7] = new ME(f, new Vector3(0, 0, WebThickness / 2f + T3 / 2), new Vector3(0, MathHelper.DegreesToRadians(90), MathHelper.DegreesToRadians(90)));
            // The gusset sits at x = H and z = H/2 + T3 + T2 + T1/2.
            parts[6+7] = new ME(g, new Vector3(H, 0, H / 2f + T3 + T2 + T1/2), new Vector3(0, MathHelper.DegreesToRadians(90),0));
            UpdateName();
        }

        public override DetailBase[] CreateDetails(Frame[] frames)
        {

            // This section produces no connection details.
            return new DetailBase[] { };
        }

        public override GeometricSection GetDominantSection(int index)
        {
            if (index == 0)
            {
                // Returns clones, so edits reach the stored plates only through
                // SetDominantSection.
                return Sections[0].Clone();
            }
            else if (index == 1)
            {
                return Sections[3].Clone();
            }
            else
            {
                // Any index of 2 or more returns the gusset.
                return Sections[6].Clone();
            }
        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (index == 0)
            {
                // Index 0 copies A and B into all seven plates, the gusset included.
                for (int i = 0; i < Sections.Length; i++)
                {
                    var h = section as PlateSection;
                    var h2 = Sections[i] as PlateSection;
                    h2.FromOtherSection(new PlateSection(h.A, h.B));
                }
            }
            else if (index == 1)
            {
                var _section = section as PlateSection;
                // Sections[1] and [4] are replaced with new objects. Parts built earlier keep the
                // old objects until they are rebuilt.
                var gelen= Sections[1].Clone() as PlateSection;
                gelen.FromOtherSection(new PlateSection(_section.A, _section.B));
                var gelen2 = Sections[4].Clone() as PlateSection;
                gelen2.FromOtherSection(new PlateSection(_section.A, _section.B));
                Sections[1] = gelen;
                Sections[4] = gelen2;
            }
            else if (index == 2)
            {
                var gelen = Sections[2].Clone() as PlateSection;
                gelen.FromOtherSection(section as PlateSection);
                var gelen2 = Sections[5].Clone() as PlateSection;
                gelen2.FromOtherSection(section as PlateSection);
                Sections[2] = gelen;
                Sections[5] = gelen2;
            }
            else
            {
                var gelen = Sections[6].Clone() as PlateSection;
                gelen.FromOtherSection(section as PlateSection);
                Sections[6] = gelen;
            }

            // Runs for every index.
            UpdateSection();
            
        }

        public override int[] GetDominantSectionIndex()
        {
            // Index 0 is handled by SetDominantSection but not offered here, and 3 goes to the
            // gusset branch.
            return new int[] {1,2,3 };
           
        }
    }
}
