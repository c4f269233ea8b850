using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Numerics;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.StructureElements;


namespace Designer
{
    /// <summary>
    /// Çerçevelerin kontrol hesaplarý yapar
    /// </summary>
    public class SteelFrameDesigner : DesignResultContainer
    {
        /// <summary>
        /// Internal, so only code in this assembly can create a designer with no frame behind it.
        /// </summary>
        internal SteelFrameDesigner() 
        {
        }

        /// <summary>
        /// PArent frame related to this designer
        /// </summary>
        public Frame ParentFrame { get; set; }

        public override bool IsYeterli
        {
            get { return SteelFrameDesignAiscResult.Check(); }
        }

        public SteelFrameDesigner(Frame frame)
        {
            ParentFrame = frame;
        }

        /// <summary>
        /// The part of the names of the combinations that Eurocode 3 checks its members under.
        /// </summary>
        public const string PartialComboName_Ec3_Control = "Ec3";

        /// <summary>
        /// The code designer the frame is designed by.
        /// </summary>
        public CodeDesignerBase Code { get; set; }

        /// <summary>
        /// The member check, and the point checks at its right end and its centre.
        /// </summary>
        public SteelFrameCheck SteelFrameDesignAiscResult { get; } = new SteelFrameCheck();
        public SteelFrameCheck SteelFrameDesign_RightResult { get; } = new SteelFrameCheck();
        public SteelFrameCheck SteelFrameDesign_CenterResult { get; } = new SteelFrameCheck();

        public EnumSectionDesignType SectionDesignType { get; set; }

        public SteelFrameDesignProperties Properties { get; } = new SteelFrameDesignProperties();

        /// <summary>
        /// The combinations the frame is designed under, read by LoadCalculator.
        /// </summary>
        public LoadCombination[] Combinations { get; private set; }

        public int MemberId => ParentFrame.IdNum;

        /// <summary>
        /// The member passes its check once it has been designed.
        /// </summary>
        public bool Check() => calculated && SteelFrameDesignAiscResult.Check();

        private bool calculated;

        /// <summary>
        /// The check under the combinations whose name holds the given part; a frame with no such
        /// combination passes.
        /// </summary>
        public bool Check(string partialcomboname) => Combinations == null || !Combinations.Any(c => c.Name != null && c.Name.Contains(partialcomboname)) || Check();

        public void LoadCalculator()
        {
            Combinations = Code.GetDesignCombinations() ?? new LoadCombination[0];
        }

        /// <summary>
        /// Designs the frame by its code (Eurocode 3, or AISC by LRFD or ASD) under its
        /// combinations, and takes the safety ratio into the member check.
        /// </summary>
        public void Calculate()
        {
            if (Combinations == null)
                LoadCalculator();
            var deprem = Code.Group?.EartQuakeCode;
            var codetype = Code.DesignType == CodeDesignerType.ASD ? AiscCodeType.Asd : AiscCodeType.Lrfd;
            if (Code.DesignType == CodeDesignerType.EuroCode3)
                Calculate_ec3(Code, codetype, deprem, Combinations);
            else
                Calculate_Aisc(Code, codetype, deprem, Combinations);
            UpdateSafeFactor();
            SteelFrameDesignAiscResult.SafeFactor = SafeFactor;
            calculated = true;
        }

        /// <summary>
        /// Designs the frame with the braces that hold it.
        /// </summary>
        public void CalculateWithCircularBracing() => Calculate();

        /// <summary>
        /// The beam passes choose the buckling models of the next Calculate: the beam held by its
        /// diaphragm, the moment gradient factor, then either the effective area or Rankine's
        /// buckling of its compressed parts.
        /// </summary>
        public void CalculateDiaphragmReplated() => Properties.DiaphragmBraced = true;

        public void CalculateCBReplated() => Properties.UseMomentGradient = true;

        public void CalculateAecReplated()
        {
            Properties.UseEffectiveArea = true;
            Properties.UseRankineBuckling = false;
        }

        public void CalculateConcentricRankineReplated()
        {
            Properties.UseEffectiveArea = false;
            Properties.UseRankineBuckling = true;
        }

        /// <summary>
        /// Combinations is a params array, so it may be empty when no combinations are passed, or
        /// null when a null array is passed explicitly.
        /// </summary>
        public void Calculate_Aisc(CodeDesignerBase codebase, AiscCodeType codetype, EartQuakeCodeBase deprem, params LoadCombination[] combinations)
        {
            // The frame is checked at its control points (ControlPoints) under each combination.
            var totalresults = new List<SteelFrameMultiLocationResult>();
            ResultCombinations = (combinations ?? new LoadCombination[0]).Where(IsUygun).ToArray();
            designcombo_aisc(totalresults, ResultCombinations, null, ControlPoints(), codetype);
            Results = totalresults;
        }

        /// <summary>
        /// The member checks of AISC 360-16 at each control point under the forces of the last
        /// analysis there, with the code's resistance (LRFD) or safety (ASD) factors. The moment
        /// gradient factor Cb (F1-1) comes from the moments at the quarter points, when the beam
        /// passes ask for it; else it is 1.
        /// </summary>
        private void designcombo_aisc(List<SteelFrameMultiLocationResult> totalresults, LoadCombination[] combos, SectionInfo[] sectioninfos, float[] controlpoints, AiscCodeType codetype)
        {
            var values = (Code as AiscLrdfDesigner)?.ScalarValues ?? (Code as ZENTEZO.Structures.DesingCodes.Ts.TsSteelGKT)?.ScalarValues;
            if (values == null)
            {
                values = new AiscScalerValues();
                if (codetype == AiscCodeType.Asd)
                    values.FillDefaultAsd();
                else
                    values.FillDefaultLrdf();
            }
            foreach (var combo in combos)
            {
                var points = GetTestLocations(combo, controlpoints);
                double cb = Properties.UseMomentGradient ? MomentGradientFactor(points) : 1;
                var result = new SteelFrameMultiLocationResult { PointResults = new SteelFramePointResult[points.Length] };
                for (int i = 0; i < points.Length; i++)
                {
                    var point = points[i];
                    var res = new SteelFramePointResult { Location = controlpoints[i] };
                    Steel.AiscBases.SteelFrameCompressionAisc.Calculate(point, values, ref res.Compression);
                    Steel.AiscBases.SteelFrameTensionAisc.Calculate(point, values, ref res.Tension);
                    Steel.AiscBases.SteelFrameBendingAisc.Calculate(point, values, cb, ref res.Bending);
                    Steel.AiscBases.SteelFrameShearAisc.Calculate(point, values, ref res.Shear);
                    AiscBases.SteelCombineForces.Calculate(point, ref res.Bending, ref res.Compression, ref res.Tension, ref res.Pmm);
                    result.PointResults[i] = res;
                }
                result.CastellatedPointResults = CastellatedResults(points, (p, r) => AiscBases.CastellatedSectionDesigner.Calculate(p, values, r));
                totalresults.Add(result);
            }
        }

        /// <summary>
        /// Cb = 12.5 Mmax / (2.5 Mmax + 3 MA + 4 MB + 3 MC) (AISC 360-16, F1-1) of the major-axis
        /// moments at the quarter points of the member (a node read from both pieces, the larger)
        /// and the largest of its moments at its control points.
        /// </summary>
        private double MomentGradientFactor(Infos.SteelFrameTestLocation[] points)
        {
            double M(float x) => points.Where(p => Math.Abs(p.Location - x) < 1e-6).Max(p => Math.Abs(p.AnalysisInfo.Forces[4]));
            double max = points.Max(p => Math.Abs(p.AnalysisInfo.Forces[4]));
            return max == 0 ? 1 : 12.5 * max / (2.5 * max + 3 * M(0.25f) + 4 * M(0.5f) + 3 * M(0.75f));
        }


        /// <summary>
        /// Takes the same AiscCodeType as the AISC path, even though this is the Eurocode 3 entry
        /// point.
        /// </summary>
        public void Calculate_ec3(CodeDesignerBase codebase, AiscCodeType codetype, EartQuakeCodeBase deprem, params LoadCombination[] combinations)
        {
            // The frame is checked at its control points (ControlPoints) under each combination.
            var totalresults = new List<SteelFrameMultiLocationResult>();
            ResultCombinations = (combinations ?? new LoadCombination[0]).Where(IsUygun).ToArray();
            designcombo_ec3(totalresults, ResultCombinations, null, ControlPoints(), codetype);
            Results = totalresults;
        }

        /// <summary>
        /// The member checks of Eurocode 3 at each control point (relative to the length) under the
        /// forces of the last analysis there.
        /// </summary>
        private void designcombo_ec3(List<SteelFrameMultiLocationResult> totalresults, LoadCombination[] combos, SectionInfo[] sectioninfos, float[] controlpoints, AiscCodeType codetype)
        {
            foreach (var combo in combos)
            {
                var points = GetTestLocations(combo, controlpoints);
                var result = new SteelFrameMultiLocationResult { PointResults = new SteelFramePointResult[points.Length] };
                for (int i = 0; i < points.Length; i++)
                {
                    var point = points[i];
                    var res = new SteelFramePointResult { Location = controlpoints[i] };
                    Steel.Eurocode.SteelFrameCompressionEc3.Calculate(point, ref res.Compression);
                    Steel.Eurocode.SteelFrameTensionEc3.Calculate(point, ref res.Tension);
                    Steel.Eurocode.SteelFrameBendingEc3.Calculate(point, ref res.Bending);
                    Steel.Eurocode.SteelFrameShearEc3.Calculate(point, ref res.Shear);
                    Steel.Eurocode.SteelFrameTorsionEc3.Calculate(point, ref res.Torsion);
                    Steel.Eurocode.SteelCombineForcesEc3.Calculate(point, ref res.Bending, ref res.Compression, ref res.Tension, ref res.Pmm);
                    if (point.SectionInfo.CraneRunwayInfo != null)
                        Steel.AiscBases.CraneRunwayDesigner.DesignPoint(point, res);
                    result.PointResults[i] = res;
                }
                result.CastellatedPointResults = CastellatedResults(points, Steel.Eurocode.CastellatedSectionDesignerEc3.Calculate);
                totalresults.Add(result);
            }
        }

        /// <summary>
        /// The checks at the openings of a castellated frame at its test locations, by the code's
        /// designer; null for other frames.
        /// </summary>
        private static CastelletedBeamPointResult[] CastellatedResults(Infos.SteelFrameTestLocation[] points, Action<Infos.SteelFrameTestLocation, CastelletedBeamPointResult> calculate)
        {
            if (points.Length == 0 || points[0].SectionInfo.PetekKesitInfo == null)
                return null;
            return points.Select(p =>
            {
                var res = new CastelletedBeamPointResult();
                calculate(p, res);
                return res;
            }).ToArray();
        }

        /// <summary>
        /// The frame's ends, quarter points and middle, then each inner node of its analysis pieces
        /// twice (GetTestLocations takes the piece above it, then the one below) and each point
        /// load on it (relative to its length): its largest forces stand at one of them.
        /// </summary>
        private float[] ControlPoints()
        {
            var pieces = codebase_pieces();
            double length = ParentFrame.Length * ParentFrame.Structure.LengthScale;
            var cases = ResultCombinations.SelectMany(c => c.LoadCases).Distinct().ToArray();
            var loads = pieces.SelectMany(pc => cases.SelectMany(lc => pc.fe.GetLoads(lc)).OfType<TekilLoadsFrame>()
                .Select(l => pc.start + (l.DistType == LoadDistanceType.Relatif ? l.LoadDistance * pc.fe.Length : l.LoadDistance)));
            return new float[] { 0, 0.25f, 0.5f, 0.75f, 1 }.Concat(pieces.Skip(1).SelectMany(pc => new[] { pc.start, pc.start }).Concat(loads).Select(x => (float)(x / length))).ToArray();
        }

        /// <summary>
        /// The frame's test locations at the control points (relative to its length) under the
        /// combination, on the piece a point falls in (at a node the piece above it, and the piece
        /// below it where the point is given again). The buckling lengths are the member's length
        /// times its effective length factors (its design parameters); the compression flange is
        /// unbraced over the length unless a diaphragm holds the member.
        /// </summary>
        private Infos.SteelFrameTestLocation[] GetTestLocations(LoadCombination combo, float[] controlpoints)
        {
            var section = new Infos.SectionInfo();
            section.Create(ParentFrame);
            if (new CastellatedSectionFinder().TryCreateCheck(ParentFrame, out var castellated))
                section.PetekKesitInfo = castellated;
            section.CraneRunwayInfo = Steel.AiscBases.CraneRunwayDesigner.CreateInfo(ParentFrame, section.LengthScale);
            var pieces = codebase_pieces();
            float length = (float)(ParentFrame.Length * ParentFrame.Structure.LengthScale), ltb = Properties.DiaphragmBraced ? 0 : length;
            var k = ParentFrame.DesignParemters;
            return controlpoints.Select((c, i) =>
            {
                double x = c * length;
                var piece = pieces.Last(pc => pc.start <= x + (Array.IndexOf(controlpoints, c) < i ? -1e-6 : 1e-6) * length || pc.start == pieces[0].start);
                var analysis = new Infos.AnalysisInfo { Forces = piece.fe.GetInternalForces(combo, Math.Min(x - piece.start, piece.fe.Length)).Data };
                return new Infos.SteelFrameTestLocation(c, section, analysis, length, (float)(k.BucklingFactor2 * length), (float)(k.BucklingFactor3 * length), ltb, ltb, length);
            }).ToArray();
        }

        /// <summary>
        /// The finite elements of the frame in the structure's last analysis model, each with its
        /// distance from the frame's start, in order.
        /// </summary>
        private (FrameFE fe, double start)[] codebase_pieces()
        {
            return Code.Yapı.LastFEyapı.GetElementsAll().OfType<FrameFE>().Where(f => f.PhysicalElement == ParentFrame)
                .Select(f => (fe: f, start: (f.Nodes[0].Position - ParentFrame.Start * Code.Yapı.LengthScale).Length)).OrderBy(pc => pc.start).ToArray();
        }

        /// <summary>
        /// The results of the last design, one per combination of ResultCombinations.
        /// </summary>
        public List<SteelFrameMultiLocationResult> Results { get; private set; } = new List<SteelFrameMultiLocationResult>();

        public LoadCombination[] ResultCombinations { get; private set; } = new LoadCombination[0];

        /// <summary>
        /// The point result that governs the given check, with its combination.
        /// </summary>
        private SteelFramePointResult GetBad(SteelFrameInfoType infotype, out LoadCombination combo)
        {
            combo = null;
            SteelFramePointResult bad = null;
            for (int i = 0; i < Results.Count; i++)
                foreach (var point in Results[i].PointResults)
                    if (bad == null || point.GetSafeFactor(infotype) > bad.GetSafeFactor(infotype))
                    {
                        bad = point;
                        combo = ResultCombinations[i];
                    }
            return bad;
        }




        private bool IsUygun(LoadCombination combo)
        {
            // Every combination is accepted; the result is always true, whatever combo holds.
            return  true;
        }


        private void UpdateSafeFactor()
        {
            SafeFactor = Results.Count == 0 ? 0 : Results.Max(r => r.GetSafeFactor());
        }


        /// <summary>
        /// Santiyelere gore donen sonuclari gonderiri
        /// </summary>
        public void GetControlPointSafeFactor(SteelFrameInfoType infotype, out float[] safefactors, out float[] locations)
        {
            // Both arrays always have the same length, 50, and every entry is zero, so a location
            // at index i pairs with the safe factor at index i.
            safefactors = new float[50];
            locations = new float[50];
            for (int i = 0; Results.Count > 0 && i < Math.Min(50, Results[0].PointResults.Length); i++)
            {
                locations[i] = Results[0].PointResults[i].Location;
                safefactors[i] = Results.Max(r => r.PointResults[i].GetSafeFactor(infotype));
            }
        }


        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// Uygun olmayan DesignResult pointresult ve caspointresult arasinda bir tipe uyacaktir
        /// digger tipleri null donecektir
        /// </summary>                          
        /// <param name="pointres"></param>
        /// <param name="caspointres"></param>
        public void GetBad_LocationResult(out SteelFramePointResult pointres, out CastelletedBeamPointResult caspointres, out LoadCombination combo)
        {
            // The castellated point governs when its ratio passes the ordinary point's.
            pointres = GetBad(SteelFrameInfoType.ALL, out combo);
            caspointres = GetBadPetek(SteelFrameInfoType.ALL, out var cascombo);
            if (caspointres != null && (pointres == null || caspointres.GetSafeFactor() > pointres.GetSafeFactor()))
            {
                pointres = null;
                combo = cascombo;
            }
            else
                caspointres = null;
        }

        /// <summary>
        /// The castellated point result that governs the given check, with its combination; null
        /// for a frame that is not castellated.
        /// </summary>
        private CastelletedBeamPointResult GetBadPetek(SteelFrameInfoType infotype, out LoadCombination combo)
        {
            combo = null;
            CastelletedBeamPointResult bad = null;
            for (int i = 0; i < Results.Count; i++)
                foreach (var point in Results[i].CastellatedPointResults ?? new CastelletedBeamPointResult[0])
                    if (bad == null || point.GetSafeFactor(infotype) > bad.GetSafeFactor(infotype))
                    {
                        bad = point;
                        combo = ResultCombinations[i];
                    }
            return bad;
        }


        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.PMM GetBad_Petek_pmm(out LoadCombination combo)
        {
            var bad = GetBadPetek(SteelFrameInfoType.Castellated_PMM, out combo);
            return bad == null ? default : bad.Pmm;
        }


        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>     
        public SteelSectionResults.SingleDesignResult GetBad_Petek_webbuckling(out LoadCombination combo)
        {
            var bad = GetBadPetek(SteelFrameInfoType.Castellated_WebPostBuck, out combo);
            return bad == null ? default : bad.WebPostBukling;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>     
        public SteelSectionResults.SingleDesignResult GetBad_Petek_VerticalShear(out LoadCombination combo)
        {
            var bad = GetBadPetek(SteelFrameInfoType.Castellated_ShearVertical, out combo);
            return bad == null ? default : bad.ShearVertical;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.SingleDesignResult GetBad_Petek_Horizontal_Shear(out LoadCombination combo)
        {
            var bad = GetBadPetek(SteelFrameInfoType.Castellated_ShearHorizontal, out combo);
            return bad == null ? default : bad.ShearHorizontal;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.Shear GetBad_ShearResult(out LoadCombination combo)
        {
            var bad = GetBad(SteelFrameInfoType.Shear, out combo);
            return bad == null ? default : bad.Shear;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.Tension GetBad_TensionResult(out LoadCombination combo)
        {
            var bad = GetBad(SteelFrameInfoType.Tension, out combo);
            return bad == null ? default : bad.Tension;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.Torsion GetBad_TorsionResult(out LoadCombination combo)
        {
            var bad = GetBad(SteelFrameInfoType.Torsion, out combo);
            return bad == null ? default : bad.Torsion;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.PMM GetBad_PMMResult(out LoadCombination combo)
        {
            var bad = GetBad(SteelFrameInfoType.PMM, out combo);
            return bad == null ? default : bad.Pmm;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.BendingAisc GetBad_BendingResult(out LoadCombination combo)
        {
            var bad = GetBad(SteelFrameInfoType.Bending, out combo);
            return bad == null ? default : bad.Bending;
        }

        /// <summary>                 
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.Compression GetBad_CompressionResult(out LoadCombination combo)
        {
            var bad = GetBad(SteelFrameInfoType.Compression, out combo);
            return bad == null ? default : bad.Compression;
        }

        /// <summary>
        /// SafeFactors[infotype]
        /// </summary>        
        public float GetSafeFactor(SteelFrameInfoType infotype)
        {
            return Results.Count == 0 ? 0 : Results.Max(r => r.PointResults.Max(pt => pt.GetSafeFactor(infotype)));
        }

        /// <summary>
        /// Petekli profil icinmi emniyet katsayisi bilgisi
        /// </summary>
        /// <returns></returns>
        public bool IsContainPetekInfo()
        {
            return Results.Any(r => r.CastellatedPointResults != null);
        }







    }//end of class
}//end of namespace
