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
        public List<ObjectSaveClassChildeData> ChildeData = new List<ObjectSaveClassChildeData>();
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

    [Serializable]
    public class ObjectSaveClassChildeData { }
    [Serializable]
    public class ObjectSaveClassChildeDataArray : ObjectSaveClassChildeData { }
    [Serializable]
    public class ObjectSaveClassChildeDataList : ObjectSaveClassChildeData { }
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
