/*
 * Saves a graph of Savable objects to a stream as a TypeDataBinder followed by an array of
 * ObjectSaveData records, and opens them again. To save, SaveGraph builds a record for each root
 * with CreateData. Asking WriterInfo for the save ids of referenced objects queues those objects,
 * and SaveGraph keeps building records for queued objects until none are left. Each record splits
 * the object's fields into the field manager's four groups: Savable reference rows, child data for
 * other values, structs, and database-writer strings. To open, OpenGraph first makes every object
 * without running a constructor, then fills the fields from the records, so a reference to any
 * record resolves, and only then runs each object's ObjectCreated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace ZENTEZO.Serialization
{
    public class Saver
    {
        Stream stream;
        /// <summary>
        /// Used both to write and to read database-object fields; with an empty array, such fields
        /// are saved as null strings and opened as null.
        /// </summary>
        DataBaseObjeWriter[] databasewriters;
        public Saver(Stream stream, DataBaseObjeWriter[] databasewriters)
        {
            this.stream = stream;
            this.databasewriters = databasewriters;
        }
        /// <summary>
        /// Writes the type binder, then the records; GetDatas reads them in that order.
        /// </summary>
        public void SaveObjectGraphBinary(params Savable[] objectgraph)
        {
            TypeDataBinder databinder;
            // The whole graph is turned into records before anything is written, so a throwing
            // field leaves the stream untouched.
            Test.ObjectSaveData[] obje = SaveGraph(out databinder, objectgraph);
            var writer = new Test.BinaryObjectWriter(stream);
            writer.WriteObject(databinder);
            SaveDatas(obje, writer);
        }
        public Savable[] OpenObjectGraphBinary()
        {
            // Reads the binder and then the records from the stream's current position.
            var a = GetDatas();
            return OpenGraph(a.Datas, a.Binder);
        }

        public void SaveDatas(Test.ObjectSaveData[] datas, Test.BinaryObjectWriter writer)
        {
            // Flushed so the bytes reach the stream before the caller goes on to use it.
            writer.WriteObject(datas);
            writer.Flush();
        }
        public ReadResult GetDatas()
        {
            var reader = new Test.BinaryObjectReader(stream);

            var ret = new ReadResult();

            // The casts throw InvalidCastException if the stream holds anything other than this
            // pair in this order.
            ret.Binder = (TypeDataBinder)reader.ReadObject();
            ret.Datas = (Test.ObjectSaveData[])reader.ReadObject();
            return ret;
        }

        #region SaveGraph
        Test.ObjectSaveData[] SaveGraph(out TypeDataBinder binder, params Savable[] savable)
        {
            var datas = new List<Test.ObjectSaveData>();
            // A new WriterInfo for each save, so save ids restart at 0 and nothing is shared with
            // an earlier save.
            var helper = new WriterInfo() { databasewriters = databasewriters };

            var fieldmanager = new Test.ObjectFieldFinderManager();
            binder = new TypeDataBinder();

            for (int i = 0; i < savable.Length; i++)
            {
                // OnSaving runs only for roots, each one after its own record is built, so what it
                // changes on the root itself is not in that record.
                CreateData(savable[i], binder, helper, fieldmanager);
                savable[i].OnSaving();
            }

            datas = helper.GetStack().ToList();
            // Trace: root R references A, and A references B. The first pass records R, giving R
            // id 0 and A id 1. Pass two gets [A] and gives B id 2. Pass three gets [B]. Pass four
            // gets nothing and ends the loop.
            while (true)
            {
                var array = helper.GetNotDataCreated_Objects_and_clear();
                if (array.Length == 0)
                    break;
                var datalar2 = new Test.ObjectSaveData[array.Length + datas.Count];

                datas.CopyTo(datalar2);

                for (int i = datas.Count; i < datalar2.Length; i++)
                {
                    CreateData(array[i - datas.Count], binder, helper, fieldmanager);
                }
                datas = helper.GetStack().ToList();
            }
            // Records stand in save id order, so an index in this array equals its save id.
            return datas.ToArray();
        }
        /// <summary>
        /// Builds one object's record and sets it as the object's SaveData; asking for the ids of
        /// the Savables it references is what queues them for SaveGraph's next pass.
        /// </summary>
        void CreateData(Savable obje, TypeDataBinder binder, WriterInfo helper, Test.ObjectFieldFinderManager fieldmanager)
        {
            var data = new Test.ObjectSaveData();
            // Index of the object's runtime type in the binder, which is added the first time that
            // type is seen.
            data.TypeDataId = binder.ObjectToData(obje);

            var type = obje.GetType();

            var valuetypedata = new Test.ObjectSaveValueData();

            // GetSaveId below sets it again from this save's list.
            obje.savable_id = null;

            // Throws when this object already has a record among this save's records, for example
            // when the same root is passed twice.
            if (helper.GetStack().Any(q => q == obje.SaveData))
                throw new Exception();

            valuetypedata.savableId = helper.GetSaveId(obje);

            // The attribute's name is kept in the record; OpenGraph reads the attribute from the
            // type instead.
            var objemodifier = obje.GetType().GetCustomAttribute<SavableTypeAttribute>();
            if (objemodifier != null)
            {
                data.Serializemodifier = new ObjectModifierInfoData() { type = objemodifier.TypeName };
            }


            var dıger = fieldmanager.GetFiledValueType(type, obje, databasewriters);
            for (int i = 0; i < dıger.Length; i++)
            {
                var item1 = dıger[i].Value;

                // One row per field: null for a null field, else the save ids of the object or of
                // the collection's items (-1 for a null item); OpenGraph tells a single reference
                // from a collection by the field's type.
                if (item1 == null)
                {
                    valuetypedata.valuetypedatas.Add(null);
                    continue;
                }
                // A list field becomes its items, and any other value becomes a one-item sequence.
                var items = item1 is System.Collections.IList list ? list.Cast<object>() : new[] { item1 };
                // An item of the exact Savable type or no Savable leaves no id in the row.
                var ids = items.Where(q => q == null || q.GetType().IsSubclassOf(typeof(Savable))).Select(q => helper.GetSaveId(q as Savable));
                valuetypedata.valuetypedatas.Add(new Test.ObjectDatabaseRows(ids.ToArray()));
            }
            // With no reference fields, the record carries no row set and so no saved id.
            if (valuetypedata.valuetypedatas.Count == 0)
                data.valuetypedata = null;
            else
                data.valuetypedata = valuetypedata;


            var childeclass = fieldmanager.GetFiledValueTypeChilde(type, obje);
            for (int i = 0; i < childeclass.Length; i++)
            {
                // One entry per field, null ones included, so OpenGraph meets them by position.
                data.ChildeData.Add(CreateChildeData(childeclass[i].Value, helper));
            }
            if (data.ChildeData.Count == 0)
                data.ChildeData = null;


            // One entry for each non-null struct field; an entry keeps empty data when none of the
            // cases below fills it.
            var structdata = new Test.ObjectSaveStructs();
            var structs = fieldmanager.GetFiledValueTypeStructs(type, obje);
            for (int i = 0; i < structs.Length; i++)
            {
                var item1 = structs[i].Value;
                if (item1 == null)
                    continue;

                var child = new Test.ObjectSaveStruct() { structData = new byte[0] };
                if (item1.GetType().IsValueType)
                {
                    if (item1.GetType().IsGenericType && item1.GetType().GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        foreach (var item2 in item1 as System.Collections.IEnumerable)
                        {
                            if (item2 is ISavableStructold)
                            {
                                child = new Test.ObjectSaveStruct() { typeIndex = binder.ObjectToData(item2 as Savable), structData = helper.GetDataObjeString(item2 as Savable).GetBytes() };
                            }
                        }
                    }
                    else if (item1.GetType().IsArray)
                    {
                        List<int> ints = new List<int>();
                        foreach (var item2 in item1 as System.Collections.IEnumerable)
                        {
                            if (item2 is ISavableStructold)
                            {
                                ints.Add(binder.ObjectToData(item2 as Savable));
                                byte[] b = helper.GetDataObjeString(item2 as Savable).GetBytes();

                                ints.Add(b.Length);
                                ints.AddRange(b.Select(t => (int)t));
                            }
                        }
                        {
                            child = new Test.ObjectSaveStruct() { structData = ints.ToArray().ObjectToBytes() };
                        }
                    }
                    else if (item1 is ISavableStructold)
                    {
                        child = new Test.ObjectSaveStruct() { typeIndex = binder.ObjectToData(item1 as Savable), structData = helper.GetDataObjeString(item1 as Savable).GetBytes() };
                    }
                }
                structdata.Datas.Add(child);
            }
            if (structdata.Datas.Count == 0)
                data.ObjectStructData = null;
            else
                data.ObjectStructData = structdata;

            // Keyed by each field's Removeit, so a duplicate key makes Dictionary.Add throw; a
            // field whose value no writer matches is stored as a null string.
            data.DataBaseObjeData = new Dictionary<int, string>();
            var datas = fieldmanager.GetFiledTypeDataBaseObje(type);
            for (int i = 0; i < datas.Length; i++)
            {
                data.DataBaseObjeData.Add(datas[i].Removeit, helper.GetDataObjeString(datas[i].fieldInfo.GetValue(obje) as Savable));
            }
            if (data.DataBaseObjeData.Count == 0)
                data.DataBaseObjeData = null;

            // SaveData is set last because it marks the object as having a record, which GetStack
            // and GetNotDataCreated_Objects_and_clear test; if a field throws above, the object
            // stays pending.
            obje.SaveData = data;
        }

        /// <summary>
        /// The record of one value: numbers, strings, enums and types stand as they are, a Savable
        /// as the row of its save id (so it is saved once, as its own record), arrays, lists, sets,
        /// dictionaries and other objects as records of their items. An object that is no Savable
        /// has one record however often it is met (inside itself too), which BinaryFormatter
        /// writes once.
        /// </summary>
        static object CreateChildeData(object value, WriterInfo helper)
        {
            // Delegates are not saved, so such a field opens as null.
            if (value == null || value is Delegate)
                return null;
            // The Savable's fields go in its own record; here only its id is kept.
            if (value is Savable savable)
                return new Test.ObjectDatabaseRows(new[] { helper.GetSaveId(savable) });
            var tip = value.GetType();
            if (tip.IsPrimitive || tip.IsEnum || value is string || value is decimal || value is DateTime || value is Type)
                return value;
            // ConditionalWeakTable compares keys by reference, so only the same instance, not an
            // equal one, reuses a record; this is also what ends the recursion on a cycle.
            if (helper.records.TryGetValue(value, out var record))
                return record;
            Test.ObjectSaveClassChildeData ret;
            // Keeps the element type and the length of each dimension, so int[2,3] gives lengths
            // [2, 3]; items follow in enumeration order.
            if (value is Array array)
                ret = new Test.ObjectSaveClassChildeDataArray() { type = tip.GetElementType(), lengths = Enumerable.Range(0, array.Rank).Select(q => array.GetLength(q)).ToArray() };
            else if (value is System.Collections.IDictionary || value is System.Collections.IList || IsSet(tip))
                ret = new Test.ObjectSaveClassChildeDataList() { type = tip };
            else
                ret = new Test.ObjectSaveClassChildeDataStruct() { type = tip };
            // Registered before its items are recorded, so an item pointing back at this object
            // finds the record; a boxed value type is a new box each time and has no identity to
            // share.
            if (!tip.IsValueType)
                helper.records.Add(value, ret);
            // Dictionaries and sets also keep their comparer, read from a public Comparer property
            // when there is one, so a non-default comparer comes back on open.
            if (ret is Test.ObjectSaveClassChildeDataList listdata && !(value is System.Collections.IList))
                listdata.comparer = CreateChildeData(tip.GetProperty("Comparer")?.GetValue(value), helper);
            // Dictionary items run key, value, key, value, so {a: 1, b: 2} becomes [a, 1, b, 2],
            // which OpenChildeData reads back in pairs; other collections keep their enumeration
            // order, and other objects keep ValueFields order.
            if (value is System.Collections.IDictionary dictionary)
            {
                var items = new List<object>();
                foreach (System.Collections.DictionaryEntry item in dictionary)
                {
                    items.Add(CreateChildeData(item.Key, helper));
                    items.Add(CreateChildeData(item.Value, helper));
                }
                ret.items = items.ToArray();
            }
            else if (ret is Test.ObjectSaveClassChildeDataStruct)
                ret.items = ValueFields(tip).Select(q => CreateChildeData(q.GetValue(value), helper)).ToArray();
            else
                ret.items = ((System.Collections.IEnumerable)value).Cast<object>().Select(q => CreateChildeData(q, helper)).ToArray();
            return ret;
        }

        /// <summary>
        /// A HashSet or SortedSet: saved as its items and its comparer, and opened with the comparer
        /// by adding them again.
        /// </summary>
        static bool IsSet(Type tip)
        {
            return tip.GetInterfaces().Any(q => q.IsGenericType && q.GetGenericTypeDefinition() == typeof(ISet<>));
        }

        /// <summary>
        /// Builds back the value CreateChildeData recorded.
        /// </summary>
        static object OpenChildeData(object data, ReaderInfo info)
        {
            // Only the first id is read, since CreateChildeData writes one id per Savable.
            if (data is Test.ObjectDatabaseRows row)
                return info.GetObjectFromId(row.ids[0]);
            if (!(data is Test.ObjectSaveClassChildeData childe))
                return data;
            // The same record always opens as the same object, so shared values stay shared and
            // cycles end.
            if (info.opened.TryGetValue(childe, out var known))
                return known;
            if (childe is Test.ObjectSaveClassChildeDataArray arraydata)
            {
                var array = Array.CreateInstance(childe.type, arraydata.lengths);
                // Registered before its items are opened, so an item that refers to the array gets
                // this array.
                info.opened.Add(childe, array);
                var index = new int[array.Rank];
                for (int i = 0; i < childe.items.Length; i++)
                {
                    // Row-major: the last index runs fastest, as the array enumerates.
                    for (int r = array.Rank - 1, rest = i; r >= 0; rest /= arraydata.lengths[r], r--)
                        index[r] = rest % arraydata.lengths[r];
                    // With lengths [2, 3], item 4 gets index [1, 1]: 4 % 3 = 1 for the last rank,
                    // then 4 / 3 = 1 and 1 % 2 = 1 for the first.
                    array.SetValue(OpenChildeData(childe.items[i], info), index);
                }
                return array;
            }
            if (childe is Test.ObjectSaveClassChildeDataList)
            {
                var comparer = OpenChildeData(((Test.ObjectSaveClassChildeDataList)childe).comparer, info);
                // Without a comparer, a parameterless constructor is used, non-public ones
                // included; with a comparer, the type needs a constructor that takes it.
                var list = comparer == null ? Activator.CreateInstance(childe.type, true) : Activator.CreateInstance(childe.type, comparer);
                info.opened.Add(childe, list);
                // Lists use IList.Add; a set has neither interface, so its Add method is called by
                // reflection.
                for (int i = 0; i < childe.items.Length; i++)
                {
                    // For a dictionary, ++i takes the value that follows each key, so each step
                    // uses two items.
                    if (list is System.Collections.IDictionary dictionary)
                        dictionary.Add(OpenChildeData(childe.items[i], info), OpenChildeData(childe.items[++i], info));
                    else if (list is System.Collections.IList items)
                        items.Add(OpenChildeData(childe.items[i], info));
                    else
                        childe.type.GetMethod("Add").Invoke(list, new[] { OpenChildeData(childe.items[i], info) });
                }
                return list;
            }
            // No constructor or field initializer runs; each saved field is set below.
            var obje = FormatterServices.GetUninitializedObject(childe.type);
            // A boxed struct is filled in place; it is not shared, so it is not kept.
            if (!childe.type.IsValueType)
                info.opened.Add(childe, obje);
            // Same field order as on save, so field i takes item i.
            var fields = ValueFields(childe.type);
            for (int i = 0; i < fields.Length; i++)
                fields[i].SetValue(obje, OpenChildeData(childe.items[i], info));
            return obje;
        }

        /// <summary>
        /// The instance fields a value is saved with, base classes' included, in a fixed order;
        /// the fields IsSaved leaves out are not written.
        /// </summary>
        static FieldInfo[] ValueFields(Type type)
        {
            // Walks from the type up to, but not including, object or ValueType; DeclaredOnly
            // limits each step to that class's own fields, so derived fields come before base ones
            // and none is taken twice.
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(System.ValueType); t = t.BaseType)
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(Test.ObjectFieldFinderManager.IsSaved));
            return list.ToArray();
        }
        #endregion

        #region Open Graphı
        Savable[] OpenGraph(Test.ObjectSaveData[] datas, TypeDataBinder binder)
        {
            // A copy of the records, indexed by save id like the saved array.
            ReaderInfo info = new ReaderInfo(datas != null?datas.ToArray():new Test.ObjectSaveData[0], databasewriters);

            var fieldmanager = new Test.ObjectFieldFinderManager();
            List<Savable> datalist = new List<Savable>();

            for (int i = 0; i < datas.Length; i++)
            {
                var data = datas[i];
                var tip = binder.DataToObject(data);
                // A type name that resolved to no Type leaves its record without an object.
                if (tip == null)
                    continue;

                var objetmodifier = tip.GetCustomAttribute<SavableTypeAttribute>();

                // The object is made without a constructor; the second pass sets every saved
                // field.
                Savable obje = null;
                if (objetmodifier == null)
                    obje = FormatterServices.GetUninitializedObject(tip) as Savable;
                else
                    obje = FormatterServices.GetUninitializedObject(tip) as Savable;


                // Records with no reference fields have no valuetypedata.
                obje.savable_id = data.valuetypedata?.savableId;
                // Record and object point at each other: data.data is what
                // ReaderInfo.GetObjectFromId returns for this id, and every object exists before
                // any field is set.
                obje.SaveData = data;
                data.data = obje;
                datalist.Add(obje);
            }

            for (int i = 0; i < datas.Length; i++)
            {
                var data = datas[i];
                var obje = datalist[i];
                var tip = obje.GetType();

                // Same field manager and the same field order as CreateData, so row i2 belongs to
                // field i2.
                var valuedatas = fieldmanager.GetFiledValueType(tip, obje, databasewriters);
                for (int i2 = 0; i2 < valuedatas.Length; i2++)
                {
                    var f = valuedatas[i2];
                    var ob = data.valuetypedata.valuetypedatas.ToArray()[i2];
                    // A row is read by the field's type: one object for a Savable field (an empty
                    // row gives null), a typed array, or a new list of that generic list type; any
                    // other type throws.
                    if (ob == null)
                        f.SetValue(null);
                    else if (typeof(Savable).IsAssignableFrom(f.FieldType))
                        f.SetValue(ob.ids.Length == 0 ? null : info.GetObjectFromId(ob.ids[0]));
                    else if (f.FieldType.IsArray)
                        f.SetValue(info.GetObjectArrayFromIds(ob.ids, f.FieldType.GetElementType()));
                    else if (f.FieldType.IsGenericType && f.FieldType.GetInterfaces().Any(q => q == typeof(System.Collections.IList)))
                        f.SetValue(info.GetObjectListFromIds(ob.ids, f.FieldType));
                    else throw new Exception();
                }


                var dbfiled = fieldmanager.GetFiledTypeDataBaseObje(tip);

                for (int i2 = 0; i2 < dbfiled.Length; i2++)
                {
                    var f = dbfiled[i2];
                    // A field whose key is missing keeps its default; when no writer matches the
                    // field type exactly, the field is set to null.
                    if (data.DataBaseObjeData.ContainsKey(f.Removeit))
                        f.fieldInfo.SetValue(obje, info.GetDataBaseObjeFromString(data.DataBaseObjeData[f.Removeit], f.fieldInfo.FieldType));

                }
                var childefields = fieldmanager.GetFiledValueTypeChilde(tip, obje);
                for (int i2 = 0; i2 < childefields.Length; i2++)
                {
                    // A record with no child data gives null for every field.
                    childefields[i2].SetValue(OpenChildeData(data.ChildeData?[i2], info));
                }
                var structsfiled = fieldmanager.GetFiledValueTypeStructs(tip, obje);
                for (int i2 = 0; i2 < structsfiled.Length; i2++)
                {
                    // The case is picked from the field's current value, which on an object made
                    // without a constructor is its type's default: a Nullable field reads as null
                    // and is set to null here.
                    var f = structsfiled[i2].Value;
                    if (f == null)
                    {
                        structsfiled[i2].SetValue(null);
                        continue;
                    }
                    if (!f.GetType().IsValueType)
                        continue;
                    if (f.GetType().IsGenericType && f.GetType().GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        foreach (var item2 in (data.ObjectStructData.Datas.ToArray())[i2].structData.BytesToObject<int[]>())
                        {
                            if (info.GetObjectFromId(item2) is ISavableStructold s)
                                structsfiled[i2].SetValue(s);
                        }
                    }
                    else if (f.GetType().IsArray)
                    {
                        structsfiled[i2].SetValue(null);
                        var array = (data.ObjectStructData.Datas.ToArray())[i2].structData.BytesToObject<int[]>();
                        if (array.Length == 0)
                        {
                            continue;
                        }
                        List<int> index = new List<int>();
                        List<byte[]> b2 = new List<byte[]>();

                        for (int i3 = 0; i3 < array.Length; i3 = i3 + 3)
                        {
                            index.Add(array[i3]);

                            byte[] b = new byte[array[i3 + 1]];
                            for (int i4 = i3 + 1; i4 < array[i3 + 1]; i4++)
                            {
                                b[i4] = ((byte)array[i4]);
                            }
                            b2.Add(b);
                        }
                        object[] values = new object[array.Length];
                        for (int i4 = 0; i4 < b2.Count; i4++)
                        {
                            if (info.GetObjectFromId(index[i4]) is ISavableStructold s)
                            {
                                s.FromString(b2[i4].GetString());
                                values[i4] = s;
                            }
                        }
                        Array array1 = Array.CreateInstance(info.GetObjectFromId(index[0]).GetType(), array.Length);
                        array1.SetValue(values, 0);
                        structsfiled[i2].SetValue(array1);
                    }
                    else if (f is ISavableStructold)
                    {
                        var x = (data.ObjectStructData.Datas.ToArray()[i2]);
                        if (info.GetObjectFromId(x.typeIndex) is ISavableStructold s)
                        {
                            s.FromString(x.structData.GetString());
                            structsfiled[i2].SetValue(s);
                        }
                    }
                    else throw new Exception();
                }
            }

            // Every object is made and filled in: each one now runs its own start-up.
            foreach (var obje in datalist)
                obje.ObjectCreated();
            // Objects come back in record order, so the first root saved comes first.
            return datalist.ToArray();
        }
        #endregion
    }
}
