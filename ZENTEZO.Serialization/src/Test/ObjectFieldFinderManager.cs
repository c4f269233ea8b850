// Written to fill a gap: finds the fields of a Savable type by kind for Saver (written from
// Saver's calls), through FieldInfoData.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ZENTEZO.Serialization.Test
{
    /// <summary>
    /// Gives a Savable's fields in a fixed order for each kind, so save and open meet the same
    /// field at the same position.
    /// </summary>
    public class ObjectFieldFinderManager
    {
        Dictionary<Type, FieldInfoData[]> typefields = new Dictionary<Type, FieldInfoData[]>();
        DataBaseObjeWriter[] databasewriters = new DataBaseObjeWriter[0];

        FieldInfoData[] GetFields(Type type)
        {
            FieldInfoData[] fields;
            if (!typefields.TryGetValue(type, out fields))
            {
                var list = new List<FieldInfoData>();
                for (var t = type; t != null && t != typeof(Savable) && t != typeof(object); t = t.BaseType)
                {
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (IsSaved(f))
                            list.Add(new FieldInfoData(f, databasewriters));
                    }
                }
                fields = list.ToArray();
                typefields.Add(type, fields);
            }
            return fields;
        }

        /// <summary>
        /// A field is saved unless it is NonSerialized, a delegate (events are not data of the
        /// object), or marked MemberNotSaved or ExcludeFromAutoSaveV, itself or the auto property
        /// it backs. Those attributes are CoreApi's, which builds on this part: they are known by
        /// name.
        /// </summary>
        internal static bool IsSaved(FieldInfo f)
        {
            if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType))
                return false;
            MemberInfo member = f;
            if (f.Name.StartsWith("<") && f.Name.EndsWith(">k__BackingField"))
                member = f.DeclaringType.GetProperty(f.Name.Substring(1, f.Name.Length - 17), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) ?? member;
            return !member.GetCustomAttributes(false).Any(a => a.GetType().Name == "MemberNotSavedAttribute" || a.GetType().Name == "ExcludeFromAutoSaveVAttribute");
        }

        static bool IsSavable(Type tip) => typeof(Savable).IsAssignableFrom(tip);

        /// <summary>
        /// Fields that hold Savables: a Savable, an array of Savables or a generic list of them.
        /// </summary>
        static bool HoldsSavable(FieldInfoData f)
        {
            var tip = f.FieldInfo.FieldType;
            if (f.valuetip == ValueType.SavaebleClass)
                return true;
            if (tip.IsArray)
                return IsSavable(tip.GetElementType());
            return tip.IsGenericType && typeof(System.Collections.IList).IsAssignableFrom(tip) && tip.GetGenericArguments().Length == 1 && IsSavable(tip.GetGenericArguments()[0]);
        }

        public ObjectFieldValue[] GetFiledValueType(Type type, Savable obje, DataBaseObjeWriter[] databasewriters)
        {
            this.databasewriters = databasewriters;
            return GetFields(type).Where(q => HoldsSavable(q)).Select(q => new ObjectFieldValue(q, obje)).ToArray();
        }
        /// <summary>
        /// The value fields: numbers, strings, enums, structs and classes that hold no Savable
        /// directly (what GetFiledValueTypeStructs and GetFiledTypeDataBaseObje take is left out).
        /// </summary>
        public ObjectFieldValue[] GetFiledValueTypeChilde(Type type, Savable obje)
        {
            return GetFields(type).Where(q => !HoldsSavable(q) && q.valuetip != ValueType.DataBaseObjectt && !IsSavableStruct(q)).Select(q => new ObjectFieldValue(q, obje)).ToArray();
        }

        static bool IsSavableStruct(FieldInfoData q) => q.valuetip == ValueType.StructSavable && typeof(ISavableStructold).IsAssignableFrom(Nullable.GetUnderlyingType(q.FieldInfo.FieldType) ?? q.FieldInfo.FieldType);
        /// <summary>
        /// Struct fields whose struct is an ISavableStructold, plain or nullable.
        /// </summary>
        public ObjectFieldValue[] GetFiledValueTypeStructs(Type type, Savable obje)
        {
            return GetFields(type).Where(q => IsSavableStruct(q)).Select(q => new ObjectFieldValue(q, obje)).ToArray();
        }
        /// <summary>
        /// Database object fields; Removeit is the field's position among them.
        /// </summary>
        public ObjectFieldDataBase[] GetFiledTypeDataBaseObje(Type type)
        {
            var fields = GetFields(type).Where(q => q.valuetip == ValueType.DataBaseObjectt).ToArray();
            return fields.Select((q, i) => new ObjectFieldDataBase() { fieldInfo = q.FieldInfo, Removeit = i }).ToArray();
        }
    }

    /// <summary>
    /// One field of one object: reads and sets that object's field.
    /// </summary>
    public class ObjectFieldValue
    {
        FieldInfoData fielddata;
        object obje;
        public ObjectFieldValue(FieldInfoData fielddata, object obje)
        {
            this.fielddata = fielddata;
            this.obje = obje;
        }
        public Type FieldType => fielddata.FieldInfo.FieldType;
        public object Value => fielddata.Getters(obje);
        public void SetValue(object value) => fielddata.Setters(obje, value);
    }

    public class ObjectFieldDataBase
    {
        public FieldInfo fieldInfo;
        public int Removeit;
    }

    /// <summary>
    /// The types FieldInfoData takes as plain values: the numbers the writer checks for, bool,
    /// string and the arrays the writer writes.
    /// </summary>
    public static class DataBaseObjectTip
    {
        public static readonly Type[] Tips = new Type[]
        {
            typeof(double), typeof(float), typeof(decimal), typeof(long), typeof(int), typeof(short),
            typeof(ulong), typeof(uint), typeof(ushort), typeof(byte), typeof(sbyte), typeof(bool), typeof(string),
            typeof(double[]), typeof(float[]), typeof(int[]), typeof(string[])
        };
    }

    /// <summary>
    /// Marks a database object type and field; type is the EditType of its DataBaseObjeWriter.
    /// </summary>
    public class Editortype : Attribute
    {
        public Type type;
        public Editortype(Type type)
        {
            this.type = type;
        }
    }
}
