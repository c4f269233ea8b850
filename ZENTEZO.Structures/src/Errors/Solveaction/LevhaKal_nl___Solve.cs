using CoreApi;
using ZENTEZO.FiniteElements;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Errors.Solveaction
{
    public class LevhaKalınlığıSolve : SolveActionBase
    {
        /// <summary>
        /// The plate whose thickness Solve sets.
        /// </summary>
        public PartPlate Plate { get; set; }

        /// <summary>
        /// The plate takes the thickness of the thickest other plate of its connection.
        /// </summary>
        public override void Solve()
        {
            var others = Plate?.ParentConnection?.ConnectionElements.OfType<PartPlate>()
                .Where(p => p != Plate && p.Thickness > 0 && !float.IsInfinity(p.Thickness)).ToArray();
            if (others == null || others.Length == 0) return;
            Plate.Thickness = others.Max(p => p.Thickness);
        }
    }
}
