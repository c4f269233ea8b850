using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// The recess a column base's concrete block makes in the foundation: a hole of the block's
    /// shape.
    /// </summary>
    public class CutBaseConcretePlate : CutBaseConcreteHole
    {
        public CutBaseConcretePlate(IAncharableObject concrete, PartPlateColumnBaseConcrete block) : base(block)
        {
            Concrete = concrete;
        }

        public IAncharableObject Concrete { get; }
    }
}
