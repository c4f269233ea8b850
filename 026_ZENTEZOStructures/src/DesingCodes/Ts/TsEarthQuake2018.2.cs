using ZENTEZO.FiniteElements.Loads.Combinations;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.FiniteElements.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using SectionDesigner;
using ZENTEZO.Structures.Connections.ConnectionDetails;
using ZENTEZO.Structures.Grids;
using ZENTEZO.MEINNER.misc.Formulas;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.Spectrums;
using ZENTEZO.Structures;
using ZENTEZO.MEINNER.misc;
using ZENTEZO.FiniteElements.Loads.LoadCases.Properties;
using System.Runtime.ConstrainedExecution;
using ZENTEZO.Structures.DesingCodes.Ts.EarthQuake.TS2018;
using System.Drawing.Drawing2D;
using ZENTEZO.FiniteElements.MEINNER.misc;
using ZENTEZO.Structures.DesingCodes.Ts.EarthQuake;
using ZENTEZO.FiniteElements.Modeling;
using ZENTEZO.Structures.MEINNER.misc;
using ZENTEZO.FiniteElements.Loads.LoadTypes;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.DesingCodes.Ts.EarthQuake.TS2018.Spectrums;
using ZENTEZO.FiniteElements.Loads.LoadCases.Definitions;
using ZENTEZO.Structures.DesingCodes.Ts.EarthQuake.TS2018.Spectrums.Vertical;
using ZENTEZO.Structures.DesingCodes.Ts.EarthQuake.TS2018.Spectrums.Vertical.Additionals;
using ZENTEZO.FiniteElements.ResultObjects;
using ZENTEZO.FiniteElements.Loads.LoadCases.RunOptions;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    public class TsEarthQuake2018 : EarthQuakeBases.EartQuakeCodeBase
    {
        public TsEarthquakeInfo2018 Info;
        private double kesmex;
        private double kesmex_yaklasık;
        private double kesmey;
        private double kesmey_yaklasık;
        private double momentx;
        private double momenty;
        public double TümyapıX;
        public double TümYapıY;
        public double ÜstyapıX;
        public double ÜstYapıY;

        /// <summary>
        /// Parameterless constructor stays internal, so outside code must use the constructor
        /// taking a structure, group and info.
        /// </summary>
        internal TsEarthQuake2018() { }
        public TsEarthQuake2018(Structure yapı,  CodeGroup group, TsEarthquakeInfo2018 info)
        {
        }

        /// <summary>
        /// The horizontal and vertical spectrum getters both return null.
        /// </summary>
        public override SpectrumBase GetSpectrum()
        {
            return default;
        }

        public override SpectrumBase GetVerticalSpectrum()
        {
            return default;
        }

        /// <summary>
        /// The nullable return yields null, not zero, so callers can tell "no value" from a zero
        /// height.
        /// </summary>
        public override double? GetDepremAltKotuYüksekliği()
        {
            return default;
        }
        public override float GetMassEksantiriste()
        {
            return default;
        }

        public override CodeInfoBase? GetEaCodeInfo()
        {
            return default;
        }

        internal override float GetStatic_ATorsion_EksantirsteScale()
        {
            return default;
        }

        private double GetStoryValue( Grids.Story story)
        {
            return default;
        }

        /// <summary>
        /// Both the return value and the out value are zero for every story and direction.
        /// </summary>
        private double GetStoryDrift(Grids.Story story, FiniteElements.Loads.LoadCases.CaseDirection direction, out double value)
        {
            value = default;
            return default;
        }

        public override void ControlDeflection(FiniteElements.Loads.LoadCases.LoadCaseResponseSpectrum depremyükü)
        {
        }
        private void ControlDeflectionInner()
        {
            return;
        }

        public override FeaState GetState()
        {
            return default;
        }
        /// <summary>
        /// The setters store nothing, so a value written through these properties reads back as
        /// zero, not as the private fields.
        /// </summary>
        public double KesmeX { get { return default; } set { } }
        public double KesmeX_Yaklasık { get { return default; } set { } }
        public double KesmeY { get { return default; } set { } }
        public double KesmeY_Yaklasık { get { return default; } set { } }
        public double MomentX { get { return default; } set { } }
        public double MomentY { get { return default; } set { } }

        /// <summary>
        /// Rx and Ry read as zero, so a division by either gives infinity or NaN in double
        /// arithmetic, not an exception.
        /// </summary>
        public override double Rx { get { return default; } }
        public override double Ry { get { return default; } }


        /// <summary>
        /// Sets newstates to null and returns null, so callers must handle a null array for both
        /// the result and the out parameter.
        /// </summary>
        public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
        {
            newstates = default;
            return default;
        }

        private void PrepareResponseSpectrum()
        {
        }

        /// <summary>
        /// Returns true for any array, including null or empty, so callers never reject elements
        /// here.
        /// </summary>
        private bool CheckElements(StructureElement[] elements)
        {
            return true;
        }

        public override double Calculate_SarBodrum(bool xdirection, double T)
        {
            return default;
        }

        /// <summary>
        /// userR is optional, and this overload returns zero whether or not it is supplied.
        /// </summary>
        public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
        {
            return default;
        }
        public double Calculate_Sar(bool xdirection, TDY2018Spectrum spectrum, double T, double? userR = null)
        {
            return default;
        }


        public override double Calculate_Sarvertical(double T)
        {
            return default;
        }



        protected override LoadCaseBase[] CreateLoadsPreAnalysisInner(Solver solver)
        {
            return default;
        }

        private LoadCaseModal CreateModalLoadCase()
        {
            return default;
        }

        /// <summary>
        /// Returns zero for every modal and equivalent shear pair, including when the equivalent
        /// shear is zero, so no division takes place.
        /// </summary>
        public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
        {
            return default;
        }

        protected override void CalculateInner()
        {
        }

        public override double Column_ShearWallRatio()  {
            return default;
        }

        protected override FiniteElements.Loads.LoadCombinations.LoadCombination[] CreateElementWiseLoadsInner(CodeDesignerBase codedesigner, Frame frame)
        {
            return default;
        }

        public override FiniteElements.Loads.LoadCombinations.LoadCombination[] CreateElementWiseLoads(CodeDesignerBase codedesigner, Connections.DetailBase detail)
        {
            return default;
        }

        private float GetFrameFactor(ZENTEZO.Structures.StructureElements.Frames.Frame frame, float value, EarthQuakeBases.CerceveTıpı cerceveTipi, EarthQuakeBases.CaprazTıpı caprazTipi)
        {
            return default;
        }

        /// <summary>
        /// Yields the enum's default member, the one with underlying value zero.
        /// </summary>
        public EarthQuake.TS2018.Binayüksekliksınıfı BinaYükseklikSınıfı
        {
            get { return default; }
        }
        private EarthQuake.TS2018.Binayüksekliksınıfı CalculateBinaYükseklikSınıfı()
        {
            return default;
        }

        /// <summary>
        /// Both out factors are set to zero whatever the material or section, so a product with Ry
        /// or Rt is also zero.
        /// </summary>
        public void Get_Ry_Rt(FrameMaterial malzeme, SectionDesigner.GeometricSection section, out float Ry, out float Rt)
        {
            Ry = default;
            Rt = default;
        }
        /// <summary>
        /// Same output as the overload taking a section: Ry and Rt are both zero.
        /// </summary>
        public void Get_Ry_Rt(FrameMaterial malzeme, out float Ry, out float Rt)
        {
            Ry = default;
            Rt = default;
        }
    }
}
