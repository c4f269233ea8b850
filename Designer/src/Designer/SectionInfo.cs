/*
 * Derives design values for a steel frame section from its geometry and material, and caches them
 * on an auto-saved object for later design checks. Both Create overloads funnel into setdata,
 * which reads the section's properties and bounding box and fills the inertias, areas, moduli and
 * extreme-fiber offsets. It then keeps a clone of the section and the material, copies Fy and Fu,
 * and builds the slenderness ratio terms. For a castellated group section it also solves for
 * CompoundElement_a_dist from the parts' inertia. Only Cw and the public fields are serializable,
 * so the other cached values exist only after a Create call.
 */
using System;
using System.Linq;

using ZENTEZO.Structures;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;

using SectionDesigner;
using SectionDesigner.GroupSections;

using CoreApi.Design;
using CoreApi.AutoSaving;
using Designer.Infos;

namespace Designer
{
    /// <summary>
    /// Holds the section and material data that design checks read after Create has run.
    /// </summary>
    public class SectionInfo:AutoSavable
    {
        #region Variables
        public CastellatedSectionInfo PetekKesitInfo;
        public float CompoundElement_a_dist;
        public bool IsSymetricAbout2;
        public bool IsSymetricAbout3;

        public float mascenterx;
        public float mascentery;

        public double WelB2;
        public double WelT2;
        public double WelL3;
        public double WelR3;
        
        /// <summary>
        /// These cached values are marked NonSerialized, so after loading they stay empty until
        /// Create is called again; cw is not marked and persists.
        /// </summary>
        [NonSerialized] MaterialFE fematerial;
        [NonSerialized] GeometricSection geometricsection;
        [NonSerialized] FrameMaterial malzeme;

        [NonSerialized] double i2_p;
        [NonSerialized] double i3_p;
        [NonSerialized] double A_p;
        [NonSerialized] double Anet_p;
        [NonSerialized] double Av2_p;
        [NonSerialized] double Av3_p;
        [NonSerialized] double I1_p;
        double cw;
        [NonSerialized] double I2_p;
        [NonSerialized] double I3_p;
        [NonSerialized] double Wp2_p;
        [NonSerialized] double Wp3_p;
        [NonSerialized] double We2_p;
        [NonSerialized] double We3_p;
        public double Fy;
        public double Fu;
        public double E_bol_Fy;
        public double E_bol_Fy_Karekök;

        #endregion
        #region Methods

        /// <summary>
        /// Falls back to the structure's material named "Steel" when the frame has none; First
        /// throws if no such material exists.
        /// </summary>
        public void Create(Frame fr)
        {
            if (fr.SectionContainer != null)
            {
                FrameMaterial mat = fr.Material;
                if (mat == null)
                    mat = fr.Structure.GetAllMeterials().First(m => m.Name == "Steel");

                // Only this branch takes the frame's own section. The other branch reuses
                // this.GeometricSection, so that must already be set or setdata will fail on it.
                this.setdata(fr, mat, fr.Section);
            }
            else
            {
                FrameMaterial mat = fr.Material;
                if (mat == null)
                    mat = fr.Structure.GetAllMeterials().First(m => m.Name == "Steel");

                this.setdata(fr,mat, this.GeometricSection);
            }
        }

        /// <summary>
        /// Builds the data without a frame, so setdata passes a null frame on to the castellated
        /// section check.
        /// </summary>
        public void Create(FrameMaterial malzeme, GeometricSection geosection)
        {
            this.setdata(null, malzeme, geosection);
        }

        /// <summary>
        /// Section properties are read from geosection before it is cloned, so all values describe
        /// the section passed in.
        /// </summary>
        void setdata(Frame frame, FrameMaterial malzeme, GeometricSection geosection)
        {
            var properties = geosection.GetSectionProperties();
            this.mascenterx = (float)properties.X;
            this.mascentery = (float)properties.Y;
            SectionBound bBox = geosection.GetBound();

            // These are offsets of the bounding box from the mass center: the two X extents go to
            // WelB2 and WelL3, the two Y extents to WelT2 and WelR3.
            WelB2 = bBox.Xmin - mascenterx;
            WelT2 = bBox.Ymin - mascentery;
            WelL3 = bBox.Xmax - mascenterx;
            WelR3 = bBox.Ymax - mascentery;

            // cw is a percentage that blends the two inertias: with cw = 25, i2 = 0.75·I22 +
            // 0.25·I33 and i3 = 0.75·I33 + 0.25·I22, while cw = 0 leaves them unblended.
            this.i2 = (1 - cw / 100.0) * geosection.I22 + (cw / 100.0) * geosection.I33;
            this.i3 = (1 - cw / 100.0) * geosection.I33 + (cw / 100.0) * geosection.I22;
            this.A = geosection.A;
            this.Anet = geosection.Anet;
            this.Av2 = geosection.Av2;
            this.Av3 = geosection.Av3;
            this.I1 = geosection.I11;
            // I2 and Wp2 take the section's 33-axis values and I3 and Wp3 take its 22-axis values.
            this.I2 = geosection.I33;
            this.I3 = geosection.I22;
            this.Wp2 = geosection.Z33;
            this.Wp3 = geosection.Z22;
            // Uses the raw bounding box extents, not the offsets from the mass center; the smaller
            // quotient belongs to the farther fiber, e.g. I33 = 1000, Xmin = -5, Xmax = 10 gives
            // min(200, 100) = 100.
            this.We2 = Math.Min(geosection.I33 / Math.Abs(bBox.Xmin), geosection.I33 / Math.Abs(bBox.Xmax));
            this.We3 = Math.Min(geosection.I22 / Math.Abs(bBox.Ymin), geosection.I22 / Math.Abs(bBox.Ymax));

            // The finite element material is created on the shared material object only when
            // missing, so later sections reuse it.
            if (malzeme.Fematerial == null)
                malzeme.CreateFeMaterial();
            this.fematerial = malzeme.Fematerial;
            // Storing a clone means a later Create(Frame) on a frame without a section container
            // designs this copy, not the frame's original.
            this.GeometricSection = (SectionDesigner.GeometricSection)geosection.Clone(); //section kopyalanarak dizayn olacak sekilde değiştirildi
            this.Malzeme = malzeme;

            this.Fy = malzeme.Fy;
            this.Fu = malzeme.Fu;

            // With Fy = 235 this gives 235 / 204000 ≈ 0.001152, whose square root is about
            // 0.03394.
            this.E_bol_Fy = this.Fy / (2.04 * 100000);//2.04 e5 MPa 2,04*100000
            this.E_bol_Fy_Karekök = Math.Sqrt(this.E_bol_Fy);

            CastellatedSectionFinder finder=new CastellatedSectionFinder();
            bool param = finder.TryCreateCheck(frame, out CastellatedSectionInfo info);
            // The castellated branch runs only when the finder succeeds and the stored section is
            // a steel group section.
            if ((param) && (this.GeometricSection is SteelGroupSection))
            {
                // Each part overwrites CompoundElement_a_dist, so only the last part's result is
                // kept.
                foreach (SectionDesigner.GeometricSection geoSec in (this.GeometricSection as SteelGroupSection).Parts.Select(p => p.Section))
                {
                    float ymax = geoSec.GetBound().Ymax;
                    float ymin = geoSec.GetBound().Ymin;
                    
                    // Adds the part's own 22 inertia to its area times the squared distance (half
                    // the part height plus the mass center Y).
                    float IpYTotal = (float)geoSec.I22 + geoSec.Area * ((ymax - ymin) / 2 + mascentery) * ((ymax - ymin) / 2 + mascentery);
                    
                    // Takes the smaller root of x² + WelT2·x + IpYTotal = 0; if WelT2² is less
                    // than 4·IpYTotal the square root is NaN and so is the stored distance.
                    this.CompoundElement_a_dist =(float) Convert.ToDouble(((- this.WelT2) - Math.Sqrt(this.WelT2 * this.WelT2 - 4 * IpYTotal)) / 2.0);
                }
            }
        }
        public void calculateShearArea()
        {
        }

        #region Sınıf Fonsiyonları

        /// <summary>
        /// Returns true for every section.
        /// </summary>
        public bool ISDoubleSymetric
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Also returns true for every section, so both checks pass together.
        /// </summary>
        public bool ISNoneSymetric
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region public Poduct

        public MaterialFE FeMaterial
        {
            get
            {
                return this.fematerial;
            }
            set
            {
                this.fematerial = value;
            }
        }

        public SectionDesigner.GeometricSection GeometricSection
        {
            get
            {
                return this.geometricsection;
            }
            set
            {
                this.geometricsection = value;
            }
        }

        public ZENTEZO.Structures.Materials.FrameMaterial Malzeme
        {
            get
            {
                return this.malzeme;
            }
            set
            {
                this.malzeme = value;
            }
        }
        
        /// <summary>
        /// Side2 selects i2; any other side value returns i3.
        /// </summary>
        public double GetAtaletYarıçapı(SideOption side)
        {
            if (side == SideOption.Side2)
                return this.i2;

            return this.i3;
        }

        #region ATALETLER

        public double i2
        {
            get
            {
                return this.i2_p;
            }
            set
            {
                this.i2_p = value;
            }
        }

        public double i3
        {
            get
            {
                return this.i3_p;
            }
            set
            {
                this.i3_p = value;
            }
        }

        public double A
        {
            get
            {
                return this.A_p;
            }
            set
            {
                this.A_p = value;
            }
        }

        public double Anet
        {
            get
            {
                return this.Anet_p;
            }
            set
            {
                this.Anet_p = value;
            }
        }

        public double Av2
        {
            get
            {
                return this.Av2_p;
            }
            set
            {
                this.Av2_p = value;
            }
        }

        public double Av3
        {
            get
            {
                return this.Av3_p;
            }
            set
            {
                this.Av3_p = value;
            }
        }

        public double I1
        {
            get
            {
                return this.I1_p;
            }
            set
            {
                this.I1_p = value;
            }
        }

        /// <summary>
        /// Must be set before Create, since setdata reads cw to blend i2 and i3.
        /// </summary>
        public double Cw
        {
            get
            {
                return this.cw;
            }
            set
            {
                this.cw = value;
            }
        }

        public double I2
        {
            get
            {
                return this.I2_p;
            }
            set
            {
                this.I2_p = value;
            }
        }
        public double I3
        {
            get
            {
                return this.I3_p;
            }
            set
            {
                this.I3_p = value;
            }
        }

        public double Wp2
        {
            get
            {
                return this.Wp2_p;
            }
            set
            {
                this.Wp2_p = value;
            }
        }
        public double Wp3
        {
            get
            {
                return this.Wp3_p;
            }
            set
            {
                this.Wp3_p = value;
            }
        }

        public double We2
        {
            get
            {
                return this.We2_p;
            }
            set
            {
                this.We2_p = value;
            }
        }
        public double We3
        {
            get
            {
                return this.We3_p;
            }
            set
            {
                this.We3_p = value;
            }
        }
        #endregion

        #endregion
        #endregion

    }
}
