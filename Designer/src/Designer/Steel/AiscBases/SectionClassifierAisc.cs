using SectionDesigner;
using ZENTEZO.Structures.Materials;
using CoreApi.Design.SectionClass;

namespace Designer.Steel.AiscBases;

/// <summary>
/// The geometric section may be null, so classification must handle a missing section.
/// </summary>
public class SectionClassifierAisc
{
    // Methods ........................................................ Methods 
    #region    Methods

    /// <summary>
    /// The section's own AISC 360 classification (its GetAiscSectionClass); null without a section.
    /// </summary>
    public static AiscSectionClass CalculateSectionType(GeometricSection? GeometricSection, FrameMaterial material)
    {return GeometricSection?.GetAiscSectionClass(material);}
    #endregion Methods
}
