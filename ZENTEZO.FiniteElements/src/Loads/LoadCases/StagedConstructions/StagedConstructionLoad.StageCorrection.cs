/*
 * Applies a stage correction for staged construction. For a given stage, the displacements stored
 * in NodeFirstDeflection for nodes whose recorded stage matches are either written over an
 * element's displacement vector or gathered into a new vector with six entries per node. Both
 * paths read NodeFirstDeflection and DeflectionStageIndex by a node's first degree-of-freedom
 * position, so both arrays must be filled before either method is called. Element displacements
 * from this load come from the base case. In a staged analysis with StageTotals set, TakeOffBefore
 * then takes off the part that came before the element was built.
 */
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions
{
    public partial class StagedConstructionLoad : LoadCaseStatic
    {
        public ConstructionsGroup[] Groups;



        #region Düzeltme Yükü
        public LoadCaseStatic MainLoad;
     
        /// <summary>
        /// Per degree-of-freedom displacements read by both correction methods. A node's six values
        /// start at its first degree-of-freedom position and are reached through the FreedomType
        /// offsets.
        /// </summary>
        internal double[] NodeFirstDeflection;
        /// <summary>
        /// Read at a node's first degree-of-freedom position and compared with elementstage, so
        /// only nodes tied to that stage get the stored deflection.
        /// </summary>
        internal int[] DeflectionStageIndex;

        #endregion



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AşamaDüzeltmeYap(Numerics.LinearAlgebra.Vector disp, int elementstage, int[] displacementindex, int dispstartindex = 0)
        {

            foreach (var nod in Model.NodesDic.Values)
            {
                // The node's first degree-of-freedom position, shifted back by dispstartindex,
                // indexes disp, NodeFirstDeflection and DeflectionStageIndex alike. With a zero
                // start, a node mapped to -1 is skipped.
                int nodindex = displacementindex[Model.NodesIndexDic[nod]] - dispstartindex;
                if (nodindex != -1 && DeflectionStageIndex[nodindex] == elementstage)
                {
                    disp[nodindex + (int)FreedomType.Dx] = NodeFirstDeflection[nodindex + (int)FreedomType.Dx];
                    disp[nodindex + (int)FreedomType.Dy] = NodeFirstDeflection[nodindex + (int)FreedomType.Dy];
                    disp[nodindex + (int)FreedomType.Dz] = NodeFirstDeflection[nodindex + (int)FreedomType.Dz];
                    disp[nodindex + (int)FreedomType.Rx] = NodeFirstDeflection[nodindex + (int)FreedomType.Rx];
                    disp[nodindex + (int)FreedomType.Ry] = NodeFirstDeflection[nodindex + (int)FreedomType.Ry];
                    disp[nodindex + (int)FreedomType.Rz] = NodeFirstDeflection[nodindex + (int)FreedomType.Rz];
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector GetDüzeltmeDisplacement(int elementstage, NodeFE[] nodes)
        {
            // Slots follow the node's model index, not its place in nodes. For example, the node
            // with model index 2 fills entries 12 to 17. Nodes from other stages leave their six
            // entries at zero.
            Vector disp = new Vector(nodes.Length * 6);
            foreach (var nod in Model.NodesDic.Values)
            {
                int index = Model.NodesIndexDic[nod];
                int nodindex = Model.DisplacmentIndex[index];
                if (nodindex != -1 && DeflectionStageIndex[nodindex] == elementstage)
                {
                    disp[index*6] = NodeFirstDeflection[nodindex + (int)FreedomType.Dx];
                    disp[index*6 + 1] = NodeFirstDeflection[nodindex + (int)FreedomType.Dy];
                    disp[index*6 + 2] = NodeFirstDeflection[nodindex + (int)FreedomType.Dz];
                    disp[index * 6 + 3] = NodeFirstDeflection[nodindex + (int)FreedomType.Rx];
                    disp[index * 6 + 4] = NodeFirstDeflection[nodindex + (int)FreedomType.Ry];
                    disp[index * 6 + 5] = NodeFirstDeflection[nodindex + (int)FreedomType.Rz];
                }
            }
            return disp;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GetDisplacment(FiniteElement element, int[] displacementindex, Numerics.LinearAlgebra.Vector disp, bool usestagedanalysis = true, int dispstartindex = 0)
        {
            // An element built at a later stage moves only by what came after it was built.
            base.GetDisplacment(element, displacementindex, disp, usestagedanalysis, dispstartindex);
            // Skipped when the caller wants totals or StageTotals is still null, leaving the base
            // result as it is. A null displacementindex falls back to the element's own index map.
            if (usestagedanalysis && StageTotals != null)
                TakeOffBefore(element, displacementindex ?? element.GetDisplacementIndex(), disp, dispstartindex);
        }



    }



}
