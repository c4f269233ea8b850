using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using System.Xml.Serialization;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Runtime.CompilerServices;

// Members of TrussColumnTopConnectionPipe that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from TrussColumnTopConnectionPipe.cs.
namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnTopConnectionPipe
    {
        /// <summary>
        /// Sample: the truss end bearing on a column's top (see TrussSample).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            var sample = new TrussSample(0, 1);
            CreateConnection(new[] { sample.Column }, sample.Top, sample.Bottom, new[] { sample.Diagonal });
        }

    }
}
