namespace CoreApi
{
    using System;

    /// <summary>
    /// An object that can describe itself as text; issimple asks for the short form.
    /// </summary>
    public interface IStringInfoObject
    {
        string GetObjectStringInfo(bool issimple);
    }

    /// <summary>
    /// Marks objects that can be compared for congruent shapes.
    /// </summary>
    public interface IShapeCongruent
    {
    }

    public enum InstallType
    {
        Free,
    }

    public static class CoreSetting
    {
        public static InstallType InstallType { get; set; } = InstallType.Free;
    }

    public static class CloneHelper
    {
        /// <summary>
        /// Deep copy made by writing the object to XML and reading it back.
        /// </summary>
        public static object XmlSafeClone(object obje)
        {
            return Serialization.Serialization.XmlDeserializeFromString(Serialization.Serialization.XmlSerializeToString(obje), obje.GetType());
        }
    }

    /// <summary>
    /// Values the finite element tools share.
    /// </summary>
    public class FeTools
    {
        public static FeTools Instance { get; } = new FeTools();

        /// <summary>
        /// Two mesh points nearer than this are the same point.
        /// </summary>
        public double ShellMeshTolerance { get; set; } = 0.001;
    }

    /// <summary>
    /// Order of a property in the property list.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyBrowsableAttribute : Attribute
    {
        public PropertyBrowsableAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; }
    }

    /// <summary>
    /// A change of the property is told to the listeners of the object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyChangedNotificationAttribute : Attribute
    {
    }

    /// <summary>
    /// A change of the property raises the object's PropertyChanged.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyChangedAttribute : Attribute
    {
    }

    /// <summary>
    /// A change of the property changes the structure.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class StructureChangedAttribute : Attribute
    {
    }

    /// <summary>
    /// A change of the property is passed to the constraints of the object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ConstraintChangedAttribute : Attribute
    {
    }
}
