/*
 * An empty internal class whose only member is a parameterless constructor.
 */
namespace ZENTEZO.SolidL.Internal;

internal class InternalMarker
{
    public InternalMarker()
    {
    }
}
