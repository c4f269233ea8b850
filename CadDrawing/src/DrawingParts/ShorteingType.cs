/*
 * Declares ShorteingType with four members valued 0 to 3; the first is the default.
 */
namespace CadDrawing.DrawingParts
{
    public enum ShorteingType
    {
        Herikiyöndekes, Kesme,
        XKes, YKes
    }
}
