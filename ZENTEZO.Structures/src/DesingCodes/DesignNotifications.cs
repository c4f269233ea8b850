using System.Collections.Generic;

namespace ZENTEZO.Structures.DesingCodes
{
    /// <summary>
    /// A notice a design or analysis check leaves on its result container.
    /// </summary>
    public interface IDesignNotification
    {
        /// <summary>
        /// The notice is about the model itself (its elements or data), not about a setting.
        /// </summary>
        bool IsModel();
    }

    /// <summary>
    /// A notice that reports a problem found; such a notice about the model makes the result
    /// erroneous (StructureDesignResultContainer.HataVarmı).
    /// </summary>
    public interface IProblemFounded : IDesignNotification
    {
    }

    public abstract partial class DesignResultContainer_old
    {
        /// <summary>
        /// The notices the checks left; empty until one is added.
        /// </summary>
        public List<IDesignNotification> Notifications { get; } = new List<IDesignNotification>();
    }
}
