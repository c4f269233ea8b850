using System.Collections.Generic;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Structures.Connections
{
    // Members the connection families read from the feedback of a constraint update.
    public partial class ConctraintFeedBack
    {
        /// <summary>
        /// Level of a strong constraint (the connection follows its elements exactly).
        /// </summary>
        public const int Strong = 1;

        /// <summary>
        /// Level of the constraint the update came with.
        /// </summary>
        public int Level { get; set; }

        public bool IsConstraintStrongEqual(int level)
        {
            return Level >= level;
        }

        /// <summary>
        /// Values the update measured, by constraint property.
        /// </summary>
        public Dictionary<ConstraintProperyType, float> Values { get; } = new Dictionary<ConstraintProperyType, float>();

        /// <summary>
        /// The measured value of a property, or null when the update did not measure it.
        /// </summary>
        public float? GetByType(ConstraintProperyType type)
        {
            return Values.TryGetValue(type, out var v) ? v : (float?)null;
        }
    }
}
