namespace ZENTEZO.Structures.FrameSections
{
    /// <summary>
    /// Temel alınan sınıftır.
    /// </summary>
    public abstract class NonShapeSection : SectionDesigner.AnalysisSection
    {
        /// <summary>
        /// The constructor is protected and the class is abstract, so only derived section types
        /// can build one.
        /// </summary>
        protected NonShapeSection()
        {
        }
    }
}
