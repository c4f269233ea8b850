namespace SectionDesigner
{
    // The section values under the short names the catalogue reader uses: area, shear areas,
    // inertias and moduli about y and z are the section's own; Ix, Wxel and Wxpl (about x) are
    // kept here.
    public partial class AnalysisSection
    {
        public double Ax { get => Area; set => Area = (float)value; }

        public double Ay { get => ShearAreaY; set => ShearAreaY = (float)value; }

        public double Az { get => ShearAreaZ; set => ShearAreaZ = (float)value; }

        public double Ix { get; set; }

        public double Iy { get => MomentOfInertiaY; set => MomentOfInertiaY = (float)value; }

        public double Iz { get => MomentOfInertiaZ; set => MomentOfInertiaZ = (float)value; }

        public double Wxel { get; set; }

        public double Wxpl { get; set; }

        public double Wyel { get => ElasticModulusY; set => ElasticModulusY = (float)value; }

        public double Wypl { get => PlasticModulusY; set => PlasticModulusY = (float)value; }

        public double Wzel { get => ElasticModulusZ; set => ElasticModulusZ = (float)value; }

        public double Wzpl { get => PlasticModulusZ; set => PlasticModulusZ = (float)value; }
    }
}
