using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Structures.Sections;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;
using System.ComponentModel;

namespace Designer.Steel.Connections.Parts
{
    /// <summary>
    /// Plate checks. Results are kept through DesignResultContainer, as with the weld and bolt
    /// designers. The internal parameterless constructor means only this assembly can create one
    /// without a plate.
    /// </summary>
    public class PlateDesigner : DesignResultContainer
    {
        /// <summary>
        /// Levha tasarımı yapan nesneyi oluşturur.
        /// </summary>
        [MethodImpl(NoInlining)]
        internal PlateDesigner()
        {
        }
        /// <summary>
        /// Levha tasarımı yapan nesneyi oluşturur.
        /// </summary>
        /// <param name="plate">Levha</param>
        [MethodImpl(NoInlining)]
        public PlateDesigner(PartPlate plate)
        {
        }
        /// <summary>
        /// Reports the plate as adequate for every instance, whatever results are stored.
        /// </summary>
        public override bool IsYeterli { [MethodImpl(NoInlining)] get => true; }
    }
}
