/*
 * Holds a point load at a node as three forces and three moments, and adds them into the global
 * load vector. The assembly call casts its parent object to a node and hands the node's index
 * array to AddTo. CreateCopy gives a scaled copy in the same load case.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.NodeLoads
{
    /// <summary>
    /// Nodal point load
    /// </summary>
    public class NodePointLoad : NodeLoad
    {
        internal NodePointLoad()
        {
           
        }
     

     

        public NodePointLoad( LoadCaseStatic pattern, LoadAddType addtype)
            : base(pattern, addtype)
        {

        }

        public double Fx { get; set; }
        public double Fy { get; set; }
        public double Fz { get; set; }

        public double Mx { get; set; }
        public double My { get; set; }
        public double Mz { get; set; }



        internal override ZENTEZO.Numerics.LinearAlgebra.Vector CalculateLoadGlobal(object parantobject)
        {
            return null;
        }

        /// <summary>
        /// Adds the six components into the global load vector at the node's degrees of freedom (a
        /// restrained one, -1, takes nothing).
        /// </summary>
        internal override void CalculateLoadGlobalAndInsertGlobal(object parantobject, double[] globalload)
        {
            // The cast throws if the parent object is not a NodeFE.
            AddTo(globalload, ((NodeFE)parantobject).index);
        }

       

        public override Load CreateCopy(double scale)
        {
            // The copy shares this load's case and add type; only the six components are scaled,
            // e.g. Fz = -10 with scale 1.5 gives -15.
            NodePointLoad newload = new NodePointLoad(this.LoadPattern, this.LoadAddType);

            newload.Fx = this.Fx * scale;
            newload.Fy = this.Fy * scale;
            newload.Fz = this.Fz * scale;
            newload.Mx = this.Mx * scale;
            newload.My = this.My * scale;
            newload.Mz = this.Mz * scale;

            return newload;
        }

        internal void AddTo(double[] vector, int[] index)
        {
            // values[i] goes to index[i], so the index array's order decides which degree of
            // freedom takes each component; index must hold at least six entries.
            var values = new[] { Fx, Fy, Fz, Mx, My, Mz };
            for (int i = 0; i < 6; i++)
                if (index[i] >= 0) vector[index[i]] += values[i];
        }
    }

}
