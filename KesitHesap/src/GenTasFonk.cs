namespace GenTasFonk
{
    /// <summary>
    /// The part of a frame that a cut takes away in tension.
    /// </summary>
    public class CubukCekmeAlani
    {
    }

    /// <summary>
    /// A design point at the start or end of a frame.
    /// </summary>
    public class CubukBasSonTasarNokta
    {
    }
}
