using System.Linq;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Updaters
{
    /// <summary>
    /// Element kinds the updaters filter by.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// A concrete element of the LANTAVIA system: it carries LANTAVIA data and its material is
        /// concrete.
        /// </summary>
        public static bool IsConcreteElement_LANTAVIA(StructureElement element)
        {
            if (element?.LantaviaData == null) return false;
            return element.GetType().GetProperties()
                .Where(p => p.Name == "Material" && p.GetIndexParameters().Length == 0)
                .Any(p => p.GetValue(element) is FrameConcreteMaterial);
        }
    }
}
