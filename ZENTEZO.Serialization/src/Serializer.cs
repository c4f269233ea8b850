/*
 * Serializer is the entry point: SetBinder builds a TypeBinder from assemblies and the modifier
 * lists, Save wraps the stream in a Writer and writes the graph of the main object, and Open reads
 * it back through a Reader. TypeBinder maps types to string ids and ushort indexes, and can write
 * and read its index table. Writer is a BinaryWriter that writes a root graph once and then only
 * its save id. It also writes strings, arrays and structs with presence flags and counts, which
 * ReadStringArray-style readers expect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace ZENTEZO.Serialization
{
    public class Serializer
    {
        /// <summary>
        /// Null until SetBinder runs; Open passes it on as it is.
        /// </summary>
        TypeBinder binder;
        public List<SerializationModifierObject> SerializationObjectModifiers { get; set; } = new List<SerializationModifierObject>();
        public List<SerializationModifierStruct> SerializationStructModifiers { get; set; } = new List<SerializationModifierStruct>();
        public Serializer()
        {
            

        }

        /// <summary>
        /// Replaces any earlier binder; the modifier lists are read at this moment, so modifiers
        /// added later are not seen.
        /// </summary>
        public void SetBinder(params Assembly[] assemblies)
        {
            binder = new TypeBinder();
            binder.createautomaticbind(SerializationObjectModifiers.ToArray(), SerializationStructModifiers.ToArray(), assemblies);
        }

        /// <summary>
        /// Saves into a throwaway memory stream, so any exception Save throws for this graph shows
        /// up without writing to a real stream.
        /// </summary>
        public void TestForError(Savable mainobject)
        {
            using (var memory= new MemoryStream())
            {
                Save(memory, mainobject);
            }
        }
        public void Save(Stream stream, Savable mainobject)
        {
          
            // A new Writer for each call, so its list of written roots starts empty; it is not
            // disposed, so the caller's stream stays open.
            Writer writer = new Writer(stream);

            writer.WriteObjectGraph(mainobject);
        }

        /// <summary>
        /// The accessors store nothing, so a handler added here is not kept.
        /// </summary>
        public event Reader.OpenProgress OpenProgressEvent { add { } remove { } }

        public T Open<T>(Stream stream) where T : Savable
        {
            var reader = new Reader(stream);
            // Subscribed only while the graph is read.
            reader.OpenProgressEvent += re_OpenProgressEvent;
          var a= reader.Open<T>(binder);
            reader.OpenProgressEvent -= re_OpenProgressEvent;
            return a;
        }

        void re_OpenProgressEvent(int progress)
        {
            
        }

    }

    /// <summary>
    /// Two-way maps between a type, its string id and a ushort index, plus modifiers by type;
    /// WriteTypeIdIndexData and ReadTypeIdIndexData move only the index table.
    /// </summary>
    internal class TypeBinder
    {
        Dictionary<Type, SerializationModifierObject> TypetoObjectModifier = new Dictionary<Type, SerializationModifierObject>();
        Dictionary<Type, SerializationModifierStruct> TypetoStructModifier = new Dictionary<Type, SerializationModifierStruct>();
        Dictionary<string, Type> TypeIdtoType = new Dictionary<string, Type>();
        Dictionary<Type, string> TypetoTypeId = new Dictionary<Type, string>();
        Dictionary<ushort, string> IndextoTypeId = new Dictionary<ushort, string>();
        Dictionary<string, ushort> TypeIdtoIndex = new Dictionary<string, ushort>();
        ushort BinderIndex;

        /// <summary>
        /// Later calls for the same id or type overwrite the type maps, but an index is given only
        /// the first time an id is seen. For example, A as "x" gets 0, B as "y" gets 1, and C as
        /// "x" takes over "x" while keeping index 0.
        /// </summary>
        public void AddTypeId(Type tip, string tipId)
        {
            TypeIdtoType[tipId] = tip;
            TypetoTypeId[tip] = tipId;
            if (!TypeIdtoIndex.ContainsKey(tipId))
            {
                IndextoTypeId.Add(BinderIndex, tipId);
                TypeIdtoIndex.Add(tipId, BinderIndex);
                // BinderIndex is a ushort: after 65535 it wraps to 0, and the next new id makes
                // Add throw on the duplicate key.
                BinderIndex++;
            }
        }
        public void AddTypeModifier(Type tip, SerializationModifierObject modifier)
        {
            TypetoObjectModifier[tip] = modifier;
        }
        public void AddTypeModifier(Type tip, SerializationModifierStruct modifier)
        {
            TypetoStructModifier[tip] = modifier;
        }
        public string GetTypeId(Type tip)
        {
            string tipId;
            if (TypetoTypeId.TryGetValue(tip, out tipId))
                return tipId;
            return null;
        }
        public ushort GetTypeIndex(Type tip)
        {
            string tipId = GetTypeId(tip);
            ushort index;
            if (tipId != null && TypeIdtoIndex.TryGetValue(tipId, out index))
                return index;
            // ushort.MaxValue stands for a type with no id.
            return ushort.MaxValue;
        }
        public Type GetType(string tipID)
        {
            Type tip;
            if (tipID != null && TypeIdtoType.TryGetValue(tipID, out tip))
                return tip;
            return null;
        }
        public Type GetType(ushort index)
        {
            string tipId;
            if (IndextoTypeId.TryGetValue(index, out tipId))
                return GetType(tipId);
            return null;
        }
        public SerializationModifierObject GetObjectModifier(Type tip)
        {
            SerializationModifierObject modifier;
            if (TypetoObjectModifier.TryGetValue(tip, out modifier))
                return modifier;
            return null;
        }
        public SerializationModifierStruct GetStructModifier(Type tip)
        {
            SerializationModifierStruct modifier;
            if (TypetoStructModifier.TryGetValue(tip, out modifier))
                return modifier;
            return null;
        }
        public void createautomaticbind(SerializationModifierObject[] objectmodifier, SerializationModifierStruct[] structmodifier, params Assembly[] assemblies)
        {
            for (int i = 0; i < assemblies.Length; i++)
            {
                foreach (var tip in assemblies[i].GetTypes())
                {
                    // Takes Savable subclasses, but not Savable itself, and value types
                    // implementing ISavableStructold; GetTypes throws ReflectionTypeLoadException
                    // when some of an assembly's types cannot load.
                    if (tip.IsSubclassOf(typeof(Savable)) || (tip.IsValueType && typeof(ISavableStructold).IsAssignableFrom(tip)))
                    {
                        var attribute = tip.GetCustomAttribute<SavableTypeAttribute>();
                        // A SavableTypeAttribute name replaces the full name; when two types share
                        // an id, TypeIdtoType keeps the later one.
                        AddTypeId(tip, attribute != null ? attribute.TypeName : tip.FullName);
                    }
                }
            }
            // A later modifier for the same ObjectType replaces an earlier one.
            foreach (var item in objectmodifier)
            {
                AddTypeModifier(item.ObjectType, item);
            }
            foreach (var item in structmodifier)
            {
                AddTypeModifier(item.ObjectType, item);
            }
        }
        public void WriteTypeIdIndexData(Writer writer)
        {
            // Indexes run from 0 to Count - 1 without gaps, so each id lands in its own slot.
            string[] typeIds = new string[IndextoTypeId.Count];
            foreach (var item in IndextoTypeId)
            {
                typeIds[item.Key] = item.Value;
            }
            // Uses the Writer.Write(string[]) layout, which ReadStringArray reads.
            writer.Write(typeIds);
        }
        public void ReadTypeIdIndexData(Reader reader)
        {
            // Only the index maps are rebuilt and TypeIdtoType is kept, so GetType(index) finds a
            // type only for ids also added through AddTypeId; a repeated id keeps its last index
            // in TypeIdtoIndex.
            string[] typeIds = reader.ReadStringArray();
            IndextoTypeId.Clear();
            TypeIdtoIndex.Clear();
            for (ushort i = 0; i < typeIds.Length; i++)
            {
                IndextoTypeId.Add(i, typeIds[i]);
                TypeIdtoIndex[typeIds[i]] = i;
            }
            // New ids continue numbering after the ones read.
            BinderIndex = (ushort)typeIds.Length;
        }
    }

    public partial class Writer : BinaryWriter
    {
        TypeBinder Binder;
        SavebleObjectCreadtedList list;

        public Info Info { get; set; }
        /// <summary>
        /// Roots already written through this Writer; WriteObject writes only an id for them.
        /// </summary>
        List<Savable> objestack = new List<Savable>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteObjectGraph(Savable obje)
        {
            // Writing the same root twice on one Writer throws.
            if (objestack.Any(q => q == obje))
                throw new Exception();
            Savable[] savables_could_not_be_created;
            TypeBinder typeBinder;
            // Runs before the graph is saved, so any inner data it builds is saved with the graph.
            obje.CreateInnerdata();
            GetFullCreated(obje, out typeBinder, out savables_could_not_be_created);
            // Repeats until no object is reported uncreated; each pass first gives id 0 to every
            // reported object that has no id, the root excepted.
            while (true)
            {
                GetFullCreated(obje, out typeBinder, out savables_could_not_be_created);
                if (savables_could_not_be_created.Length == 0)
                    break;
                // A pass that has no object left to give an id to would repeat forever, so it throws.
                if (!savables_could_not_be_created.Any(x => x != null && x.savable_id == null && x != obje))
                    throw new Exception();
                foreach (var item in savables_could_not_be_created)
                {
                    if (item != null)
                    {
                        if (item.savable_id == null && item != obje)
                            item.savable_id = 0;
                    }
                }
            }
            objestack.Add(obje);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteStruct(ISavableStructold savablestruct)
        {
            // Layout: a presence flag, then the struct's ToString through the overridden
            // Write(string), which adds its own flag, so a present struct writes true, true, then
            // the text.
            this.Write(savablestruct != null);
            if (savablestruct != null)
            {
                this.Write(savablestruct.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteStructNullable<T>(Nullable<T> savablestruct) where T : struct, ISavableStructold
        {
            // A missing value writes a single false flag; a present one writes true and then the
            // text.
            this.Write(savablestruct.HasValue ? savablestruct.Value.ToString() : null);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteStructArray<T>(T[] savablestructs) where T : struct, ISavableStructold
        {
            // Writes a flag, the count, and then each struct as WriteStruct writes it.
            if (WriteArrayInfo(savablestructs))
            {

                for (int i = 0; i < savablestructs.Length; i++)
                {
                    WriteStruct(savablestructs[i]);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteObject(Savable savableobject)
        {
            // A null object writes nothing at all.
            if (savableobject == null)
            {
            }
            else
            {
                // A root already written writes only its save id; otherwise its graph is saved
                // first and then the id is written.
                if (objestack.Any(q => q == savableobject))
                {
                    Write(savableobject.savable_id.Value);
                }
                else
                {
                    WriteObjectGraph(savableobject);
                    Write(savableobject.savable_id.Value);
                }
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteObjectArray(IEnumerable<Savable> savableobject)
        {
            if (WriteArrayInfo(savableobject))
            {
                foreach (var item in savableobject)
                {
                    WriteObject(item);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteObjectList<T>(List<T> savableobject) where T : Savable
        {
            if (WriteListInfo(savableobject))
            {
                for (int i = 0; i < savableobject.Count; i++)
                {
                    WriteObject(savableobject[i]);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool WriteArrayInfo<T>(IEnumerable<T> array)
        {
            // Count() walks a sequence that is not a collection, so such a sequence is enumerated
            // twice.
            bool condtion = array != null;
            this.Write(condtion);
            if (condtion)
            {
                this.Write(array.Count());
            }
            return condtion;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool WriteListInfo<T>(List<T> array)
        {
            bool condtion = array != null;
            this.Write(condtion);
            if (condtion)
            {
                this.Write(array.Count);
            }
            return condtion;
        }
        #region Write OverrideData Types
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Write(string value)
        {
            // Overrides BinaryWriter's string write, so every Write(string) on this Writer,
            // WriteType's included, writes the flag before the length-prefixed text.
            this.Write(value == null ? false : true);
            if (value != null)
            {
                base.Write(value);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(string[] stringarray)
        {
            if (WriteArrayInfo(stringarray))
            {
                foreach (var item in stringarray)
                {
                    Write(item);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteNullableDouble(Nullable<double> value)
        {
            // Stored as a float through WriteNullableSingle, so a double keeps only about seven
            // significant digits: 0.1 comes back as 0.10000000149011612.
            WriteNullableSingle(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteNullableFloat(Nullable<float> value)
        {
            WriteNullableSingle(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(int[] intarray)
        {
            if (WriteArrayInfo(intarray))
            {
                foreach (var item in intarray)
                {
                    Write(item);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(ushort[] UInt16array)
        {
            if (WriteArrayInfo(UInt16array))
            {
                foreach (var item in UInt16array)
                {
                    Write(item);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(float[] singlearray)
        {
            if (WriteArrayInfo(singlearray))
            {
                foreach (var item in singlearray)
                {
                    Write(item);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(double[] doublearray)
        {
            if (WriteArrayInfo(doublearray))
            {
                foreach (var item in doublearray)
                {
                    Write(item);
                }
            }
        }
        #endregion



        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void WriteType(object obje)
        {
            // For an unregistered type the id is null, so only a false flag is written.
            this.Write(Binder.GetTypeId(obje.GetType()));
        }
    }
}
