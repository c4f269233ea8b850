using SectionDesigner.Design;
using ZENTEZO.Graphics;
using CoreApi.Design.SectionClass;
using CoreApi.Extensions;
using SectionDesigner;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    /// <summary>
    /// Abstract base for castellated I-beams; each derived shape keeps the uncut wide-flange
    /// profile in BaseSection and derives its own H, hole size and step length.
    /// </summary>
    public abstract partial class CastellatedSection : GeometricSection , IWideFlange

    { 
        /// <summary>
        /// Stores the given section as it is; the parameterless constructor leaves BaseSection
        /// null, and each derived SetDefault fills it.
        /// </summary>
        public CastellatedSection(WideFlangeSection basesec)
        {
            this.BaseSection = basesec;
        }
        public int[] calculateFillcutindex()
        {

            return null;
        }
        public int[] FillCutIndexFromEnd { get;set; }
        public int[] FillCutIndexFromStart { get; set; }
        /// <summary>
        /// Defaults to true.
        /// </summary>
        public bool IsEqualStartEndDistance { get; set; }=true;
        public float StartFillLength { get; set; }
        public float RealStartFillLength { get; set; }

        public CastellatedSection()
        {
            
        }
        /// <summary>
        /// The outline of one opening in the web's plane (x along the member from the opening's
        /// centre, y up from mid-depth): its upper half (GetHolePoints) and that half mirrored
        /// below mid-depth, its corners on the mid-depth line taken once.
        /// </summary>
        public virtual Vector2d[] GetHolePointsFull(int meshcountyarımdelik = 8)
        {
            var half = GetHolePoints(meshcountyarımdelik);
            return half?.Concat(half.Reverse().Where(p => System.Math.Abs(p.Y) > 1e-6).Select(p => new Vector2d(p.X, -p.Y))).ToArray();
        }
        public void CalculateSplitInfo(Frame frame,out int splitcount)
        {
            splitcount = 0;
        }
        public WideFlangeSection BaseSection { get; set; }
        public override SectionBound GetBound()
        {
            return Equivalent().GetBound();
        }

        /// <summary>
        /// The outline at a web post: the base profile raised by H (see CreateEquivalentWideSection).
        /// </summary>
        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            return Equivalent().GetSectionShapeData(type);
        }

        public override SectionConectionPlaneInfo[] GetConnectionPlanesInfo(bool isherşeyial = false)
        {
            return base.GetConnectionPlanesInfo(isherşeyial);
        }

        public override SectionBoltConnecttablePlaneInfo[][] GetBoltConnectablePlanesInfo(bool useroundingcorner)
        {
            return null;
        }

        public override SectionFeMeshInfo[] GetFeMeshInfos()
        {
            return null;
        }


        /// <summary>
        /// The full section at a web post: the base profile's flanges and web, its depth raised by
        /// the cut's H (the tees moved apart), h + H.
        /// </summary>
        public WideFlangeSection CreateEquivalentWideSection()
        {
            return new WideFlangeSection(BaseSection.h + H, BaseSection.tw, BaseSection.tf, BaseSection.b) { r1 = BaseSection.r1 };
        }
        [System.NonSerialized]
        WideFlangeSection equivalent;

        /// <summary>
        /// The section at a web post for the checks that only read it, worked out again only when
        /// the base profile or H has changed (each new one works out its values from its outline).
        /// </summary>
        WideFlangeSection Equivalent()
        {
            var e = equivalent;
            if (e == null || e.h != BaseSection.h + H || e.tw != BaseSection.tw || e.tf != BaseSection.tf || e.b != BaseSection.b || e.r1 != BaseSection.r1)
                equivalent = e = CreateEquivalentWideSection();
            return e;
        }

        /// <summary>
        /// Explicit cast only; a null section throws NullReferenceException when
        /// CreateEquivalentWideSection is called on it.
        /// </summary>
        public static explicit operator WideFlangeSection(CastellatedSection sec)
        {
            return sec.CreateEquivalentWideSection();
        }

        public override object Image

        {
            get
            {
                return null;
            }
        }
        public override void AssingManuelSectionProperty()
        {
            
        }
       

        protected void CalculateCastellatedsectionMecProperty()
        {
           
        }
       
        public override string SectionName { get; set; }

        /// <summary>
        /// Explicit interface member, reachable only through IWideFlange; it returns the uncut base
        /// profile, not an equivalent of the cut section.
        /// </summary>
        WideFlangeSection IWideFlange.GetWideFlange()
        {
            return this.BaseSection;
        }

        public override float GetMinThicknes()
        {
            return BaseSection.GetMinThicknes();
        }

        public override float GetMaxThicknes()
        {
            return BaseSection.GetMaxThicknes();
        }

        /// <summary>
        /// Read-only with no setter; CastellatedSectionRound declares its own d, which hides this
        /// one.
        /// </summary>
        public float d { get;  } 
        public override AiscSectionClass GetAiscSectionClass(FrameMaterial material)
        {
            return Equivalent().GetAiscSectionClass(material);
        }
        /// <summary>
        /// Returns whatever Eurocode.alpha gives for the material's Fy and E and the passed Fcr.
        /// </summary>
        public override double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr)
        {
            return Eurocode.alpha(material.Fy,material.E,Fcr);
        }
        public override Ec3_ctpair[] GetEc3_ctpairs()
        {
            return Equivalent().GetEc3_ctpairs();
        }
        public override void GetEcBucklingCurve(FrameSteelMaterial malzemesteel,out BucklingCurveEc BuckCurve2, out BucklingCurveEc BuckCurve3)
        {
            Equivalent().GetEcBucklingCurve(malzemesteel, out BuckCurve2, out BuckCurve3);
        }
    }
}
