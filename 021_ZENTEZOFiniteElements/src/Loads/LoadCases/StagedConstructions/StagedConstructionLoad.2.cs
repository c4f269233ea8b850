using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions
{
    /// <summary>
    /// Static load case made of ordered construction stages. It is a multi-result container and an
    /// animation with one step per stage.
    /// </summary>
    public partial class StagedConstructionLoad : LoadCaseStatic
    {
        public ConstructionsGroup[] Groups;



        #region Düzeltme Yükü
        /// <summary>
        /// Load case whose results are used with the correction, or düzeltme, data below.
        /// </summary>
        public LoadCaseStatic MainLoad;
     
        /// <summary>
        /// First deflection of each degree of freedom, in the layout of the model displacement
        /// index.
        /// </summary>
        internal double[] NodeFirstDeflection;
        /// <summary>
        /// Stage in which each degree of freedom first deflected. It is compared against the start
        /// slot of a node only, so only those entries need to be set.
        /// </summary>
        internal int[] DeflectionStageIndex;

        #endregion



        /// <summary>
        /// Resets the six degrees of freedom of every node whose recorded stage equals elementstage
        /// to its first deflection, so later stages carry that node's earlier deflection unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AşamaDüzeltmeYap(Numerics.LinearAlgebra.Vector disp, int elementstage, int[] displacementindex, int dispstartindex = 0)
        {

            foreach (var nod in Model.NodesDic.Values)
            {
                // The offset is subtracted before the -1 check. With a nonzero dispstartindex, an
                // unmapped node no longer gives -1 and takes the normal path.
                int nodindex = displacementindex[Model.NodesIndexDic[nod]] - dispstartindex;
                // The check on nodindex is evaluated first, so a -1 never reaches the
                // DeflectionStageIndex lookup.
                if (nodindex != -1 && DeflectionStageIndex[nodindex] == elementstage)
                {
                    disp[nodindex + (int)FreedomCase.UX] = NodeFirstDeflection[nodindex + (int)FreedomCase.UX];
                    disp[nodindex + (int)FreedomCase.UY] = NodeFirstDeflection[nodindex + (int)FreedomCase.UY];
                    disp[nodindex + (int)FreedomCase.UZ] = NodeFirstDeflection[nodindex + (int)FreedomCase.UZ];
                    disp[nodindex + (int)FreedomCase.RX] = NodeFirstDeflection[nodindex + (int)FreedomCase.RX];
                    disp[nodindex + (int)FreedomCase.RY] = NodeFirstDeflection[nodindex + (int)FreedomCase.RY];
                    disp[nodindex + (int)FreedomCase.RZ] = NodeFirstDeflection[nodindex + (int)FreedomCase.RZ];
                }
            }
        }
        /// <summary>
        /// Builds a correction vector with six entries per node, where a node's place comes from
        /// NodesIndexDic rather than the displacement index. The nodes argument sets only the
        /// length, so it must be at least as long as the model node count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector GetDüzeltmeDisplacement(int elementstage, NodeFE[] nodes)
        {
            Vector disp = new Vector(nodes.Length * 6);
            foreach (var nod in Model.NodesDic.Values)
            {
                int index = Model.NodesIndexDic[nod];
                // Indexes the stored arrays, while index times 6 indexes the result. For example,
                // node index 3 writes slots 18 through 23.
                int nodindex = Model.DisplacmentIndex[index];
                if (nodindex != -1 && DeflectionStageIndex[nodindex] == elementstage)
                {
                    disp[index*6] = NodeFirstDeflection[nodindex + (int)FreedomCase.UX];
                    disp[index*6 + 1] = NodeFirstDeflection[nodindex + (int)FreedomCase.UY];
                    disp[index*6 + 2] = NodeFirstDeflection[nodindex + (int)FreedomCase.UZ];
                    disp[index * 6 + 3] = NodeFirstDeflection[nodindex + (int)FreedomCase.RX];
                    disp[index * 6 + 4] = NodeFirstDeflection[nodindex + (int)FreedomCase.RY];
                    disp[index * 6 + 5] = NodeFirstDeflection[nodindex + (int)FreedomCase.RZ];
                }
            }
            return disp;
        }


        /// <summary>
        /// When staged analysis is on and stage data exists, the stage correction is applied first
        /// and the base case adds its values afterward. Swapping the two calls changes which values
        /// win.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GetDisplacment(FiniteElement element, int[] displacementindex, Numerics.LinearAlgebra.Vector disp, bool usestagedanalysis = true, int dispstartindex = 0)
        {
            //düzeltme yüklerini uygula
            if (usestagedanalysis && DeflectionStageIndex != null)
            {
                var id = Model.ObjectIdToFeNodeIdentity[element.ObjectId];
                AşamaDüzeltmeYap(disp, id.Elementstage, displacementindex, dispstartindex);
            }
            base.GetDisplacment(element, displacementindex, disp, usestagedanalysis, dispstartindex);
        }



    }



}
