using System;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Materials;
using SectionDesigner;
using CoreApi.AutoSaving;
using ZENTEZO.Structures;
using System.Runtime.CompilerServices;
using CoreApi.Design;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.FrameSections.SingleSections;


namespace Designer.Infos
{
    /// <summary>
    /// Section values for design checks, filled from the material and geometric section by Create.
    /// Fields marked [NonSerialized] are not stored with the saved object and stay at zero until
    /// Create runs again.
    /// </summary>
    public class SectionInfo : AutoSavable
    {
        public CastellatedSectionInfo PetekKesitInfo;
        internal CraneRunwayInfo CraneRunwayInfo;
        public bool IsSymetricAbout2, IsSymetricAbout3;
        public float mascenterx, mascentery;
        public double WelB2, WelT2, WelL3, WelR3;
        [NonSerialized] FrameMaterial malzeme;
        [NonSerialized] double i2_p;
        [NonSerialized] double i3_p;
        [NonSerialized] double A_p;
        [NonSerialized] double Anet_p;
        [NonSerialized] double Av2_p;
        [NonSerialized] double Av3_p;
        [NonSerialized] double I1_p;
        /// <summary>
        /// Unlike the other section values, cw has no [NonSerialized] mark, so it is saved with the
        /// object.
        /// </summary>
        double cw;
        [NonSerialized] double I2_p;
        [NonSerialized] double I3_p;
        [NonSerialized] double Wp2_p;
        [NonSerialized] double Wp3_p;
        [NonSerialized] double We2_p;
        [NonSerialized] double We3_p;
        [NonSerialized] MaterialFE fematerial;
        [NonSerialized] GeometricSection geometricsection;

        public void Create(Frame fr)
        {
            // The frame must be non-null.
            Initialize(fr, fr.Material, fr.Section);
        }
        
        public void Create(FrameMaterial malzeme, GeometricSection geosection)
        {
            Initialize(null, malzeme, geosection);
        }
        void Initialize(Frame frame, FrameMaterial material, GeometricSection section)
        {
            malzeme = material;
            geometricsection = section is ZENTEZO.Structures.DataBases.ArcelorSection row ? row.Shape : section;
            // The design works in N and m: the section's lengths (the model's) times its
            // structure's scale.
            double s = LengthScale = frame?.Structure?.LengthScale ?? 1;
            // A null section leaves earlier section values unchanged, but the material is still
            // replaced.
            if (geometricsection != null)
            {
                // Axis 2 is the section's x axis (its major axis, I33 of the section, about which
                // the analysis' M2 bends it) and axis 3 its y axis; Av3 is the area along y (the web
                // of an I section), which carries V3.
                var properties = geometricsection.GetSectionProperties(s);
                i2 = properties.GetInertiaRadius(SideOption.Left);
                i3 = properties.GetInertiaRadius(SideOption.Right);
                A = properties.A;
                Av2 = properties.ShearAreaLocalX;
                Av3 = properties.ShearAreaLocalY;
                I1 = properties.J;
                I2 = properties.Ix;
                I3 = properties.Iy;
                // The elastic moduli, each moment of inertia over the farthest fibre from its axis.
                We2 = properties.Ix / Math.Max(Math.Abs(properties.eymin), Math.Abs(properties.eymax));
                We3 = properties.Iy / Math.Max(Math.Abs(properties.ezmin), Math.Abs(properties.ezmax));
                Wp2 = properties.Wplx;
                Wp3 = properties.Wply;
                // The warping constant of an I section: Iz (h - tf)² / 4, Iz about its minor axis.
                if (geometricsection is IWideFlange iwide)
                {
                    var wide = iwide.GetWideFlange();
                    Cw = Iminor * (wide.h - wide.tf) * (wide.h - wide.tf) * s * s / 4;
                }
            }
            // The steel's strengths in N/m², as E of the analysis (the material's MPa times 1e6),
            // at the section's thickest plate.
            if (malzeme is FrameSteelMaterial && geometricsection != null)
            {
                double t = geometricsection.GetMaxThicknes() * s;
                Fy = malzeme.GetSteelAkmaGerilmesi(t) * 1e6;
                Fu = malzeme.GetSteelÇekmeGerilmesi(t) * 1e6;
                E_bol_Fy = malzeme.E * 1e6 / Fy;
                E_bol_Fy_Karekök = Math.Sqrt(E_bol_Fy);
            }
        }
        /// <summary>
        /// Side2 returns i2; every other side returns i3.
        /// </summary>
        public double GetAtaletYarıçapı(SideOption side)
        {
            if (side == SideOption.Side2)
                return i2;
            return i3;
        }
        public bool ISDoubleSymetric => true;
        public bool ISNoneSymetric => true;

        public MaterialFE FeMaterial { get => fematerial; set => fematerial = value; }
        public GeometricSection GeometricSection { get => geometricsection; set => geometricsection = value; }
        public FrameMaterial Malzeme { get => malzeme; set => malzeme = value; }
        public double i2 { get => i2_p; set => i2_p = value; }
        public double i3 { get => i3_p; set => i3_p = value; }
        public double A { get => A_p; set => A_p = value; }
        public double Anet { get => Anet_p; set => Anet_p = value; }
        public double Av2 { get => Av2_p; set => Av2_p = value; }
        public double Av3 { get => Av3_p; set => Av3_p = value; }
        public double I1 { get => I1_p; set => I1_p = value; }
        public double Cw { get => cw; set => cw = value; }
        public double I2 { get => I2_p; set => I2_p = value; }
        public double I3 { get => I3_p; set => I3_p = value; }
        public double Wp2 { get => Wp2_p; set => Wp2_p = value; }
        public double Wp3 { get => Wp3_p; set => Wp3_p = value; }
        public double We2 { get => We2_p; set => We2_p = value; }
        public double We3 { get => We3_p; set => We3_p = value; }

        public double Fy, Fu, E_bol_Fy, E_bol_Fy_Karekök;

        /// <summary>
        /// Metres in one unit of the section's own lengths (its plates' sizes): the values above
        /// are in m.
        /// </summary>
        public double LengthScale { get; private set; } = 1;

        /// <summary>
        /// The moment of inertia about the section's minor axis.
        /// </summary>
        public double Iminor => Math.Min(I2, I3);

        /// <summary>
        /// The frame's local forces at the section, as last given.
        /// </summary>
        public double[] Forces { get; private set; }

        public void UpdateForceis(double[] frameloacalforces)
        {
            Forces = frameloacalforces;
        }
    }


    /// <summary>
    /// The crane runway values of a section, for the runway checks: the flange the rail sits on
    /// (its area b tf and plastic modulus tf b² / 4 about the web's plane) and the lever arm
    /// h - tf between the flanges' centres, in m; the web's thickness and the length of web a
    /// wheel's load spreads over under the rail (EN 1993-6 Table 5.1 (b), the rail not rigidly
    /// fixed to the flange): leff = 3.25 ((Ir + If,eff) / tw)^(1/3), If,eff = beff tf³ / 12,
    /// beff = bfr + hr + tf ≤ b (a rail of no given width and height: b); and the crane's
    /// largest wheel load (N).
    /// </summary>
    internal class CraneRunwayInfo
    {
        public double FlangeArea, FlangeWpl, LeverArm, WebThickness, Leff, WheelLoad;

        public CraneRunwayInfo(WideFlangeSection wide, double scale, ZENTEZO.Structures.StructureGroups.Cranes.CraneRails rail, double wheelload)
        {
            FlangeArea = wide.b * wide.tf * scale * scale;
            FlangeWpl = wide.tf * wide.b * wide.b / 4 * scale * scale * scale;
            LeverArm = (wide.h - wide.tf) * scale;
            WebThickness = wide.tw * scale;
            double b = wide.b * scale, tf = wide.tf * scale;
            double beff = rail is ZENTEZO.Structures.StructureGroups.Cranes.RectangleRails r ? Math.Min(b, r.B + r.H + tf) : b;
            Leff = 3.25 * Math.Pow((rail.Ix + beff * tf * tf * tf / 12) / WebThickness, 1.0 / 3);
            WheelLoad = wheelload;
        }
    }
}
