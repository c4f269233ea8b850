using System.Linq;
using System.Reflection;

namespace ZENTEZO.Structures.CopyOperations
{
    public static class ObjectCopier
    {
        /// <summary>
        /// Copies the values of the source's public properties onto the target's writable public
        /// properties of the same name and type (a restraint's onto a node).
        /// </summary>
        public static void Copy(object source, object target)
        {
            foreach (var property in source.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var targetproperty = target.GetType().GetProperty(property.Name, BindingFlags.Instance | BindingFlags.Public);
                if (targetproperty != null && targetproperty.CanWrite && targetproperty.PropertyType == property.PropertyType)
                    targetproperty.SetValue(target, property.GetValue(source));
            }
        }

        /// <summary>
        /// A copy of the object: an element's duplicate in its place; of anything else a new one
        /// with its public property values (a group with its own copy of the element list).
        /// </summary>
        public static T Copy<T>(T source) where T : new()
        {
            if (source is StructureElements.StructureElement element)
                return (T)(object)element.NewDublicate(Graphics.MatrixDG.CreateTranslateMatrix(new Graphics.Vector3d()));
            var copy = new T();
            Copy(source, copy);
            if (copy is StructureGroups.StructureGroup group)
                group.ElementList = (source as StructureGroups.StructureGroup).ElementList?.CreateCopy(group);
            return copy;
        }
    }
}
