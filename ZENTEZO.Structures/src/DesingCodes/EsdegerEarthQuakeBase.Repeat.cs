/*
 * Builds per-frame load combinations from the static earthquake load cases of an EsdegerDesigner.
 * CreateElementWiseLoads checks the designer type and hands the detail's frame to
 * CreateElementWiseLoadsInner. That method first keeps only the cases whose element-wise factor
 * for the frame is nonzero, then gives each kept case its own additive combination. Inside that
 * combination, each point or distributed load is scaled by the factor in place and added with step
 * factor 1, or it is dropped when its scaled value is zero and its length is short. The factor
 * depends on the selection in Param's TBEccEntry, so Param must be a SeismicLoadResult.
 */
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.DesingCodes
{
    public abstract class EsdegerEarthQuakeBase : EartQuakeCodeBase
    {
        public EsdegerEarthQuakeBase(Structure yapı, CodeGroup group) : base(yapı, group)
        {
        }

        /// <summary>
        /// Returns null for any other designer type, so callers must expect null rather than an
        /// empty array.
        /// </summary>
        public override LoadCombination[] CreateElementWiseLoads(CodeDesignerBase codedesigner,DetailBase detail)
        {
            if (codedesigner is not EsdegerDesigner)
            {
                return null;
            }

            return CreateElementWiseLoadsInner(codedesigner, detail.Frame);
        }

        protected override LoadCombination[] CreateElementWiseLoadsInner(CodeDesignerBase codedesigner,Frame frame)
        {
            var loads = ((EsdegerDesigner)codedesigner).EarthQuake.EarthQuakeStatic.ToList();

            List<LoadCaseStatic> applicableLoads = new List<LoadCaseStatic>();

            foreach(var load in loads)
            {
                var bak = Structure.Loading.EarthQuake.TBTypes;
                // The as cast yields null when Param is not a SeismicLoadResult, and reading
                // TBEccEntry then throws. secim.Item1 indexes TBTypes, and secim.Item2 equal to 2
                // swaps the direction vector: for example (k, 2) passes (1, 0), while any other
                // Item2 passes (0, 1).
                var secim = (Param as SeismicLoadResult).TBEccEntry.secim;
                var xyyer=new Vektor2(0,1);
                if (secim.Item2 == 2)
                {
                    xyyer = new Vektor2(1, 0);
                }
                if (load.Get_elementWise_factor(bak[secim.Item1],new Vektor2(0,1),xyyer, frame) != 0 )
                {
                    applicableLoads.Add(load);
                }
            }

            // The array holds exactly one combination per kept case, named after that case, in the
            // order the cases were enumerated.
            LoadCombination[] tempComb = new LoadCombination[applicableLoads.Count];
            for (int i = 0; i < applicableLoads.Count; i++)
            {
                LoadCaseStatic load=applicableLoads[i];

                LoadCombination comb = new LoadCombination(Model, load.Name);
                comb.Type = LoadCombinationType.Addative;

                var bak = Structure.Loading.EarthQuake.TBTypes;
                var secim=(Param as SeismicLoadResult).TBEccEntry.secim;

                var xyyer=new Vektor2(0,1);
                if (secim.Item2 == 2)
                {
                    xyyer = new Vektor2(1, 0);
                }
                double factor = load.Get_elementWise_factor(bak[secim.Item1], new Vektor2(0, 1),xyyer, frame);

                var temploads= load.Loads;

                // Set anew for each load, so only a flagged load is skipped.
                foreach (var l in temploads)
                {
                    bool is_uzaklaştır = false;
                    if (l is PointLoad)
                    {
                        var vv = ((PointLoad)l).Force * factor;

                        // A zero scaled force is dropped only when LoadLength is under 1e-2; a
                        // longer load only prints a message and is still added with its unscaled
                        // Force, because the assignment in the else branch is skipped.
                        if (vv.Inner.Distance == 0)
                        {
                            if (((PointLoad)l).LoadLength < 1e-2)
                            {
                                is_uzaklaştır = true;
                            }
                            else
                            {
                                Console.WriteLine("Deprem age sınır iten elemanın üzerindeki yük oranı sıfır olabilir. Bu yüzden oran sıfır alınmıştır. En iyisi sınır iten frame in konstraint lerini elle eklemek.");
                            }
                        }
                        else
                        {
                            ((PointLoad)l).Force = vv;
                        }
                    }
                    else if (l is DistributedFrameLoad)
                    {
                        var ll0 = (DistributedFrameLoad)l;
                        var vv = ll0.Dist1 ;
                        // Relative-distance values are divided by the frame length before the unit
                        // conversion, and after scaling they are divided by their unit again
                        // before being stored back into Dist1.
                        if (ll0.IsRelativeDistance)
                        {
                            vv = vv / frame.Lenght(Model);
                        }

                        vv = vv.ToMeter;
                        vv.Distance = ll0.DoubleQuantity(Model,vv.Distance);
                        vv = (ZENTEZO.Numerics.KnownUnit.OF(vv.Unit.Dimension)) * vv.Wrap(UnitPrefix.None) * factor;

                        if (((DistributedFrameLoad)l).IsRelativeDistance)
                        {
                            vv/=(KnownUnit.OF(vv.Unit.Dimension) * vv.Wrap(UnitPrefix.None).Unit);
                        }

                        // Applies the same drop rule as for point loads, here to the scaled Dist1.
                        if (vv.Inner.Distance == 0)
                        {
                            if (((DistributedFrameLoad)l).LoadLength < 1e-2)
                            {
                                is_uzaklaştır = true;
                            }
                            else
                            {
                                Console.WriteLine("Deprem age sınır iten elemanın üzerindeki yük oranı sıfır olabilir. Bu yüzden oran sıfır alınmıştır. En iyisi sınır iten frame in konstraint lerini elle eklemek.");
                            }
                        }
                        else
                        {
                            ((DistributedFrameLoad)l).Dist1 = vv;
                        }
                    }
                    else
                    {
                        // Any other load type aborts the whole method, so no combinations are
                        // returned for this frame.
                        throw new Exception("Please Contact for Assistance...");
                    }

                    if (is_uzaklaştır)
                    {
                        continue;
                    }

                    // Step factor 1 because the factor is already applied to the load object
                    // itself, which the combination references.
                    comb.Add(new AddativeLoadCombinationSteps(l, 1));

                }
                    // A combination is stored even if every one of its loads was dropped, so it
                    // can be empty.
                    tempComb[i] = comb;
            }

            return tempComb;
        }
    }
}
