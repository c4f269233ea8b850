using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Windows.Controls;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// The concrete code designer, bound to one structure and one code group at construction.
    /// </summary>
    public partial class TsConcrete : CodeDesignerBase
    {

        /// <summary>
        /// The concrete beams' containers of the last design.
        /// </summary>
        private DesignResultContainer_old[] containers = new DesignResultContainer_old[0];

        protected override DesignResultContainer_old[] GetContainers()
        {
            return containers;
        }

        /// <summary>
        /// The combinations the code designs for (GetDesignCombinations_inner).
        /// </summary>
        public override LoadCombination[] GetDesignCombinations()
        {
            return GetDesignCombinations_inner();
        }

        /// <summary>
        /// Designs every concrete beam and column of the structure by TS 500 under the design
        /// combinations: a beam gets three parts along its length, a column one (the ends and
        /// middle of each checked), made anew.
        /// </summary>
        protected override void CalculateInner()
        {
            var combinations = GetDesignCombinations();
            var frames = Yapı.Elements.OfType<StructureElements.Frames.Frame>().Where(f => f.Material is Materials.FrameConcreteMaterial).ToArray();
            containers = frames.Where(f => f is Beam).Select(beam =>
            {
                beam.Informations.RemoveAll(r => r is ConcreteBeamResultTs);
                for (int i = 0; i < 3; i++)
                    beam.Informations.Add(new ConcreteBeamResultTs(beam) { StartPoint = i / 3f, EndPoint = (i + 1) / 3f });
                var container = new ConcreteBeamContainerTs(beam);
                container.Calculate(combinations);
                return (DesignResultContainer_old)container;
            }).Concat(frames.Where(f => f is Column).Select(column =>
            {
                column.Informations.RemoveAll(r => r is ConcreteColumnResultTs);
                column.Informations.Add(new ConcreteColumnResultTs(column) { StartPoint = 0, EndPoint = 1 });
                var container = new ConcreteColumnContainerTs(column);
                container.Calculate(combinations);
                return (DesignResultContainer_old)container;
            })).ToArray();
        }
    }
}
