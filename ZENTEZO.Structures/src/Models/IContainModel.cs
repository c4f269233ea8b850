namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// An object that holds a solid model (members, plates, bolts, welds).
    /// </summary>
    public interface IContainModel
    {
        Model GetModel();
    }
}
