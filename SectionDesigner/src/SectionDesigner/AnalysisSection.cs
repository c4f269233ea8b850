using DataBases;
namespace SectionDesigner
{
    using CoreApi;
    using CoreApi.Alingment;
    using CoreApi.AutoSaving;
    using CoreApi.Design.SectionClass;
    using CoreApi.Extensions;
    using CoreApi.Settings;
    using ZENTEZO.FiniteElements;
    using ZENTEZO.Graphics;
    using ZENTEZO.SolidL;
    using ZENTEZO.Structures.Loads;
    using ZENTEZO.Structures.Materials;
    using System.Drawing.Drawing2D;
    using System.Windows.Controls;
    using System.Windows.Media.Media3D;

    //Bu bassedn türeyen sınıflar dataları aynan kalmasına dikkat etmek gerekiyor
    public abstract partial class AnalysisSection :AutoSavable, DataBases.IDataBaseObject
    {
        /// <summary>
        /// Starts at 1, so the weight uses the analysis volume unchanged until a scaler is set.
        /// </summary>
        float weightscaler = 1;

        protected string p_sectionname;
        /// <summary>
        /// Ağırlık hesaplanırken analiz modelinin hacimini çarpar. Yani örneğin kaynak dikişinden ya da
        /// ekstra plaka benzeri yapılardan dolayı oluşan ağırlık kaybı giderilibilinir.
        /// </summary>
        public float WeightScaler { get { return weightscaler; } set { weightscaler = value; } }

        public virtual string SectionName { get { return p_sectionname; } set { p_sectionname = value; } }

        public Vector2f ShearCenter { get; set; }

        /// <summary>
        /// Always returns default(Vector2f), whatever ShearCenter holds.
        /// </summary>
        public Vector2f ShearCenterToMassCenter { get { return default(Vector2f); } }

        #region Prop
        //Background Datalar
        float p_A, p_I2, p_Wel_2, p_i2,p_I3, p_Wel_3, p_i3, p_Av3, p_Av2,p_I23,p_It,cw,p_Wpl_2,p_Wpl_3,p_AL;

        public bool IsXAxisEmptyMetaril;
        public bool IsYAxisEmptyMetaril;



        public float Area { get { return p_A; } set { p_A = value; } }
        /// <summary>
        /// Shares the Area backing field, so it reads the same value unless a derived class
        /// overrides it.
        /// </summary>
        public virtual float GrossArea { get { return p_A; } }
        public float MomentOfInertiaY { get { return p_I2 ; } set { p_I2 = value; } }
        public float ElasticModulusY { get { return p_Wel_2; } set { p_Wel_2 = value; } }
        public float RadiusOfGyrationY { get { return p_i2; } set { p_i2 = value; } }
        public float MomentOfInertiaZ { get { return p_I3; } set { p_I3 = value; } }
        public float ElasticModulusZ { get { return p_Wel_3 ; } set { p_Wel_3 = value; } }
        public float RadiusOfGyrationZ { get { return p_i3; } set { p_i3 = value; } }
        public float ShearAreaZ { get { return p_Av3; } set { p_Av3 = value; } }
        public float ShearAreaY { get { return p_Av2; } set { p_Av2 = value; } }
        /// <summary>
        /// UpdateSectionMeshanicalProperty writes 0 here rather than a finite-element value.
        /// </summary>
        public float ProductOfInertia { get { return p_I23; } set { p_I23 = value; } }
        public float TorsionConstant { get { return p_It; } set { p_It = value; } }
        public float WarpingConstant { get { return cw; } set { cw = value; } }
        public float PlasticModulusY { get { return p_Wpl_2 ; } set { p_Wpl_2 = value; } }
        public float PlasticModulusZ { get { return p_Wpl_3; } set { p_Wpl_3 = value; } }
        /// <summary>
        /// Eğer mevcut ise kesitin cirsi alanını döndürür aksi hlada 0 döndürür.
        /// </summary>
        public float LocalBucklingArea { get { return p_AL; } set { p_AL = value; } }

        //Background Datalar
        #endregion


        /// <summary>
        /// Kesitlerni eğer sadece isim sadece name le ayırt ediliyirsa eşitlik kontrolu
        /// atıyor.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsEqualSection(AnalysisSection other)
        {
            return true;
        }




        public virtual AnalysisSection CreateCopy()
        {
            // The base returns null, so callers need a derived override or a null check.
            return null;
        }
        public override string ToString()
        {
            // With the base SectionName this is null until p_sectionname has been assigned.
            return SectionName;
        }

        public SectionGroup parentgroup;
        /// <summary>
        /// Read-only view of the public parentgroup field; that field is the way to set it.
        /// </summary>
        public SectionGroup ParentGroup { get { return parentgroup; } }




        /// <summary>
        /// Veri tabanındaki id tipine karşılık gelen bilgileri verir. Yani
        /// Bu bilgilerle veri tabanı nesne id kolayıkla verilebilir. 
        /// </summary>
        /// <param name="tip"></param>
        /// <param name="groupname"></param>
        /// <param name="name"></param>
        public void GetDataBaseId(out DataBaseObjectType tip,out string groupname,out string name)
        {
            // The section name serves as the group and name is the fixed
            // FrameMaterial.OnuYapKimse, so two sections get the same id exactly when their names
            // match.
            tip= DataBaseObjectType.steel_section;
            groupname = p_sectionname;
            name = ZENTEZO.Structures.Materials.FrameMaterial.OnuYapKimse;
        }
    }

}
