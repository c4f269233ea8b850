using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Data;
using ZENTEZO.Structures.Usermakros;
using LinqExpression = System.Linq.Expressions.Expression;

namespace ZENTEZO.Editor.Connections
{
    /// <summary>
    /// How the part editors show one member of every selected part.
    /// </summary>
    public static class PartEditorExtensions
    {
        /// <summary>
        /// The member as a MultiValueProperty over the objects that hold it:
        /// this.GetPropertyValue&lt;PartStiffener, double&gt;(stiffeners, a => a.Profile.Thickness) shows
        /// Thickness of each stiffener's Profile.
        /// </summary>
        public static MultiValueProperty GetPropertyValue<T, TValue>(this object editor, T[] objects, Expression<Func<T, TValue>> member)
        {
            var body = member.Body is UnaryExpression unary ? unary.Operand : member.Body;
            var memberexpression = (MemberExpression)body;
            object[] owners = objects.Cast<object>().ToArray();
            if (memberexpression.Expression != member.Parameters[0])
            {
                var owner = LinqExpression.Lambda<Func<T, object>>(LinqExpression.Convert(memberexpression.Expression, typeof(object)), member.Parameters).Compile();
                owners = objects.Select(owner).ToArray();
            }
            // The value is shown as the objects hold it (an enum stays an enum for a combo box).
            return new MultiValueProperty(memberexpression.Member.Name, owners) { UserdefaultValue = true };
        }

        /// <summary>
        /// A two-way binding to the property's value, for a control's value property.
        /// </summary>
        public static Binding ToBinding(this MultiValueProperty property)
        {
            return new Binding("Value") { Source = property, Mode = BindingMode.TwoWay };
        }
    }
}
