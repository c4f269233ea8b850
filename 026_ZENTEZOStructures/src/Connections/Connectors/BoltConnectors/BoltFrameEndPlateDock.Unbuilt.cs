using System;
using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;

// Members of BoltFrameEndPlateDock that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from BoltFrameEndPlateDock.cs.
namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public partial class BoltFrameEndPlateDock
    {
        private float gettf()
        {
            if (Frame is null)
                return 0;

            if (Frame.FrameType == StructureElements.DataStructure.FrameTypes.Column)
                return Frame.SectionProperties.Height / 2;
            else if (Frame.FrameType == StructureElements.DataStructure.FrameTypes.Beam)
                return Frame.SectionProperties.Width / 2;
            else
                return 0;
        }

    }
}
