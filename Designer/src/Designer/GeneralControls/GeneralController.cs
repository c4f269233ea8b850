/*
 * Declares an abstract base class with no members, so it serves only as a type that other
 * controllers derive from.
 */
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using Designer.Infos;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using CoreApi.Design.SectionClass;

namespace Designer.GeneralControls
{
    public abstract class GeneralController { }
}
