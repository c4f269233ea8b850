using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Raised by LoadManager when a load case is added or removed.
    /// </summary>
    public delegate void AddedNewLoadCaseDelegate(LoadCaseBase loadcase);

    /// <summary>
    /// Raised by LoadManager when a load combination is added or removed.
    /// </summary>
    public delegate void AddedNewLoadCombinationDelegate(LoadCombination combination);

    /// <summary>
    /// A model object that carries a finite-element node (NodeSt in the structure model).
    /// </summary>
    public interface INodeFEContain
    {
        NodeFE NodeFE { get; }
    }
}

namespace ZENTEZO.FiniteElements.Solvers
{
    /// <summary>
    /// Message from a running solver.
    /// </summary>
    public delegate void CallBack(string value);

    /// <summary>
    /// Progress of a running solver.
    /// </summary>
    public delegate void ProgressCallBack(int value);
}
