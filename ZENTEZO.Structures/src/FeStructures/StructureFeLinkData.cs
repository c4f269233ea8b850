using System.Collections.Generic;
using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures.FeStructures
{
    /// <summary>
    /// Which finite-element objects each object of the model was turned into.
    /// </summary>
    public class StructureFeLinkData
    {
        public Dictionary<object, BaseFeObject[]> Links { get; } = new Dictionary<object, BaseFeObject[]>();
    }
}
