namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// Holds one part of a design result; it carries SafeFactor and colour from ResultBase.
    /// </summary>
    public class DesignResultPart:ResultBase
    {
        public DesignResultPart()
        {
            
        }
    }
}
