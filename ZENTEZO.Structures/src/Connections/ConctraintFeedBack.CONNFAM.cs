using System.Collections.Generic;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Structures.Connections
{
    // Members the connection families read from the feedback of a constraint update.
    public partial class ConctraintFeedBack
    {
        /// <summary>
        /// The connection elements registered against the members they act on, by name.
        /// </summary>
        public List<(object Element, StructureElements.Frames.Frame Frame, string Name)> Relations { get; } = new List<(object, StructureElements.Frames.Frame, string)>();

        public void Add(object element, StructureElements.Frames.Frame frame, string name)
        {
            Relations.Add((element, frame, name));
        }

        /// <summary>
        /// What the update does to the connection's elements, which property sent it, and the
        /// value it carries (the mirror axis of a mirror).
        /// </summary>
        public enum perform
        {
            NA,
            init,
            add,
            remove,
            delete,
            mirror,
        }

        public perform Type { get; set; }

        public string Sender { get; set; }

        public object Value { get; set; }

        /// <summary>
        /// How strongly a creation parameter binds the connection.
        /// </summary>
        public enum ConstraintType
        {
            Significant,
        }

        /// <summary>
        /// Level of a strong constraint (the connection follows its elements exactly).
        /// </summary>
        public const int Strong = 1;

        /// <summary>
        /// Level of the constraint the update came with.
        /// </summary>
        public double Level { get; set; }

        public bool IsConstraintStrongEqual(int level)
        {
            return Level >= level;
        }

        /// <summary>
        /// Errors found per connection, as (key, message) pairs.
        /// </summary>
        public Dictionary<DetailBase, List<KeyValuePair<string, string>>> Errors { get; } = new Dictionary<DetailBase, List<KeyValuePair<string, string>>>();

        public void Error(DetailBase detail, string key, string message)
        {
            if (!Errors.TryGetValue(detail, out var list))
                Errors[detail] = list = new List<KeyValuePair<string, string>>();
            list.Add(new KeyValuePair<string, string>(key, message));
        }

        /// <summary>
        /// A problem of the connection's bolted parts that belongs to no one property.
        /// </summary>
        public void AddGeneralBoltRelatedException(string message)
        {
            GeneralErrors.Add(message);
        }

        public List<string> GeneralErrors { get; } = new List<string>();

        public bool HasError(DetailBase detail)
        {
            return Errors.ContainsKey(detail);
        }

        /// <summary>
        /// Connections that need the user's attention, and the point to mark for them (null: no
        /// point).
        /// </summary>
        public Dictionary<DetailBase, ZENTEZO.Graphics.Vector3d?> Attentions { get; } = new Dictionary<DetailBase, ZENTEZO.Graphics.Vector3d?>();

        public void Attention(DetailBase detail)
        {
            Attentions[detail] = null;
        }

        public void AttentionToColor(DetailBase detail, ZENTEZO.Graphics.Vector3d point)
        {
            Attentions[detail] = point;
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
