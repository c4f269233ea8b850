/*
 * ReadResult carries the binder and the records exactly as Saver.GetDatas reads them. Savable is
 * the base of every saved object. It holds its save id and its record, both NonSerialized so that
 * a BinaryFormatter pass skips them, and the virtual hooks Saver and Writer call: CreateInnerdata
 * before a graph is written, OnSaving for each root, and ObjectCreated once everything is opened.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Serialization
{
    #region  Serialzition Classes

    #region IndexBinder Old Serilazition için BInder



    public class ReadResult
    {
        public Test.ObjectSaveData[] Datas;
        public TypeDataBinder Binder;
    }
    #endregion

    #region Root Class
    [Serializable]
    public abstract class Savable
    {
        [NonSerialized]
        public int? savable_id;

        [NonSerialized]
        internal Test.ObjectSaveData SaveData;

        public virtual void WriteData(Writer writer)
        {

        }
        public virtual void ReadData(Reader reader)
        {

        }

        #region Events

        protected internal virtual void OnSaving() { }

        protected internal virtual void CreateInnerdata() { }

        protected internal virtual void ObjectCreated() { }

        protected internal virtual void ObjectSaved() { }

        #endregion
    }
    #endregion
    #endregion


}
