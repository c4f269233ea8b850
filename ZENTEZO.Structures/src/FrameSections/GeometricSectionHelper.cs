using ZENTEZO.Structures.StructureElements.Frames;
using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections
{
    public class GeometricSectionHelper
    {
        static GeometricSectionHelper()
        {
        }

        public static GeometricSection[] GetShapeTypes()
        {
            GeometricSection[] res = calculatesections();

            return res;
        }


        static GeometricSection[] calculatesections()
        {
            return null;
        }


        /// <summary>method for getting width and depth info of section</summary>
        /// <param name="section">The geometric section to analyze.</param>
        /// <param name="axis">The frame end axis used as the reference.</param>
        /// <returns>The section bound.</returns>
        public SectionBound GetBound(
            GeometricSection section,
            FrameEndAxis axis)
        {
          
            return default;
        }

    }
}
