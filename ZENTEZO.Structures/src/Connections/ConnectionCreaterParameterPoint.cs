/*
 * A parameter kind that carries one Vector3d position in an auto-property and adds nothing else.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections
{
    public class ConnectionCreaterParameterPoint : ConnectionCreaterParameterBase
    {
        public ZENTEZO.Graphics.Vector3d Position { get; set; }
    }
}
