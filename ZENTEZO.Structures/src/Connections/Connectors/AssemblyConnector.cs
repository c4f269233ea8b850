/*
 * Declares a connector that connects nothing: its constructors set no members, and it reports no
 * parts and no structure elements.
 */
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.UndoRedo;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.UnitConversionLib.LengthUnit;
using ZENTEZO.UnitConversionLib.UnitConvertares;
using System.Xaml.Schema;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Structures.Connections.Connectors
{
    public class AssemblyConnector : Connectors.Connector
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AssemblyConnector() : base()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AssemblyConnector(StructureElement mainelement, ConnectionParts.Part part, ConnectorCreatingType mode)
            : base()
        {

        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override ConnectionElement[] GetDependedElements()
        {
            // Returns an empty array, where Connector's default returns null.
            return new ConnectionElement[0];
        }

        /// <summary>
        /// Both of these return null, so callers must check for null before iterating.
        /// </summary>
        public override ConnectionParts.Part[] ConnectedPart { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public override StructureElement[] ConnectedStructureElement { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }


    }
}
