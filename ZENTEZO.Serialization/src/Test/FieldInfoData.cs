/*
 * Describes one field for the field manager: its FieldInfo, getter and setter delegates built from
 * it, and a category. DetectValueTpe picks the category by testing in order: the types listed in
 * DataBaseObjectTip.Tips, Savable and its subclasses, value types, closed types carrying
 * Editortype, and otherwise Parent. Because of this order, a struct carrying Editortype counts as
 * StructSavable. Only the DataBaseObjectt category looks up a writer, matching the attribute's
 * type to a writer's EditType.
 */
using ZENTEZO.Serialization.Test;
using System;
using System.Linq;
using System.Reflection;

namespace ZENTEZO.Serialization.Test
{
    #region FieldInfoData
    public class FieldInfoData
    {
        public FieldInfo FieldInfo;
        public Func<object, object> Getters;
        public Action<object, object> Setters;

        public ValueType valuetip;

        public DataBaseObjeWriter databasewriter;
        #region PrivativeValueType               
        public bool PrivativeValueTypeStringOrArray;
        #endregion



        public FieldInfoData(FieldInfo fieldinfo, DataBaseObjeWriter[] writers)
        {
            this.FieldInfo = fieldinfo;
            Getters = fieldinfo.ConvertToOwnFormat();
            Setters = fieldinfo.ConvertToOwnFormat2();

            DetectValueTpe(fieldinfo.FieldType);

            // Marks strings and arrays among the listed types.
            if (valuetip == ValueType.PrivativeValueType)
                PrivativeValueTypeStringOrArray = fieldinfo.FieldType == typeof(string) || fieldinfo.FieldType.IsArray;
            // This category is reached only when the field's type carries Editortype, so
            // FindDataBaseWriter finds an attribute; the writer is null when no EditType equals
            // the attribute's type.
            if (valuetip == ValueType.DataBaseObjectt)
            {
                databasewriter = FindDataBaseWriter(writers, fieldinfo);
            }
        }
        void DetectValueTpe(Type tip)
        {
            if (DataBaseObjectTip.Tips.Any(q => q == tip))
            {
                valuetip = ValueType.PrivativeValueType;
            }
            else
            if (tip == typeof(Savable))
            {
                valuetip = ValueType.SavaebleClass;
            }
            else if (tip.IsSubclassOf(typeof(Savable)))
            {
                valuetip = ValueType.SavaebleClass;
            }
            else if (tip.IsValueType)
            {
                valuetip = ValueType.StructSavable;
            }
            else if (!tip.ContainsGenericParameters && tip.GetCustomAttributes().Any(q => q is Editortype))
            {
                valuetip = ValueType.DataBaseObjectt;
            }
            else valuetip = ValueType.Parent;
        }
        DataBaseObjeWriter FindDataBaseWriter(DataBaseObjeWriter[] writers, FieldInfo fieldinfo)
        {
            // The attribute is read from the field first, then from its type; it throws only
            // when neither carries one.
            var ct = fieldinfo.GetCustomAttribute<Editortype>() ?? fieldinfo.FieldType.GetCustomAttribute<Editortype>();
            if (ct != null)
            {
                for (int i = 0; i < writers.Length; i++)
                {
                    var z = writers[i];
                    if (z.EditType == ct.type)
                    {
                        return z;
                    }
                }
                return null;
            }
            else
                throw new Exception("Attribute Optional");
        }
    }
    #endregion
}
