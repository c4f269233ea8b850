/*
 * Holds a free-form outline passed in by the constructor and works out its section values from
 * that outline. The shape data it hands out is always a fresh copy shifted by mascenter, so the
 * stored outline is never moved. GetBound and setbound read the stored, unshifted outline instead.
 */
namespace SectionDesigner
{
    using ZENTEZO.Structures.Materials;
    using ZENTEZO.Graphics;
    using CoreApi.Settings;
    using SectionDesigner.SectionRegions;
    using SectionDesigner.ModelingInfo;
    using System.Drawing.Drawing2D;
    using ZENTEZO.FiniteElements;
    using CoreApi.Design.SectionClass;

    //Bu bassedn türeyen sınıflar dataları aynan kalmasına dikkat etmek gerekiyor
    public partial class GeneralShapeSection : GeometricSection
    {
        ShapeSectionGraphicsData sectionpoints;
        public GeneralShapeSection()
        {
        }

        /// <summary>
        /// The copy gets the same sectionpoints object, not a duplicate, plus the same mascenter.
        /// Computed values such as Area, and the name, are not carried over; call UpdateSection on
        /// the copy to fill them.
        /// </summary>
        public override AnalysisSection CreateCopy()
        {
            var copy = new GeneralShapeSection(sectionpoints);
            copy.mascenter = mascenter;
            return copy;
        } 


        public GeneralShapeSection(ShapeSectionGraphicsData sectionpoints)
        {
            this.sectionpoints = sectionpoints;
        }
        /// <summary>
        /// Kesite ait çizigleri verir.
        /// </summary>
        public ShapeSectionGraphicsData SectionPoints { get { return sectionpoints; } set { sectionpoints = value; } }

        public void createsectioninfo()
        {
        }


        internal Vector2f mascenter { get; set; }

        /// <summary>
        /// Caches the current GetBound result in the bound property.
        /// </summary>
        void setbound()
        {
            bound = GetBound();
        }
        internal SectionBound bound { get; set; }

        /// <summary>
        /// Reads the stored outline without the mascenter shift. When mascenter is non-zero, this
        /// bound differs from the bound of GetSectionShapeData.
        /// </summary>
        public override SectionBound GetBound()
        {
            return sectionpoints.GetBound();
        }

        public override Vector2d[] GetConnectivtyTestBound(double sectionboundofset)
        {
            return null;
        }

        /// <summary>
        /// The type argument is ignored, so every quality level gets the same outline. The copy is
        /// translated, so repeated calls never shift the stored points twice.
        /// </summary>
        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            var data = sectionpoints.CreateCopy();
            data.Translate((Vector2d)mascenter);
            return data;
        }

        /// <summary>
        /// Works out the section's values (area, inertias, moduli, shear areas, torsion) from its
        /// outline, in its own units.
        /// </summary>
        public override void UpdateSection()
        {
            Calculater.SectionCalculater.CalculateAndAssing(this, Calculater.CalculateMetric.mm, Calculater.CalculateMetric.mm);
        }

        public override void AssingManuelSectionProperty()
        {
        }
    }

}
