/*
 * Declares WeldDesigner in the Welds namespace as a class with no members, so it keeps no state
 * and performs no calculation.
 */
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Designers.Connection2.Welds
{
    public class WeldDesigner
    {

    }
}
