using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Constarints
{
    // The element's constraints (ConstarintsElementBase.Repeat.cs, left out as a repeat, kept them in
    // its constarints field).
    public abstract partial class ConstarintsElementBase
    {
        /// <summary>
        /// Constraints attached to this element.
        /// </summary>
        internal List<ConstraintBase> Constarints { get; } = new List<ConstraintBase>();

        /// <summary>
        /// The element has constraints.
        /// </summary>
        protected bool HaveConstraints => Constarints.Count > 0;

        /// <summary>
        /// The element's name as its constraints match parameters by it.
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// The constraints on the property, as one group that applies.
        /// </summary>
        protected KeyValuePair<ConstraintBase[], bool>[] GetPropertyConstraints(string propertyname)
        {
            var constraints = Constarints.Where(d => d.IsConstraintProperty(propertyname)).ToArray();
            return new[] { new KeyValuePair<ConstraintBase[], bool>(constraints, constraints.Length > 0) };
        }
    }

    /// <summary>
    /// An element whose properties come from a frame element.
    /// </summary>
    public interface IFrameElementProperty
    {
        IFrameElement FrameElement { get; }
    }

    /// <summary>
    /// A frame element and the program element it stands for (null when there is none).
    /// </summary>
    public interface IFrameElement
    {
        object ZENTEZOElement { get; }
    }
}

namespace ZENTEZO.Structures.Usermakros
{
    /// <summary>
    /// A user parameter given as an expression; its value is the expression's text.
    /// </summary>
    public class Expression : MacropropertyBase
    {
        public override object Value { get; set; }

        public string StringValue => Value?.ToString();

        internal override object[] GetUpdateobjects()
        {
            return new object[0];
        }

        /// <summary>
        /// The expression's text is its value: there is nothing to work out again.
        /// </summary>
        public override void Update()
        {
        }

        public override bool IsDependedProperty(MacropropertyBase property)
        {
            return false;
        }
    }
}
