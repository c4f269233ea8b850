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
