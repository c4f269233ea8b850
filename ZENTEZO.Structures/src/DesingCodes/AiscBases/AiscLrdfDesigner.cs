/*
 * Builds load combinations and runs AISC 360-16 LRFD checks on the structure's steel columns and
 * braces. The public constructor loads the LRFD default scalar values. CreateLoadCombination folds
 * one vertical earthquake type into every combination factor before gravity cases are made.
 * CalculateInner takes the containers from GetContainers and runs Calculatesteel on each in
 * parallel. Calculatesteel first refills each frame's combination results, then sizes weak-axis,
 * bracing and member design per frame. Only after every container is done are Updated and the
 * earthquake's calculated state set.
 */
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using CoreApi;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    public partial class AiscLrdfDesigner : AISC360_16DesignCodeBase
    {
        internal AiscLrdfDesigner() { }
        /// <summary>
        /// Scalar values are replaced here and filled with LRFD defaults, so this designer never
        /// uses any other preset.
        /// </summary>
        public AiscLrdfDesigner(Structure yapı, CodeGroup group):base(yapı,group)
        {
            ScalarValues = new AiscScalerValues();
            ScalarValues.FillDefaultLrdf();
        }

        public override BoltDistanceSetting BoltDistance => null;

        public override SteelStandart SteelStandartType => SteelStandart.AISC;

        public override CodeDesignerType DesignType =>  CodeDesignerType.LrfdAisc;

        protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
        {
            
            
            return CreateLoadCombination(Yapı, solver);
        }

        internal LoadCaseBase[] CreateLoadCombination(Structure yapı,Solver solver)
        {
            var loadcases= solver.Results.Model.LoadCases.Select(item=>item).ToArray();
            // A type is kept when its EarthQuakeType already has the Vertical flag, since OR-ing
            // Vertical into it changes nothing.
            var gravityeartquakes = types.Where(item => (item.EarthQuakeType | EarthQuakeType.Vertical) == item.EarthQuakeType ) .ToArray();
            // This stays null when there is no vertical earthquake type, and null is then passed
            // to the gravity helper.
            LoadCaseCombinationFactor[] combs = null;
            if (gravityeartquakes != null && gravityeartquakes.Length > 0)
            {
                combs = (from temps in LoadCombinationFactors select temps).ToArray();
                // The first vertical type is removed from the shared types list, so a later call
                // no longer sees it.
                types.Remove(gravityeartquakes.First());
                foreach (var t in combs)
                {
                    // Each combination factor then carries that earthquake type at factor 1.
                    t.FactorDic[gravityeartquakes.First()] = 1;
                }
            }

            var cmbpD = LoadHelper.CreateLoadcases_gravity(loadcases, combs);

          
            return cmbpD;
        }
        internal override LoadCombination[] CreateEarthQuakeCombination(float Dx,float Dy)
        {
            // Every load case of the model is hidden, and no combinations are returned.
            STSolver.Results.Model.LoadCases.ForEach(item => item.Visible = false );

            return null;
        }

        protected override DesignResultContainer_old[] GetContainers()
        {
            var columns = (from temps in Yapı.Elements
                           where temps is SteelColumn
                           select temps).ToArray();
            // Braces are frames whose design type has the Çapraz flag; a frame with no DesingTyper
            // is left out.
            var braces = (from temps in Yapı.Elements
                          where temps is Frame brace && brace.DesingTyper?.DesingType.HasFlag(FrameDesignType.Çapraz) == true
                          select temps).ToArray();

            var containers = new List<DesignResultContainer_old>();

            var column_infotop = new DesignAnalysisInformation("LC5 (2.5x(s+rx+eqy))", new Dictionary<string, float>() { { "Rz", 1.3688f }, { "D", 1.4f }, { "S", 1 }, { "E", 1 }, { "rsm", 1 }, { "comb_x_pstatic1", 1 }, { "comb_x_mstatic1", 1 }, { "comb_y_pstatic1", 1}, { "comb_y_mstatic1", 1} }, STSolver, Yapı,null,null);

            // Only the first Count minus InitialDynamicCount initials are used, so the dynamic
            // ones at the end are left off.
            var t=STSolver.Results.Model.Initials.GetRange(0, STSolver.Results.Model.Initials.Count- STSolver.Results.Model.InitialDynamicCount);
            var container1 = GetDesignResultContainer(t, "LC5 (2.5x(s+rx+eqy))", DesignResultDataNames.V, "Kolon üstü Dizayn Sonuçları", STSolver, columns,braces, column_infotop, null);
            containers.Add(container1);

            return containers.ToArray();
        }

        protected override void CalculateInner()
        {
           
            var containers = GetContainers();

           


            // Parallel.ForEach returns only when all containers finish, so the timestamp and
            // calculated flag below follow every result.
            Parallel.ForEach(containers, container => Calculatesteel(container.Group, earthquake, container.DesignInfos.ToArray()));
            Updated = DateTime.Now;
            earthquake.SetCalculated();

        }



        public void Calculatesteel(SteelFrameResultContainer container, EartQuakeCodeBase ea, LoadCombination[] combinations)
        {
            foreach (var temp in combinations)
                temp.FactorDict = new Dictionary<FrameDesignInfos.ResultCalculaterGeneral.ResultCalcGenItem, double>();

            // The clear pass finishes before the fill pass starts, because they are separate
            // parallel loops.
            Parallel.ForEach(container, item => container.ResultListDict[item].Clear());

            Parallel.ForEach(container, item => container.ResultListDict[item]?.AddRange(ResultCalculaterGeneral.GetGeneralResult( item, combinations
                 , item.AnalysisType, ea, container.IsEarthQuake, container.IsVirtual)));

         
            // These two calls come before the per-frame loop, which reads the prepared result
            // data.
            container.DesignCodeBase.TakeToRam();
            container.ResultContainer.CalculateResultContainers();


            foreach (var temp in container)
            {
                if (temp.BendingStress == null)
                    temp.CalculateStress();
                var vb = new FrameDesignInfos.SteelFrameDesignInfos(temp, temp.BendingStress, combinations.ToList(),ea.CodeGroup.SteelCodeBase);
                // The value is 10E6f (1e7) divided by the weak length; a weak length of 2 gives
                // 0.5 × 1e7 = 5e6.
                container.FrameProperties[temp] = (float)((1 / ((twg.WeakLength(temp, vb.YieldStress, combinations, temp.LocationDescretized))) * (10E6f)));


                // Brace-off locations need the value just stored in FrameProperties, so this order
                // is fixed.
                container.BracingLocations[temp] = _calculater.Namebrace().Calculate_off_Brace_Locations2(temp, vb.YieldStress, combinations, container.FrameProperties[temp], temp.LocationDescretized).ToList();
                // The member's AISC 360-16 checks give its parts' ratios.
                CheckMember(temp, AiscCodeType.Lrfd, ea, combinations);
                _calculater.Design(temp, vb.YieldStress, combinations, container.FrameProperties[temp], container.DesignCodeParts[DesignCodePartType.CompressionDesigner][temp], container.DesignCodeParts[DesignCodePartType.TensionDesigner][temp], container.DesignCodeParts[DesignCodePartType.FlexuralDesigner][temp],
                    temp.LocationDescretized, container.BracingLocations[temp], vb, container.ResultListDict[temp], true);
                // Results are rounded and normalised only after Design has written them into the
                // frame's list.
                container.ResultListDict[temp].MinimumPrecision();
                container.ResultListDict[temp].NormalizeWith();
            }

         
           
        }

        public override LoadCombination[] GetDesignCombinations() => GetDesignCombinations_inner();
    }


}
