namespace Designer.Steel.AiscBases;

/// <summary>
/// Crane Runway designer designs and control Input and Output of Crane Runway 
/// </summary>
internal class CraneRunwayDesigner
{   

    // Methods ........................................................ Methods 
    #region    Methods

public static void DesignPoint(SteelFrameDesigner container, SteelFramePointResult pointResult)
{}
    #endregion Methods
}
