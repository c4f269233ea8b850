// Written to fill a gap: the records Saver builds for each object of a graph (written from
// Saver's calls). BinaryObjectWriter writes them with its BinaryFormatter.
using System;
using System.Collections.Generic;

namespace ZENTEZO.Serialization.Test
{
    /// <summary>
    /// The saved record of one Savable: its type index, its reference rows, its struct data and
    /// its database objects.
    /// </summary>
    [Serializable]
    public class ObjectSaveData
    {
        public int TypeDataId;
        public ObjectModifierInfoData Serializemodifier;
        public ObjectSaveValueData valuetypedata;
        public List<object> ChildeData = new List<object>();
        public ObjectSaveStructs ObjectStructData;
        public Dictionary<int, string> DataBaseObjeData;

        /// <summary>
        /// The object opened from this record; set while a graph is opened, never written.
        /// </summary>
        [NonSerialized]
        public object data;
    }

    [Serializable]
    public class ObjectSaveValueData
    {
        public int savableId;
        public List<ObjectDatabaseRows> valuetypedatas = new List<ObjectDatabaseRows>();
    }

    /// <summary>
    /// The save ids one reference field holds.
    /// </summary>
    [Serializable]
    public class ObjectDatabaseRows
    {
        public int[] ids;
        public ObjectDatabaseRows(int[] ids)
        {
            this.ids = ids;
        }
    }

    /// <summary>
    /// The saved value of one value field, or of one item or field inside it. The value itself
    /// stands in ChildeData when it is a number, string or enum; a Savable inside a value stands
    /// as an ObjectDatabaseRows of its save id; the rest as one of these records.
    /// </summary>
    [Serializable]
    public class ObjectSaveClassChildeData
    {
        public Type type;
        public object[] items;
    }
    /// <summary>
    /// An array: type is its element type, items its elements in row-major order.
    /// </summary>
    [Serializable]
    public class ObjectSaveClassChildeDataArray : ObjectSaveClassChildeData
    {
        public int[] lengths;
    }
    /// <summary>
    /// A list (its items) or a dictionary (key and value, pair after pair); comparer is the record
    /// of a set's or dictionary's comparer, which it is opened with.
    /// </summary>
    [Serializable]
    public class ObjectSaveClassChildeDataList : ObjectSaveClassChildeData
    {
        public object comparer;
    }
    /// <summary>
    /// A struct or class that is no Savable: items are its fields' values, in field order.
    /// </summary>
    [Serializable]
    public class ObjectSaveClassChildeDataStruct : ObjectSaveClassChildeData { }

    [Serializable]
    public class ObjectSaveStructs
    {
        public List<ObjectSaveStruct> Datas = new List<ObjectSaveStruct>();
    }

    [Serializable]
    public class ObjectSaveStruct
    {
        public int typeIndex;
        public byte[] structData;
    }
}
