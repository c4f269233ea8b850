namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    /// <summary>
    /// Flexure check result for one test location (AISC 360-16 chapter F).
    /// </summary>
    public class SteelFrameBendingAiscBase : DesignResult
    {
    }

    /// <summary>
    /// Compression check result for one test location (AISC 360-16 chapter E).
    /// </summary>
    public class SteelFrameCompressionAiscBase : DesignResult
    {
    }

    /// <summary>
    /// Combined forces check result for one test location (AISC 360-16 chapter H).
    /// </summary>
    public class SteelCombineForces : DesignResult
    {
    }
}
