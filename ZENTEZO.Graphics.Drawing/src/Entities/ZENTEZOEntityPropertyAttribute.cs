using System;

namespace ZENTEZO.Graphics.Drawing.Entities
{
    /// <summary>
    /// Groups of entity properties shown in the property editor.
    /// </summary>
    public enum PropertyType
    {
        Linesettings
    }

    /// <summary>
    /// Marks an entity property for the property editor: its group, its display name and its
    /// order.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ZENTEZOEntityPropertyAttribute : Attribute
    {
        public ZENTEZOEntityPropertyAttribute(PropertyType type, string name, int order)
        {
            Type = type;
            Name = name;
            Order = order;
        }

        public PropertyType Type { get; }
        public string Name { get; }
        public int Order { get; }
    }
}
