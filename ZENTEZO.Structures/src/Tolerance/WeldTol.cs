namespace ZENTEZO.Structures.Tolerance
{
    /// <summary>
    /// The tolerance standard a weld is made to.
    /// </summary>
    public enum TolMod
    {
        MSZ14005,
    }

    /// <summary>
    /// A weld's size (mm) and the standard of its tolerances.
    /// </summary>
    public class WeldTol
    {
        public WeldTol(float size, TolMod mode)
        {
            Size = size;
            Mode = mode;
        }

        public float Size { get; }

        public TolMod Mode { get; }
    }
}
