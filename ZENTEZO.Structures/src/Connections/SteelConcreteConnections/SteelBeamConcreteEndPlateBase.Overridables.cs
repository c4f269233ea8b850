/*
 * Declares, on the abstract base, one member that each subclass overrides: a method that hands
 * back a PartPlate.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.FemModels;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    // Members the subclasses of SteelBeamConcreteEndPlateBase override (their overrides name them), declared here.
    public abstract partial class SteelBeamConcreteEndPlateBase
    {
        /// <summary>
        /// This has no body here, so every non-abstract subclass must return a PartPlate of its
        /// own; the base fixes neither which plate that is nor whether it may be null.
        /// </summary>
        protected abstract PartPlate getanchorpartplate_forfea();
    }
}
