/*
 * Declares Class1, an internal class with no fields or methods.
 */
using ZENTEZO.Structures.Connections.Brace;

namespace ZENTEZO.Editor.Connections.SteelBeamsConcreteConnections
{
    class Class1
    {
    }
}
