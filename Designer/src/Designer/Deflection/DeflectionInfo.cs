/*
 * Declares DeflectionInfo, an empty class in the deflection namespace.
 */
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Numerics;

namespace Designer.Deflection
{
    public class DeflectionInfo
    {
    }
}
