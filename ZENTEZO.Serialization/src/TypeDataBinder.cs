/*
 * Assigns each saved object's runtime type an index in TypeNames, and that index is stored as the
 * record's TypeDataId. Only the names are written, and Read turns each name back into a Type so
 * DataToObject can give the type for a record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ZENTEZO.Serialization
{
    /// <summary>
    /// Open ederken asil nesneli bulmak için kullanılır.
    /// </summary>
    [Serializable]
    public class TypeDataBinder
    {
        public List<string> TypeNames = new List<string>();
        List<Type> tipler = new List<Type>();

        public virtual Type DataToObject(Test.ObjectSaveData data)
        {
            // An index outside the list throws ArgumentOutOfRangeException; a name that resolved
            // to no type gives null, and OpenGraph skips that record.
            return tipler[data.TypeDataId];
        }
        /// <summary>
        /// Indexes follow the order types are first seen: A gives 0, B gives 1, and A again gives
        /// 0. The key is FullName, so two types with the same full name from different assemblies
        /// share the first one's index and Type.
        /// </summary>
        public virtual int ObjectToData(Savable ob)
        {
            Type t = ob.GetType();
            int getindex(string type1)
            {
                return TypeNames.IndexOf(type1);
            }
            int index = getindex(t.FullName);
            if (index == -1)
            {
                tipler.Add(t);
                TypeNames.Add(t.FullName);
                return getindex(t.FullName);
            }
            else { return index; }
        }


        public void write(Test.BinaryObjectWriter writer)
        {
            writer.Write(this.TypeNames.ToArray());
        }
        public static TypeDataBinder Read(Test.BinaryObjectReader reader)
        {
            TypeDataBinder data = new TypeDataBinder();
            data.TypeNames = new List<string>(reader.ReadStringArray());
            for (int i = 0; i < data.TypeNames.Count; i++)
            {
                // FullName carries no assembly, so types outside the calling assembly or mscorlib
                // are looked up in the assemblies already loaded.
                data.tipler.Add(Type.GetType(data.TypeNames[i]) ?? AppDomain.CurrentDomain.GetAssemblies()
                    .Select(a => a.GetType(data.TypeNames[i])).FirstOrDefault(t => t != null));
            }
            return data;
        }
    }
}
