/*
 * Holds the data and ratio lookups for a group of eccentric braces, built on BraceGroupBase, whose
 * inherited braces list the constructor fills. GetKolonCarpan, GetCaprazCarpan and GetKirisCarpan
 * all read the finite-element model through the inherited StructureSystem, so that property must
 * be set before they are called. The first two divide a frame's largest absolute value from
 * GetMaxAbsNm by its material's GetNpl for its section. Unlike GetKirisCarpan, they turn an absent
 * result set or any exception into 0. IsNearlyEqual is a private tolerance comparison for nullable
 * values.
 */
using System;
using System.Windows;

using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake;

using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Connections;


using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.Ts;

namespace Designer.EarthQuake.Braces
{
    public class BraceDısmerkezGroups : BraceGroupBase
    {

        protected override internal void GetTwoColumn(out Column kol1, out Column kol2)
        {
            kol1 = null;
            kol2 = null;
        }

        public BagKirisRegion[] GetAllBağKirişNotNull()
        {
            return null;
        }

        public double e { get; set; }

        public double Vd { get; set; }

        public double Vn { get; set; }

        public double Ve { get; set; }

        public double Vu { get; set; }

        public double Mp { get; set; }

        public double Vp { get; set; }

        public double Pr { get; set; }

        public double Py { get; set; }

        public float BağKirişKesmeSafe { get; set; }

        public bool IsYeterliBağKirişKesme
        {
            get
            {
                return true;
            }
        }

        public override bool IsBraceSafe
        {
            get
            {
                return true;
            }
        }

        private void PrepareGroup()
        {
        }

        public void Calculate()
        {
        }

        private void CalculateShearTs2018(TsEarthQuake2018 earthQuake)
        {
        }


        private void CalculateShearTs2007(ZENTEZO.Structures.DesingCodes.Ts.TsEarthQuake2007 earthQuake)
        {
        }

        public double Deltai { get; set; }

        public double hi { get; set; }

        public double Thetap { get; set; }

        public double Yp { get; set; }

        public double Yp_sınır { get; set; }


        private void CalculateRotationTs2018(TsEarthQuake2018 earthQuake)
        {
        }

        private void CalculateRotationTs2007(ZENTEZO.Structures.DesingCodes.Ts.TsEarthQuake2007 earthQuake)
        {
        }

        private void CheckLinkBeams()
        {
        }

        /// <summary>
        /// Returns false only when both values are present and differ by more than 0.01; a missing
        /// value on either side counts as equal. For example, 1.000 and 1.005 give true, 1.00 and
        /// 1.02 give false, and null with 5 gives true.
        /// </summary>
        private bool IsNearlyEqual(double? first, double? second)
        {
            bool result = true;

            // If either side is null the comparison is skipped, so result keeps its starting value
            // of true.
            if (first != null && second != null)
            {
                if (Math.Abs(first.Value - second.Value) > 0.01)
                {
                    result = false;
                }
            }

            return result;
        }

        private void CalculateLinkBeamForces()
        {
        }

        private double ComputeShearCapacity()
        {
            return 0;
        }

        private double ComputeMomentCapacity()
        {
            return 0;
        }

        private double ComputeAxialCapacity()
        {
            return 0;
        }


        private void CalculateStoryDrift()
        {
        }

        private double ComputeRotationLimit()
        {
            return 0;
        }

        /// <summary>
        /// Looks up the frame's result in the structure's finite-element model and returns its
        /// GetMaxMfinal value as is. There is no try block here, so any exception from the model
        /// lookup reaches the caller, unlike in the two ratio methods below.
        /// </summary>
        public double GetKirisCarpan(Frame frame)
        {
            double result;
            FiniteElementModelSystem model = base.StructureSystem.GetFEMModel();
            FrameResult maxMfinalResult = model.GetOnlyFrameResult(frame);
            result = maxMfinalResult.GetMaxMfinal();
            return result;
        }

        /// <summary>
        /// Returns the ratio of the frame's largest absolute value from GetMaxAbsNm to its GetNpl
        /// capacity, for example 250 over 1000 gives 0.25. A return of 0 can mean a true zero, an
        /// absent quality result set or a thrown exception, and the caller cannot tell these apart.
        /// </summary>
        public double GetKolonCarpan(Frame frame)
        {
            double result;
            try
            {
                // Testing for a null quality result set first means the per-frame lookup only runs
                // once results exist.
                if (base.StructureSystem.GetFEMModel().GetQuailtyResults() == null)
                {
                    result = 0.0;
                }
                else
                {
                    FiniteElementModelSystem model = this.StructureSystem.GetFEMModel();
                    FrameResult frameResult = model.GetQuailtyResult(frame);

                    result = frameResult.GetMaxAbsNm() / frameResult.Frame.ComponentMaterial.GetNpl(frameResult.Frame.GetSectionOrDefault());
                }
            }
            catch (Exception ex)
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Uses the same computation and fallbacks as GetKolonCarpan, so a change made to one
        /// should be matched in the other. Otherwise braces and columns would be rated on different
        /// bases.
        /// </summary>
        public double GetCaprazCarpan(Frame frame)
        {
            double result;
            try
            {
                if (base.StructureSystem.GetFEMModel().GetQuailtyResults() == null)
                {
                    result = 0;
                }
                else
                {
                    FiniteElementModelSystem model = this.StructureSystem.GetFEMModel();
                    FrameResult frameResult = model.GetQuailtyResult(frame);
                    result = frameResult.GetMaxAbsNm() / frameResult.Frame.ComponentMaterial.GetNpl(frameResult.Frame.GetSectionOrDefault());
                }
            }
            catch (Exception ex)
            {
                result = 0;
            }
            return result;
        }

        public double CalculateDepremScaler(Frame testframe, Vector3d testlocation)
        {
            return 0;
        }

        public override LoadCombination[] CreateLoadCombinations(Frame frame)
        {
            return new LoadCombination[0];
        }

        public void calculateElemetnWiseScaler(Frame testframe, double scaler, double[] carpanarray)
        {
        }

        public BraceDısmerkezGroups()
        {
        }

        /// <summary>
        /// Copies the given braces into the inherited list. List.AddRange throws on a null
        /// argument, so a null sequence fails here.
        /// </summary>
        public BraceDısmerkezGroups(System.Collections.Generic.IEnumerable<SteelBeam> braces)
        {
            this.braces.AddRange(braces);
        }

        private bool MatchesFirstResult(ElementHDefRes result)
        {
            return true;
        }

        private bool MatchesSecondResult(ElementHDefRes result)
        {
            return true;
        }

        private bool MatchesThirdResult(ElementHDefRes result)
        {
            return true;
        }

        private bool MatchesFourthResult(ElementHDefRes result)
        {
            return true;
        }

    }
}
