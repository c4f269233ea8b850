namespace SectionDesigner.Calculater
{
    /// <summary>
    /// Properties of a cross-section as SectionCalculater works them out.
    /// </summary>
    public class SectionProperties
    {
    }
}
