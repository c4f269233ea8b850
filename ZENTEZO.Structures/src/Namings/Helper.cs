/*
 * Declares an empty Helper class in the Namings namespace.
 */
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;
using System.Windows;

namespace ZENTEZO.Structures.Namings
{
    public class Helper
    {

    }
}
