using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Media;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Helpers for walking the WPF visual and logical trees and picking out elements of one type.
    /// </summary>
    public static class extensions
    {
        /// <summary>
        /// Breadth-first and lazy: nothing is walked until enumeration starts. The parent itself is
        /// yielded if it is a T. A null parent yields nothing.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject parent)
           where T : DependencyObject
        {
            if (parent != null)
            {
                var queue = new Queue<DependencyObject>();
                queue.Enqueue(parent);

                while (queue.Count != 0)
                {
                    var child = queue.Dequeue();

                    if (child is T)
                        yield return child as T;

                    var count = VisualTreeHelper.GetChildrenCount(child);

                    for (var i = 0; i < count; i++)
                    {
                        queue.Enqueue(VisualTreeHelper.GetChild(child, i));
                    }
                }
            }
        }

        /// <summary>
        /// Same breadth-first walk over the logical tree. Logical children can be plain objects
        /// such as strings, so only DependencyObjects are queued.
        /// </summary>
        public static IEnumerable<T> FindLogicalChildren<T>(this DependencyObject parent)
        where T : DependencyObject
        {
            if (parent != null)
            {
                var queue = new Queue<DependencyObject>();
                queue.Enqueue(parent);

                while (queue.Count != 0)
                {
                    var child = queue.Dequeue();

                    if (child is T)
                        yield return child as T;

                    foreach (var item in LogicalTreeHelper.GetChildren(child).OfType<DependencyObject>())
                    {
                        queue.Enqueue(item);
                    }
                }
            }
        }


        /// <summary>
        /// One property of every element as a MultiValueProperty, named by a lambda:
        /// plates.GetElementObjects(x => x.Thickness).
        /// </summary>
        public static MultiValueProperty GetElementObjects<T>(this T[] elements, Expression<Func<T, object>> property)
        {
            return new MultiValueProperty(PropertyName(property), elements.Cast<object>().ToArray());
        }

        /// <summary>
        /// Writes the value shown by a MultiValueProperty into that property of every element.
        /// </summary>
        public static void SetElementObject<T>(this T[] elements, Expression<Func<T, object>> property, MultiValueProperty value)
        {
            elements.GetElementObjects(property).Value = value.Value;
        }

        /// <summary>
        /// Lists the values of the property's enum in the combo and shows the one the objects
        /// share; a choice is written to all of them. The combo keeps the property in its Tag.
        /// </summary>
        public static void BindEnum(this System.Windows.Controls.Primitives.Selector combo, MultiValueProperty property)
        {
            combo.Tag = null;
            combo.SelectionChanged -= OnEnumSelected;
            var values = property.Values;
            if (values.Length == 0 || values[0] == null) return;
            combo.ItemsSource = Enum.GetValues(values[0].GetType());
            combo.SelectedItem = property.IsMulti ? null : values[0];
            combo.Tag = property;
            combo.SelectionChanged += OnEnumSelected;
        }

        static void OnEnumSelected(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var combo = (System.Windows.Controls.Primitives.Selector)sender;
            if (combo.Tag is MultiValueProperty property && combo.SelectedItem != null)
                property.Value = combo.SelectedItem;
        }

        /// <summary>
        /// The value a MultiValueProperty holds for its index-th element.
        /// </summary>
        public static dynamic GetValueByIndex(this MultiValueProperty property, int index)
        {
            return property.getvalues()[index];
        }

        private static string PropertyName<T>(Expression<Func<T, object>> property)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            return ((MemberExpression)body).Member.Name;
        }

    }
}
