namespace ZENTEZO.Structures.Materials
{
    /// <summary>
    /// An element made of materials: GetMalzemeListesi lists them, the main one first.
    /// </summary>
    public interface IMaterialContainer
    {
        FrameMaterial[] GetMalzemeListesi();
    }
}
