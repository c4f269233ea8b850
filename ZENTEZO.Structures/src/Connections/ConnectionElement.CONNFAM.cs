using System;

namespace ZENTEZO.Structures.Connections
{
    // Members the connection families call on the parts, bolts, welds and cuts they create.
    public abstract partial class ConnectionElement
    {
        /// <summary>
        /// Identity of the element; a copy that must be told apart from its source takes a new one.
        /// </summary>
        public Guid Guid { get; private set; } = Guid.NewGuid();

        public void GetNewGuid()
        {
            Guid = Guid.NewGuid();
        }

        /// <summary>
        /// Sets the element up from its current values (its geometry follows them).
        /// </summary>
        public void Set()
        {
            Update();
        }
    }

    public partial class ConnectionElementDrawAble
    {
        /// <summary>
        /// Puts the element's own default values back (its default look).
        /// </summary>
        public virtual void SetDefaults()
        {
            SetDefaultColor();
        }

        /// <summary>
        /// The long and the short size of the element's phases (its sides in the two directions).
        /// </summary>
        public double LongPhaseSize { get; private set; }
        public double ShortPhaseSize { get; private set; }

        public void SetPhasesShortTop(double longsize, double shortsize)
        {
            LongPhaseSize = longsize;
            ShortPhaseSize = shortsize;
        }

        /// <summary>
        /// Makes the element from its current values.
        /// </summary>
        public void CreatePart()
        {
            Create();
        }
    }
}
