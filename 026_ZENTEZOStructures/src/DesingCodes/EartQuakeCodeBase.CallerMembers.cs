using ZENTEZO.FiniteElements.States;

namespace ZENTEZO.Structures.DesingCodes
{
    // Values the callers of EartQuakeCodeBase set and read under these names.
    public partial class EartQuakeCodeBase
    {
        public float[] AlfaP { get; set; }

        public bool AreaIntegration { get; set; }

        public bool ClearWallIntegral { get; set; }

        public bool CollumnIncludeFModifier { get; set; }

        public bool CollumnOverModifier { get; set; }

        public int Cy1 { get; set; }

        public string Description { get; set; }

        public CodeGroup DesingCode { get; set; }

        public int EşitlikScale { get; set; }

        public int Fw1 { get; set; }

        public int GerçekKütleScale { get; set; }

        public bool GreenLabel { get; set; }

        public bool HasShearScaleModifier { get; set; }

        public bool IncludeCompressMoment { get; set; }

        public bool IncludeExMoment { get; set; }

        public bool IncludeTMoment { get; set; }

        public int MinKesmeScale { get; set; }

        public bool ParapetAsColumn { get; set; }

        public int Py { get; set; }

        public int Qdesign { get; set; }

        public bool QuadsIncludeFModifier { get; set; }

        public bool QuadsOverModifier { get; set; }

        public bool SaccardModifier { get; set; }

        public float Sar { get; set; }

        public bool SkipCalculation { get; set; }

        public FeaState State { get; set; }

        public float Tcx { get; set; }

        public float Tcy { get; set; }

        public float Tx { get; set; }

        public float Ty { get; set; }

        public float Value { get; set; }

        public bool VerticalAnalitic { get; set; }

        public int Vsd { get; set; }

        public float dbSA { get; set; }

        public float n { get; set; }
    }
}
