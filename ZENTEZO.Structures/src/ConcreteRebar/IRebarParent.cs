using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;

namespace ZENTEZO.Structures.ConcreteRebar
{
    /// <summary>
    /// A concrete element that holds reinforcement.
    /// </summary>
    public interface IRebarParent
    {
        ConcreteInfoBase ConcreRebarInfo { get; set; }
    }
}
