namespace ZENTEZO.Structures.DataBases
{
    // Values the callers of ArcelorSections set and read under these names.
    public partial class ArcelorSections
    {
        public double Alt_Inneridth_chamber_w1 { get; set; }

        public double Alt_Thickness_of_chamber { get; set; }

        public double Alt_cascade_r1 { get; set; }

        public double Area { get; set; }

        public double AvY { get; set; }

        public double AvZ { get; set; }

        public double B { get; set; }

        public double Diameter_Zone_Area { get; set; }

        public string GroupName { get; set; }

        public double H { get; set; }

        public double IX { get; set; }

        public double IX_to_A { get; set; }

        public double IY { get; set; }

        public double IY_to_A { get; set; }

        public double IZ { get; set; }

        public double IZ_to_A { get; set; }

        public double Innerheight { get; set; }

        public double Innerwidth { get; set; }

        public double It { get; set; }

        public double Iw { get; set; }

        public double Roller_Way_Weight { get; set; }

        public string SectionName { get; set; }

        public double Shear_Area { get; set; }

        public double Surface_Area { get; set; }

        public double Thickness { get; set; }

        public double Ust_Inneridth_chamber_w2 { get; set; }

        public double Ust_Thickness_of_chamber { get; set; }

        public double Ust_cascade_r2 { get; set; }

        public double Wx_el { get; set; }

        public double Wx_pl { get; set; }

        public double Wy_el_down { get; set; }

        public double Wy_el_up { get; set; }

        public double Wy_pl { get; set; }

        public double Wz_el_down { get; set; }

        public double Wz_el_up { get; set; }

        public double Wz_pl { get; set; }
    }
}
