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
        /// Returns null when the relevant case has no displacement yet. Otherwise the result has
        /// six entries per model node, in node order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Numerics.LinearAlgebra.Vector GetDisplacment(int[] displacementindex)
        {
            var crg = GetRelevantCase();
            var disp = crg.GetDisplacment();
            if (disp == null)
                return null;


            // Six degrees of freedom per node: UX, UY, UZ, RX, RY, RZ. For example, 10 nodes give
            // 60 entries.
            var res = new Vector(ParentLoad.Model.NodesDic.Count * 6);

            // Called with the caller's index map; the overload below uses the model's own map
            // instead.
            Eleman_displacemnt_kontrol(LoadElements, crg, disp, displacementindex);

            return res;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override double[] GetDisplacment()
        {
            var crg = GetRelevantCase();

            var disp = crg.GetDisplacment();
            if (disp == null)
                return null;


            // The model's map from node index to the first slot of that node's six degrees of
            // freedom.
            var displacementindex = ParentLoad.Model.DisplacmentIndex;


            var res = new double[ParentLoad.Model.NodesDic.Count * 6];

            Eleman_displacemnt_kontrol(LoadElements, crg, disp, displacementindex);

            return res;
        }

        /// <summary>
        /// Overwrites the six slots of each node of the element with StartDisplacement, but only
        /// when the element's group is in Groups. Other entries of disp are left as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GetDisplacment(FiniteElement element, int[] displacementindex, Vector disp, bool usestagedanalysis = true, int dispstartindex = 0)
        {
            // Looked up before the null check, so an element whose ObjectId is not in the
            // dictionary throws even when disp is null.
            var id = ParentLoad.Model.ObjectIdToFeNodeIdentity[element.ID];
            if (disp == null)
                return;

            foreach (var eln in element.Nodes)
            {
                var index = ParentLoad.Model.NodesIndexDic[eln];

                // A value of -1 marks a node with no degrees of freedom in the vector.
                if (index != -1 && Groups.Contains(id.GroupIndex))
                {
                    // The slot is the node's start index minus dispstartindex. For example, a
                    // start of 42 with an offset of 36 writes slots 6 through 11, so disp may hold
                    // only part of the full vector.
                    disp[displacementindex[index] - dispstartindex] = StartDisplacement[displacementindex[index] - dispstartindex];
                    disp[displacementindex[index] - dispstartindex + 1] = StartDisplacement[displacementindex[index] - dispstartindex + 1];
                    disp[displacementindex[index] - dispstartindex + 2] = StartDisplacement[displacementindex[index] - dispstartindex + 2];
                    disp[displacementindex[index] - dispstartindex + 3] = StartDisplacement[displacementindex[index] - dispstartindex + 3];
                    disp[displacementindex[index] - dispstartindex + 4] = StartDisplacement[displacementindex[index] - dispstartindex + 4];
                    disp[displacementindex[index] - dispstartindex + 5] = StartDisplacement[displacementindex[index] - dispstartindex + 5];
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConstructionsGroup()
        {

        }
    }
}
