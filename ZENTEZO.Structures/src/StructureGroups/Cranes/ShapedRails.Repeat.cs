using ZENTEZO.Structures.StructureElements.CrossSections;
using UnitConversionLib;
using UnitConversionLib.ForcePerLengthUnits;
using UnitConversionLib.LengthUnits;
using UnitConversionLib.StressUnits;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    /// <summary>
    /// This class represents a crane rail that has inverted U shape with edges
    /// and a high top to let the trolley wheels pass unobstructed above the 
    /// rest of the crane rail.
    /// </summary>
    public class ShapedRails : CraneRails
    {

        #region Feilds

        float area;
        float ix;
        float iy;
        float wx;
        float tensileStress;

        #endregion

        #region Constructor Overrides

        public ShapedRails()
        {
        }

        #endregion

        #region Properties

        public override float Area { get; set; }

        public override float Ix { get; set; }
        public override float IY { get; set; }

        public override float Wx { get; set; }

        public override float TensileStress { get; set; }

        public override SectionDesigner.GeometricSection Section { get; }

        private SectionDesigner.GeometricSection CreateSection(float width, float height, float topWidth, float topHeight, float edgeWidth, float edgeHeight)
        {
            return null;
        }

        #endregion

    }
}
