/*
 * Designs steel frames to Eurocode 3 and collects the shake combinations their segments carry. For
 * each member's non-skipped elements, every steel Frame2D sub-frame with strength data is run
 * through two buckling calculators, with and without flexural buckling. Its shake combinations are
 * added once, and its load field is fetched again with an envelope added. The load field results
 * gathered so far are passed to a shared top-level calculator before each segment.
 * CreateEarthQuakeCombination appends the collected combinations to the base earthquake
 * combinations.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;

using FESection = ZENTEZO.FiniteElements.Sections.Section;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.Steel
{
    public class Ec3Designer : SteelCodeBase
    {

        public Ec3ScalerValues ScalarValues;

        /// <summary>
        /// Turns off the normal-force, location, shear, shear buckling and buckling length checks,
        /// and selects the EC formulas; the public constructor chains here.
        /// </summary>
        internal Ec3Designer()
        {
            KesitHesaplarıGrubu = new BareselemanHesaplamaGrubu()
            {


                MaksNormalKuvvetCe = false,
                MaximumLocations = false,
                ShearCheck = false,
                ShearBucklingCheck = false,
                BurkulmaBoyu = false,
                alfal_Formülasyonu = eaFormulasyonu.Hesaplama_ci1_Formülü_EC,
                eğiilmeli_burkulma_Formülü = eaFormulasyonu.Eurocode3,
                EğilmeliYanalDestekliMi = false



            };
        }

        public Ec3Designer(Structure yapı, CodeGroup group):this()
        {

            Yapı = yapı;
            DesingCode = group;
        }


        public override BoltAnchorSizer.BoltDistanceSetting BoltDistance
        {
            get => new BoltAnchorSizer.BoltDistanceSetting(1.2f, 1.1f);
        }
        public override CodeDesignerType DesignType
        {
            get => CodeDesignerType.EuroCode3;

        }

        protected override void CalculateInner()
        {
        }

        protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
        {
            return null;
        }

        public LoadCaseBase[] CreateLoadCombination(Structure yapı,Solver solver,bool createimperfectionload)
        {
            // One top-level calculator is shared across all segments and fed the growing load
            // field list through SetTopLevelData.
            var cretriciri = new Ec3LimitInfo3D(this) { Gama = false  };
            var results = SteelLimitResult.CreateEmptyResult();


            List<LimitResultFlag> flags = [
                LimitResultFlag.BasicRequest,
                LimitResultFlag.MuhammedUncorrected,
                LimitResultFlag.UseSkeletalRequest,
                ];



            var opt = new FailureCalculatorOptions<IEurocode3SteelLimitInfo>(flags)
            {
                SkeletalRequest= Ec3Limit2D.AdimBirim,
                

            };


            var hesap = new Ec3BucklingCalculator(cretriciri, results, OptionalEffects.Create(), opt);

            // Drops elements marked to be skipped and then drops members left with none; Members
            // must not contain duplicates, or ToDictionary throws.
            var members = Members
                .ToDictionary(c => c, c => c.StructuralElement.ToArray())
                .ToDictionary(c => c.Key, c => c.Value.Where(c => !c.ShouldBeSkippedDuringDesignCombinations).ToArray())
                .Where(c => c.Value.Length > 0);

            List<LoadCombination> combinations = new List<LoadCombination>();
            var state = solver.State;
            var defaultsecmod = GetDefaultMaterialModifiers(state);


            List<LoadField2D> loadfield = new List<LoadField2D>();

            foreach (var item in members)
            {
                foreach (var memberr in item.Value)
                {

                    foreach (Frame2D seg in memberr.GetSubFrames().OfType<Frame2D>())
                    {
                        var mat = (SteelMaterialBase)seg.Section.Material;

                        // Sub-frames are skipped when they are excluded from results, have no
                        // strength data or are not steel; the cast above throws first if the
                        // material is not SteelMaterialBase.
                        if (IsConsideredInResults(seg) == false|| mat.HasStrengthData==false || mat.IsSteelMaterial==false)
                        {
                            continue;
                        }
                        var designer = new LoadField2DFetcher(this, seg.Material, defaultsecmod);

                        // The fetch sees every combination collected from earlier segments,
                        // because that list grows as the loop runs.
                        var load = designer.Get(combinations);

                        FESection a = seg.Section;
                        hesap.SetTopLevelData(loadfield, seg);


                        try
                        {



                            // Single requires exactly one length group for this code group with
                            // exactly one model holder, and throws otherwise.
                            var eaModel = seg.Design.LengthGroups.Single(c => c.Group == DesingCode).Ea3ModelHolders.Single();

                            // The two limit infos are identical except that only the first
                            // includes flexural buckling.
                            Ec3LimitInfo1DLoadCombination cret = new Ec3LimitInfo1DLoadCombination(DesingCode, a.Material, eaModel, effects: load.Combinations,originframe:seg) { Gama = true, IncludeFlexuralBuckling = IncludeFlexuralBuckling.Yes },
                           torsion = new Ec3LimitInfo1DLoadCombination(DesingCode, a.Material, eaModel, effects: load.Combinations, originframe: seg) { Gama = true, IncludeFlexuralBuckling = IncludeFlexuralBuckling.No };



                            SteelLimitResult resultslngc = SteelLimitResult.CreateEmptyResult(),
                            resultstorn = SteelLimitResult.CreateEmptyResult();


                            List<LimitResultFlag> flags2 = [
                                LimitResultFlag.BasicRequest,
                                LimitResultFlag.MuhammedUncorrected,
                                LimitResultFlag.UseSkeletalRequest,
                            ];

                            var opt2 = new FailureCalculatorOptions<IEurocode3SteelLimitInfo>(flags2)
                            {
                                SkeletalRequest = Ec3Limit2D.AdimBirim,
                            };


                            var failcalc = new Ec3BucklingCalculator(cret, resultslngc, OptionalEffects.Create(), opt2);
                            var failcalc2 = new Ec3BucklingCalculator(torsion, resultstorn, OptionalEffects.Create(), opt2);

                            var hesapmsg1 = failcalc.Calculate().Message;  
                            var hesapmsg2 = failcalc2.Calculate().Message;
                            // Only ShakeCombination types are collected. A combination already
                            // gathered from an earlier segment is not added again.
                            combinations.AddRange(seg.Loads.Combinations.OfType<LoadCombination>().Where(c => c.Type == LoadCombinationType.ShakeCombination && !combinations.Contains(c)));






                            // An envelope over this segment's shake combinations is added to the
                            // first fetch's combinations for the second fetch.
                            var env = new EnvelopeFramesLoadData()
                            {
                                List = seg.Loads.Combinations.OfType<LoadCombination>().Where(c => c.Type == LoadCombinationType.ShakeCombination).ToList(),
                                Frames = new Frame[] { seg },
                            };

                            var combs = load.Combinations;

                            combs = combs.Concat([env]).ToList();


                            var load2_1 = designer.Get(combs);

                            // Only results that the first fetch did not return are added to the
                            // shared load field.
                            loadfield.AddRange(load2_1.ResultsList.Where(c => load.ResultsList.Contains(c) == false));





                        }
                        catch (Exception)
                        {
                            throw;
                        }

                    }

                }
            }
            // The collected shake combinations, returned as load cases.
            return combinations.OfType<LoadCaseBase>().ToArray();


        }
        
        internal override LoadCombination[] CreateEarthQuakeCombination(float Dx, float Dy)
        {
            // The ! operator only silences the null warning; GammaCombinationSolver must already
            // be set.
            return base.CreateEarthQuakeCombination(Dx, Dy).Concat(CreateLoadCombination(Yapı, Yapı.State.GammaCombinationSolver!,true).OfType<LoadCombination>()).ToArray();
        }
        /// <summary>
        /// Returns a copy of all structure combinations, or an empty array when there are none.
        /// </summary>
        protected override LoadCombination[] GetDesignCombinations_inner()
        {
            List<LoadCombination> combs = new List<LoadCombination>();
            if (Yapı.StructuralLoadData.Combinations.Count > 0)
            {
                combs = Yapı.StructuralLoadData.Combinations.Where(item => true).ToList();
                
                if (combs.Count<= 0)
                {

                 
                    combs.Add(new LoadCombination("CUST-combination"));
                    combs[0].Add(Yapı.StructuralLoadData.CreateCombinationFactor_TEMPORARY(new LoadCase("999-CUS")
                    {
                        LoadType = LoadType.Custom
                    },1));
                }
                    
            }

            return combs.ToArray();

        }



    }



}
