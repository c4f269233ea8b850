namespace Designer.Infos;

public class AnalysisInfo
{
    /// <summary>
    /// solved. analysed. calculated information result of the end solving
    /// </summary>
    public double[] Forces;
    public double CastellatedBeam_DeltaMoment;

    /// <summary>
    /// Internal constructor: only this assembly can create instances; other code receives them.
    /// </summary>
    internal AnalysisInfo()
    {
    }
}
