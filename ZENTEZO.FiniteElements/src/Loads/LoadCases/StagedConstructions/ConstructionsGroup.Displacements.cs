using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.MKL;
using ZENTEZO.Numerics.LinearAlgebra;
using System;
using System.Linq;

namespace ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions
{
    /// <summary>
    /// Load case for one construction stage: it reads its displacements from the case returned by
    /// GetRelevantCase and restores stored start displacements for nodes of member groups listed in
    /// Groups.
    /// </summary>
    public partial class ConstructionsGroup : LoadCase
    {
        public FiniteElement[] FiniteElements;


        public bool UseElementForload;
        public FiniteElement[] LoadElements;
        public NodeFE[] LoadNodes;

        /// <summary>
        /// Indexed through the model displacement index with the same offset as the target vector,
        /// so it must have the same layout and length as that vector.
        /// </summary>
        public double[] StartDisplacement;

        /// <summary>
        /// Owning staged load, which supplies the model node dictionaries and the displacement
        /// index.
        /// </summary>
        public StagedConstructionLoad ParentLoad;

        public int lastnodeindex;

        public loadtype LoadTip;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UpdateDisplacementIndex(int[] displacementindex)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double[] MapDisplacement(double[] displacement, int[] displacementindex)
        {
            return null;
        }



        /// <summary>
        /// Null while the stages are unsolved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector GetDisplacment(int[] displacementindex)
        {
            // The displacements of the structure at the end of this stage.
            return base.GetDisplacment(displacementindex);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override double[] GetDisplacment()
        {
            return base.GetDisplacment();
        }

        /// <summary>
        /// The element's displacements at this stage, less those its nodes had when it was built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GetDisplacment(FiniteElement element, int[] displacementindex, Vector disp, bool usestagedanalysis = true, int dispstartindex = 0)
        {
            // An element sees what its nodes moved from the stage it was built in to this one.
            base.GetDisplacment(element, displacementindex, disp, usestagedanalysis, dispstartindex);
            if (usestagedanalysis && ParentLoad?.StageTotals != null)
                ParentLoad.TakeOffBefore(element, displacementindex ?? element.GetDisplacementIndex(), disp, dispstartindex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConstructionsGroup()
        {

        }
    }
}
