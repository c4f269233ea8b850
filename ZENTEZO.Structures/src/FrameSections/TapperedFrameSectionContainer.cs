using SectionDesigner;
using SectionDesigner.VariableSections;

namespace ZENTEZO.Structures.FrameSections
{
    /// <summary>
    /// Section container of a tapered member (a variable section along its length).
    /// </summary>
    public class TapperedFrameSectionContainer : SectionContainer
    {
        public TapperedFrameSectionContainer(VariableSection section) : base(section)
        {
        }

        /// <summary>
        /// A tapered container when the section is a variable one; otherwise false and null.
        /// </summary>
        public static bool TryCreate(GeometricSection section, out TapperedFrameSectionContainer container)
        {
            if (section is VariableSection variable)
            {
                container = new TapperedFrameSectionContainer(variable);
                return true;
            }
            container = null;
            return false;
        }
    }
}
