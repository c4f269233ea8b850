namespace ZENTEZO.Graphics
{
    /// <summary>
    /// Which dimension a length is taken as; Real is the true (3D) length.
    /// </summary>
    public enum DimmensionalDecisionType
    {
        Real,
    }
}
