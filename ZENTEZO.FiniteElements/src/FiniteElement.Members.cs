using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements
{
    public abstract partial class FiniteElement
    {
        /// <summary>
        /// The finite-element model that holds this element (set by FeStructure.AddFiniteElements).
        /// </summary>
        public FeStructure Parent { get; set; }

        /// <summary>
        /// The element's nodes.
        /// </summary>
        public override NodeFE[] ExtractNodes()
        {
            return Nodes;
        }

        /// <summary>
        /// Turns an end-force/displacement vector from the element's local axes to the global axes.
        /// Elements whose local axes are the global axes keep the vector as it is.
        /// </summary>
        public virtual Vector ConvertDisplacementLocalToGlobal(Vector local)
        {
            return local;
        }
    }
}

namespace ZENTEZO.FiniteElements
{
    using System.Collections.Generic;

    public abstract partial class FiniteElement
    {
        [System.NonSerialized]
        Dictionary<string, object> storedresults;

        /// <summary>
        /// Keeps a result of the element under the symbol of its case (null clears it).
        /// </summary>
        public void StoreResult(string symbol, object result)
        {
            if (storedresults == null) storedresults = new Dictionary<string, object>();
            if (result == null) storedresults.Remove(symbol);
            else storedresults[symbol] = result;
        }
    }

    public partial class NodeFE
    {
        [System.NonSerialized]
        Dictionary<string, object> resultmapping;

        /// <summary>
        /// Keeps a result of the node under the symbol of its case (null clears it).
        /// </summary>
        public void AddResultMaping(string symbol, object result)
        {
            if (resultmapping == null) resultmapping = new Dictionary<string, object>();
            if (result == null) resultmapping.Remove(symbol);
            else resultmapping[symbol] = result;
        }
    }

    public abstract partial class FiniteElement
    {
        /// <summary>
        /// Number of the element in the structure (ID).
        /// </summary>
        public int GlobalElementNumber => ID;

        /// <summary>
        /// Number (GlobalNodeNumber) of the element's first node.
        /// </summary>
        public int NodeA_ID => Nodes[0].GlobalNodeNumber;

        /// <summary>
        /// The element's end forces (global axes) under a response spectrum: for each of the
        /// twelve, no static part then one value a mode (LoadCaseResponseSpectrum.CalculateLoadVector).
        /// </summary>
        public double[][] ElementStateStructuralForces;
    }

    public partial class FrameFE
    {
        /// <summary>
        /// Place of the frame among the structure's frames.
        /// </summary>
        internal int _internalID => System.Array.IndexOf(Parent.Frames, this);

        /// <summary>
        /// The local axes, one a row.
        /// </summary>
        public Matrix LocalAxis => LocalAxes();
    }

    public partial class LinkFE
    {
        /// <summary>
        /// Place of the link among the structure's links.
        /// </summary>
        internal int _internalID => System.Array.IndexOf(Parent.Links, this);

        /// <summary>
        /// The local axes, one a row.
        /// </summary>
        public Matrix LocalAxis => CalculateAxis().Cosines;
    }

    public abstract partial class ShellFE
    {
        public int n_Nodes => NodeCount;
    }
}
