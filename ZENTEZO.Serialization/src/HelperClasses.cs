/*
 * Supporting types for saving and opening a graph of Savable objects. Abstract hooks let callers
 * plug in per-type modifiers and database writers, and a type attribute can give a type a fixed
 * name. WriterInfo does the bookkeeping for one save: it hands out save ids in the order objects
 * are first asked for and keeps the objects that still need a record. It also keeps one record per
 * shared object that is not a Savable. ReaderInfo does the reverse on open: it turns a save id
 * back into the object made for that record and builds arrays and lists from rows of ids. Database
 * writers are matched only by exact type equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;

namespace ZENTEZO.Serialization
{
    #region Helper Classses
    public class Info
    {
        public string Version { get; set; }
    }

    public class SavebleObjectCreadtedList
    {
        public List<Savable> objects;

        public bool GetObject(int OrderId, out Savable obje)
        {
            obje = null;
            return true;
        }
        public void AddObjectToBufer(Savable obje)
        {
        }
        public void ClearBuferandrestoreId()
        {
        }
    }

    /// <summary>
    /// A per-type hook that TypeBinder registers under ObjectType; a later modifier for the same
    /// type replaces an earlier one.
    /// </summary>
    public abstract class SerializationModifierObject
    {
        public abstract Type ObjectType { get; }

        public abstract void WriteObject(Savable obje, Writer writer);


        public abstract void WriteData(Savable obje, Writer writer);
    }
    public abstract class SerializationModifierStruct
    {
        public abstract Type ObjectType { get; }
        public abstract void WriteData(ISavableStructold obje, Writer writer);
    }

    /// <summary>
    /// Gives a Savable or a saveable struct a fixed id in TypeBinder in place of its full name;
    /// Saver also copies TypeName into the record's modifier info.
    /// </summary>
    public class SavableTypeAttribute : Attribute
    {
        string typeName;
        public SavableTypeAttribute(string TypeName) => typeName = TypeName;
        public string TypeName { get => typeName; set => typeName = value; }
    }

    /// <summary>
    /// Turns an object of exactly EditType into a string and back; every lookup here compares
    /// EditType by type equality, so a subclass of EditType finds no writer.
    /// </summary>
    public abstract class DataBaseObjeWriter
    {
        public abstract Type EditType { get; }

        public abstract string Write(Savable obje);
        public abstract object Read(string str);
    }
    public class ReaderInfo
    {
        /// <summary>
        /// Records indexed by save id; each record's data holds the object OpenGraph made for it.
        /// </summary>
        Test.ObjectSaveData[] datas;
        internal DataBaseObjeWriter[] databasewriters;
        /// <summary>
        /// The object each value record was opened as, so a record met again gives the same object.
        /// </summary>
        internal System.Runtime.CompilerServices.ConditionalWeakTable<Test.ObjectSaveClassChildeData, object> opened = new System.Runtime.CompilerServices.ConditionalWeakTable<Test.ObjectSaveClassChildeData, object>();
        public ReaderInfo(Test.ObjectSaveData[] datas, DataBaseObjeWriter[] databasewriters)
        {
            this.datas = datas;
            this.databasewriters = databasewriters;
        }

        /// <summary>
        /// The first writer for exactly tip wins; with none, the field gets null.
        /// </summary>
        public object GetDataBaseObjeFromString(string str, Type tip)
        {
            for (int i = 0; i < databasewriters.Length; i++)
            {
                if (databasewriters[i].EditType == tip)
                {
                    return databasewriters[i].Read(str);
                }
            }
            return null;
        }
        public T GetObjectFromId<T>(int index) where T : Savable
        {
            return GetObjectFromId(index) as T;
        }
        /// <summary>
        /// An id of -1 (a null reference at save time) gives null.
        /// </summary>
        public object GetObjectFromId(int index)
        {
            return index < 0 ? null : datas[index].data as Savable;
        }
        public object[] GetObjectArrayFromIds(int[] index)
        {
            List<object> objects = new List<object>();
            for (int i = 0; i < index.Length; i++)
            {
                objects.Add(GetObjectFromId(index[i]));
            }
            return objects.ToArray();
        }
        /// <summary>
        /// Builds a typed array so it can be assigned to a field of that array type; an id of -1
        /// leaves a null slot, and Array.SetValue throws InvalidCastException when an object
        /// doesn't fit the element type.
        /// </summary>
        public Array GetObjectArrayFromIds(int[] index, Type arrayelementtype)
        {
            Array array = Array.CreateInstance(arrayelementtype, index.Length);
            for (int i = 0; i < index.Length; i++)
            {
                array.SetValue(GetObjectFromId(index[i]), i);
            }
            return array;
        }
        /// <summary>
        /// tip must be a list type with a public parameterless constructor; ids are added in order,
        /// with -1 as null.
        /// </summary>
        public System.Collections.IList GetObjectListFromIds(int[] index, Type tip)
        {
            var l = Activator.CreateInstance(tip) as System.Collections.IList;
            for (int i = 0; i < index.Length; i++)
            {
                l.Add(GetObjectFromId(index[i]));
            }
            return l;
        }
        public DataBaseObjeWriter getdatabaseobjewriter(Type tip)
        {
            for (int i = 0; i < databasewriters.Length; i++)
            {
                if (databasewriters[i].EditType == tip)
                {
                    return databasewriters[i];
                }
            }
            return null;
        }
        public object ConvertStringToDatabseObject(string convertdatabasestring)
        {
            return null;
        }
    }

    public class WriterInfo
    {
        /// <summary>
        /// Next save id; ids run 0, 1, 2 in the order objects are first asked for.
        /// </summary>
        int lastid;
        /// <summary>
        /// Every object given an id in this save, its position equal to its id, which keeps
        /// GetStack in id order.
        /// </summary>
        List<Savable> savablestack = new List<Savable>();
        /// <summary>
        /// Objects given an id since the last drain, which SaveGraph still has to check for
        /// records.
        /// </summary>
        List<Savable> notsavesavable = new List<Savable>();
        internal DataBaseObjeWriter[] databasewriters;
        /// <summary>
        /// The record of each object that is no Savable, so an object shared by several fields is
        /// written once and opened as one object.
        /// </summary>
        internal System.Runtime.CompilerServices.ConditionalWeakTable<object, Test.ObjectSaveClassChildeData> records = new System.Runtime.CompilerServices.ConditionalWeakTable<object, Test.ObjectSaveClassChildeData>();

        /// <summary>
        /// A new object gets the next id and loses any SaveData from an earlier save, so it counts
        /// as lacking a record; a known one keeps its id. Lookup goes through List.IndexOf, that is
        /// Equals. Example: root, then child, then root again gives 0, 1, 0.
        /// </summary>
        public int GetSaveId(Savable obje)
        {
            if (obje == null)
                return -1;
            int id = savablestack.IndexOf(obje);
            if (id == -1)
            {
                id = lastid++;
                obje.SaveData = null;
                savablestack.Add(obje);
                notsavesavable.Add(obje);
            }
            obje.savable_id = id;
            return id;
        }
        /// <summary>
        /// An item that is no Savable counts as null and gets -1.
        /// </summary>
        public int[] GetSaveId(System.Collections.IList obje)
        {
            int[] ids = new int[obje.Count];
            for (int i = 0; i < obje.Count; i++)
            {
                ids[i] = GetSaveId(obje[i] as Savable);
            }
            return ids;
        }
        /// <summary>
        /// Null when obje is null or when no writer has EditType equal to its exact runtime type.
        /// </summary>
        public string GetDataObjeString(Savable obje)
        {
            var writer = getdatabaseobjewriter(obje);
            if (writer == null)
                return null;
            return writer.Write(obje);
        }
        internal Test.ObjectSaveData[] GetStack()
        {
            return savablestack.Where(q => q.SaveData != null).Select(q => q.SaveData).ToArray();
        }
        /// <summary>
        /// Drains the pending list: objects that got a record in the meantime are dropped, and ids
        /// asked for while the returned objects are being recorded fill the list again for the next
        /// pass.
        /// </summary>
        internal Savable[] GetNotDataCreated_Objects_and_clear()
        {
            var array = notsavesavable.Where(q => q.SaveData == null).ToArray();
            notsavesavable.Clear();
            return array;
        }
        /// <summary>
        /// Restarts ids at 0 and forgets every object; records is left as it is.
        /// </summary>
        internal void Reset()
        {
            lastid = 0;
            savablestack.Clear();
            notsavesavable.Clear();
        }
        public DataBaseObjeWriter getdatabaseobjewriter(Savable savbje)
        {
            if (savbje == null || databasewriters == null)
                return null;
            for (int i = 0; i < databasewriters.Length; i++)
            {
                if (databasewriters[i].EditType == savbje.GetType())
                {
                    return databasewriters[i];
                }
            }
            return null;
        }
    }
    #endregion
}
