namespace CoreApi.Attributes
{
    using System;

    /// <summary>
    /// Marks a property the user can change by dragging it in the model view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ManipulatablePropertyAttribute : Attribute
    {
    }
}
