/*
 * Declares an empty internal class with no members or behaviour.
 */
namespace ZENTEZO.Editor.Connections.SteelBeamsConcreteConnections
{
    internal class SteelBeamConnectionsHost
    {
    }
}
