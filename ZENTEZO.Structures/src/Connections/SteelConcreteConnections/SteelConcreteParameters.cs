using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    /// <summary>
    /// Parameter that copies the connection's settings from an existing one of its class.
    /// </summary>
    public class CopyClassesParameter : ConnectionCreaterParameterBase
    {
    }

    /// <summary>
    /// Parameter answered by the elements currently selected.
    /// </summary>
    public class CurrentSelector : ConnectionCreaterParameterBase
    {
    }

    /// <summary>
    /// Parameter that asks the user to select the connection's parts, one label a part.
    /// </summary>
    public class SelectPartOnObject : ConnectionCreaterParameterBase
    {
        public object[] Labels { get; set; }

        public string DefaultValue { get; set; }
    }

    /// <summary>
    /// Parameter that asks the user to select one element, and writes it into the connection
    /// property it is bound to.
    /// </summary>
    public class SelectSinglePartParameter : ConnectionCreaterParameterBase
    {
        public string Label { get; set; }

        public string DefaultValue { get; set; }

        /// <summary>
        /// Whether elements that take anchors (foundations, concrete columns) can be selected.
        /// </summary>
        public bool IncludeAnchorable { get; set; }

        /// <summary>
        /// The element the user selected.
        /// </summary>
        public object SelectedElement { get; set; }

        /// <summary>
        /// The property the selection is written into, and the object that holds it.
        /// </summary>
        public PropertyInfo TargetProperty { get; set; }

        public object TargetObject { get; set; }

        /// <summary>
        /// Writes the selected element into the bound property.
        /// </summary>
        public void Assign()
        {
            if (TargetProperty != null && SelectedElement != null && TargetProperty.PropertyType.IsInstanceOfType(SelectedElement))
                TargetProperty.SetValue(TargetObject, SelectedElement);
        }
    }
}

namespace ZENTEZO.Structures.Connections
{
    public partial class ConnectionCreaterParameterBase
    {
        /// <summary>
        /// A single-element selection bound to the property the expression reads (() => this.Beam).
        /// </summary>
        public static SteelConcreteConnections.SelectSinglePartParameter ToSelectSinglePartParameter<T>(Expression<Func<T>> property)
        {
            var member = (MemberExpression)property.Body;
            var target = Expression.Lambda<Func<object>>(Expression.Convert(member.Expression, typeof(object))).Compile()();
            return new SteelConcreteConnections.SelectSinglePartParameter
            {
                Label = member.Member.Name,
                TargetProperty = member.Member as PropertyInfo,
                TargetObject = target,
            };
        }
    }
}
