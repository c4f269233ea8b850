/*
 * Defines the frame materials: an abstract base holding elastic constants, unit weight, thermal
 * coefficient, name and database group, plus steel, wood and concrete subclasses that supply yield
 * and tensile stress by thickness. The base wraps those stress calls with unit scaling and derives
 * the shear modulus and E/fy ratios from them. CreateFeMaterial turns the material into the finite
 * element material in N and m. GetDataBaseId reports the group code and name, so the material can
 * be found again in FrameMaterialDataBase.
 */
using DataBases;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.DataBases;
using System;

namespace ZENTEZO.Structures.Materials
{
    public abstract partial class FrameMaterial : MaterialBase
    {
        public FrameMaterial()
        {

        }
        /// <summary>
        /// The database passes E in N/mm², unit weight in kN/m³ and the expansion coefficient, e.g.
        /// 210000, 0.3, 78.5 and 1.2e-5 for steel.
        /// </summary>
        public FrameMaterial(float E, float v, float birimhacimagırlık, float ısıkatsayısı, string Name)
        {
            this.E = E;
            this.PoissonRatio = v;
            this.Name = Name;
            this.birimhacimagırlık = birimhacimagırlık;
            this.ısıkatsayısı = ısıkatsayısı;
        }
        float e;
        float poissonRatio;
        string name;
        float birimhacimagırlık;
        float ısıkatsayısı;
        FrameMaterialGroup databse;
        FiniteElements.MaterialFE femetaril;
        
        /// <summary>
        /// Subclasses return a stress for a given thickness. The steel subclass multiplies the
        /// thickness by 1000 before Get_Fy, while the concrete and wood subclasses return 0.
        /// </summary>
        public abstract double GetSteelAkmaGerilmesi(double thicknes);

        public abstract double GetSteelÇekmeGerilmesi(double thicknes);

        public FrameMaterial CreateCopy()
        {
            return null;
        }

        /// <summary>
        /// Divides by 1000 before the abstract call. FrameSteelMaterial multiplies by 1000 again,
        /// so the thickness reaches Get_Fy unchanged: 20 gives Get_Fy(20).
        /// </summary>
        public double GetSteelAkmaGerilmesi_Nm(double thicknes)
        {
            return GetSteelAkmaGerilmesi(thicknes / 1000);
        }

        public double GetSteelÇekmeGerilmesi_Nm(double thicknes)
        {
            return GetSteelÇekmeGerilmesi(thicknes / 1000);
        }

        /// <summary>
        /// 7850 kg/m³ × 9.81 × 10⁻³ = 77.0085 kN/m³. ConcreteVolumeWeight likewise gives 2500 ×
        /// 9.81 × 10⁻³ = 24.525 kN/m³.
        /// </summary>
        public static double SteelVolumeWeight
        {
            get
            {
                return 7850 * 9.81 * (Math.Pow(10, -3));
            }
        }

        public static double ConcreteVolumeWeight
        {
            get
            {
                return 2500 * 9.81 * (Math.Pow(10, -3));
            }
        }

        public float E { get => e; set => e = value; }
        public float PoissonRatio { get => poissonRatio; set => poissonRatio = value; }
        public string Name { get => name; set => name = value; }
        public float BirimHacimAgırlık { get => birimhacimagırlık; set => birimhacimagırlık = value; }
        public float IsıKatsayı { get => ısıkatsayısı; set => ısıkatsayısı = value; }
        /// <summary>
        /// Uses the isotropic relation G = E / (2(1 + ν)), so E = 210000 and ν = 0.3 give about
        /// 80769. FrameWoodMaterial overrides this with its own value.
        /// </summary>
        public virtual float G
        {
            get
            {
                return E / (2 * (1 + PoissonRatio));
            }
        }

        /// <summary>
        /// Takes fy from GetSteelAkmaGerilmesi_Nm and returns 2.1e11 / fy × 0.001, so fy = 235
        /// gives about 893617. When fy is 0, as for concrete and wood, the double division yields
        /// positive infinity.
        /// </summary>
        public double Get_E_bolu_Fy(double thicknes)
        {
            double fy = GetSteelAkmaGerilmesi_Nm(thicknes);
            return 210000000000 / fy * 0.001;
        }
        /// <summary>
        /// Square root of that ratio: fy = 235 gives about 945.
        /// </summary>
        public double Get_E_bolu_Fy_karakök(double thicknes)
        {
            return Math.Sqrt(Get_E_bolu_Fy(thicknes));
        }

        public FrameMaterialGroup DataBase { get => databse; set => databse = value; }

        public MaterialFE Fematerial { get => femetaril;  }

        /// <summary>
        /// Fematerial stays null until this runs. The FE material is in N and m: E (N/mm²) is scaled
        /// by 1e6, so E = 210000 becomes 2.1e11, and the unit weight (kN/m³, as SteelVolumeWeight
        /// and ConcreteVolumeWeight) by 1e3, so 77 kN/m³ becomes 77000 N/m³.
        /// </summary>
        public void CreateFeMaterial()
        {
            femetaril = new MaterialFE(Name, E * 1000000, PoissonRatio, birimhacimagırlık * (Math.Pow(10, 3)), ısıkatsayısı);
            AutoSavable.AutoSaveAndLoad.OnForceSave();
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Reads DataBase.Code, so the material must belong to a group, as LoadDataBase ensures for
        /// the database's materials.
        /// </summary>
        public override void GetDataBaseId(out DataBaseObjectType tip, out string groupname, out string name)
        {
            tip = DataBaseObjectType.FrameMaterial;
            groupname = DataBase.Code;
            name = Name;
        }
        public virtual string GetTeklaMaterialName()
        {
            string ASTM = "S235";
            return ASTM;
        }
    }
    public partial class FrameSteelMaterial : FrameMaterial
    {
        public FrameSteelMaterial(float E, float v, float birimhacimagırlık, float ısıkatsayısı, string Name)
            : base(E, v, birimhacimagırlık, ısıkatsayısı, Name)
        {
        }

        /// <summary>
        /// fy and Fy both read and write yieldStress, so they are always equal.
        /// </summary>
        float yieldStress, tensileStress;
        public override double GetSteelAkmaGerilmesi(double thicknes)
        {
            return Get_Fy(thicknes * 1000);
        }

        public override double GetSteelÇekmeGerilmesi(double thicknes)
        {
            return Get_Fu(thicknes * 1000);
        }



        public FrameSteelMaterial()
        {
        }

        /// <summary>
        /// The material as FrameMaterialSaving saved it.
        /// </summary>
        public FrameSteelMaterial(ZENTEZO.Structures.Saving.SaveGroupInfos info)
        {
            info?.SetTo(this);
        }

        public FrameSteelMaterial(string name)
        {
            Name = name;
        }

        public float fy { get => yieldStress; set => yieldStress = value; }
        public float fu { get => tensileStress; set => tensileStress = value; }
        public float Fy { get => yieldStress; set => yieldStress = value; }
        /// <summary>
        /// Every band up to 100 returns the same fy; a thickness over 100 returns 0.
        /// </summary>
        public double Get_Fy(double t)
        {
            if (t <= 16.0)
            {
                return fy;
            }
            if (t > 16 && t <= 40)
            {
                return fy;
            }
            if (t > 40 && t <= 63)
            {
                return fy;
            }
            if (t > 63 && t <= 80)
            {
                return fy;
            }
            if (t > 80 && t <= 100)
            {
                return fy;
            }
            return 0;
        }
        /// <summary>
        /// Multiplies by 1000 before Get_Fu, so 0.02 becomes 20.
        /// </summary>
        public double GetFu_Nm(double thicknes)
        {
            return Get_Fu(thicknes * 1000);
        }

        public double Get_Fu(double t)
        {
            if (t <= 16.0)
            {
                return fu;
            }
            if (t > 16 && t <= 40)
            {
                return fu;
            }
            if (t > 40 && t <= 63)
            {
                return fu;
            }
            if (t > 63 && t <= 80)
            {
                return fu;
            }
            if (t > 80 && t <= 100)
            {
                return fu;
            }
            return 0;
        }

        /// <summary>
        /// Maps fy to a grade name by exact equality: 240 and 250 give S235, and 360 gives S355.
        /// Any other value, including 275, keeps the S235 default.
        /// </summary>
        public override string GetTeklaMaterialName()
        {
            string ASTM = "S235";
            if (fy == 240)
                ASTM = "S235";
            else if (fy == 250)
                ASTM = "S235";
            else if (fy == 355)
                ASTM = "S355";
            else if (fy == 420)
                ASTM = "S420";
            else if (fy == 460)
                ASTM = "S460";
            else if (fy == 360)
                ASTM = "S355";
            return ASTM;
        }

        /// <summary>
        /// Steel of grade St42 (E, ν, unit weight and expansion as the database's steels).
        /// </summary>
        public static readonly FrameSteelMaterial FSt42 = new FrameSteelMaterial(210000, 0.3f, 78.5f, 1.2e-5f, "St42");
    }
    public class FrameWoodMaterial : FrameMaterial
    {
        public FrameWoodMaterial(float E, float v, float birimhacimagırlık, float ısıkatsayısı, string Name)
            : base(E, v, birimhacimagırlık, ısıkatsayısı, Name)
        {
        }
        /// <summary>
        /// Returned by G in place of E / (2(1 + ν)). Only code in this assembly can set it.
        /// </summary>
        internal float gwood;
        public override double GetSteelAkmaGerilmesi(double thicknes)
        {
            return 0;
        }

        /// <summary>
        /// Passes thickness × 1000 to GetSteelAkmaGerilmesi, which returns 0, so this also returns
        /// 0.
        /// </summary>
        public override double GetSteelÇekmeGerilmesi(double thicknes)
        {
            return GetSteelAkmaGerilmesi(thicknes * 1000);
        }

        public FrameWoodMaterial()
        {
        }

        public FrameWoodMaterial(ZENTEZO.Structures.Saving.SaveGroupInfos info)
        {
            info?.SetTo(this);
        }

        public override float G
        {
            get
            {
                return gwood;
            }
        }
    }
}
