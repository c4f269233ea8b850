/*
 * Swaps one object for another wherever a parent object's fields refer to it, looking through the
 * fields of every class in the parent's chain up to object. ChangeReferenceCopy reads only fields
 * declared as object. One that holds the old object is set to the new one, and one that holds an
 * IList or IDictionary has its matching items, keys and values replaced. Matching is by reference
 * and one level deep, so objects inside those fields are not searched.
 */
namespace ZENTEZO.Structures.Tools.CopyOperations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public class CopyReflectionHelper
    {
        internal static void ChangeReferenceCopy(object parent, object currentvalue, object replacevalue)
        {
            var copytype = parent.GetType();
            FieldInfo[] info1 = GetFieldInfosIncludingBaseClasses(copytype, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            bool haschange = false;
            foreach (var item in info1)
            {
                // A field declared with any other type is skipped, even when it holds
                // currentvalue.
                if (item.FieldType == typeof(object))
                {
                    var fvalue = item.GetValue(parent);
                    // Both sides are typed object, so == compares references; an equal but
                    // separate copy is not replaced.
                    if (fvalue == currentvalue)
                    {
                        item.SetValue(parent, replacevalue);
                        haschange = true;
                    }
                    else if (fvalue is System.Collections.IList lst)
                    {
                        for (int i = 0; i < lst.Count; i++)
                        {
                            var lstvalue = lst[i];
                            if (lstvalue == currentvalue)
                            {
                                lst[i] = replacevalue;
                                haschange = true;

                            }
                        }
                    }
                    else if (fvalue is System.Collections.IDictionary dic)
                    {
                        // Matches are gathered first and changed after the loop, since altering a
                        // dictionary while enumerating it throws.
                        List<object> changedkeys = new List<object>();
                        List<object> changedvalues = new List<object>();
                        foreach (System.Collections.DictionaryEntry item2 in dic)
                        {
                            if (item2.Key == currentvalue)
                            {
                                changedkeys.Add(item2.Key);
                                haschange = true;
                            }
                            if (item2.Value == currentvalue)
                            {
                                changedvalues.Add(item2.Key);
                                haschange = true;
                            }
                        }
                        foreach (var item2 in changedvalues)
                        {
                            dic[item2] = replacevalue;
                        }
                        if (haschange == true)
                        {
                            foreach (var item2 in changedkeys)
                            {
                                // The value moves to the new key; Add throws if replacevalue is
                                // already a key.
                                var ke = item2;
                                var nkey = replacevalue;
                                var value = dic[item2];
                                dic.Remove(ke);
                                dic.Add(nkey, value);
                            }
                        }
                    }
                }
            }
        }

        public static FieldInfo[] GetFieldInfosIncludingBaseClasses(Type type, BindingFlags bindingFlags)
        {
            FieldInfo[] fieldInfos = type.GetFields(bindingFlags);

            // If this class doesn't have a base, don't waste any time
            if (type.BaseType == typeof(object))
            {
                return fieldInfos;
            }
            else
            { // Otherwise, uncover the inherited fields
                var baset = type.BaseType;
                var myfis = new List<FieldInfo>(fieldInfos);
                // Each base is asked for its own fields because GetFields on a derived type does
                // not return private fields declared in its bases.
                while (baset != typeof(object))
                {
                    var newfields = baset.GetFields(bindingFlags);
                    foreach (var item in newfields)
                    {
                        // A field found on both the derived type and a base is kept once.
                        if (myfis.Contains(item, new FieldInfoComparer()) == false)
                        {
                            myfis.Add(item);
                        }
                    }
                    baset = baset.BaseType;
                }

                return myfis.ToArray();
            }
        }
        private class FieldInfoComparer : IEqualityComparer<FieldInfo>
        {
            /// <summary>
            /// Fields are the same when declaring type, name and field type agree, whichever type
            /// they were read through.
            /// </summary>
            public bool Equals(FieldInfo x, FieldInfo y)
            {
                return x.DeclaringType == y.DeclaringType && x.Name == y.Name && x.FieldType == y.FieldType;
            }

            public int GetHashCode(FieldInfo obj)
            {
                // Built from the same three parts as Equals, so equal fields hash alike.
                return obj.DeclaringType.GetHashCode() ^ obj.Name.GetHashCode() ^ obj.FieldType.GetHashCode();
            }
        }
    }
}
