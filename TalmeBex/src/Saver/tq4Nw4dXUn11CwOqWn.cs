/*
 * Writes object data in binary form and looks objects up again by id. Strings, nullable doubles
 * and arrays each start with a flag or a count, so nulls and lengths can be read back. References
 * between SaveObjeBase objects are written as integer ids instead of the objects themselves.
 * BinaryObjectWriter gives an object an id the first time it writes it and stores that id on the
 * object, so later writes of the same object give the same id. ObjectFinderFromId registers
 * objects under that same savable_id field and hands them back by id, cast to the asked type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Collections;
using TalmeBex;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;


namespace Saver
{
    public class BinaryObjectWriter : BinaryWriter
    {
        /// <summary>
        /// Last id handed out by this writer. It starts at 0, so ids begin at 1 and -1 stays free
        /// for null.
        /// </summary>
        private int currnetsaveid;

        public BinaryObjectWriter(Stream output) : base(output)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Type value)
        {
            // The type by its assembly-qualified name, so the reader finds it again.
            Write(value?.AssemblyQualifiedName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Type[] value)
        {
            // A null type array and an empty one both write the same count of 0.
            if (WriteArrayInfo(value))
                foreach (Type t in value) Write(t);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Write(string value)
        {
            // A flag first, so that null comes back as null.
            base.Write(value != null);
            // BinaryWriter adds its own length prefix, so the layout is a bool, then the length,
            // then the string's bytes.
            if (value != null) base.Write(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteNullableDouble(double? value)
        {
            // Uses the same flag scheme as strings: one bool, then the 8-byte double only when the
            // bool is true.
            base.Write(value.HasValue);
            if (value.HasValue) base.Write(value.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(float[] singlearray)
        {
            if (WriteArrayInfo(singlearray))
                foreach (float v in singlearray) base.Write(v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(bool[] boolarray)
        {
            if (WriteArrayInfo(boolarray))
                foreach (bool v in boolarray) base.Write(v);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Writebytearray(byte[] boolarray)
        {
            // base.Write(byte[]) writes the raw bytes with no length of its own, so the count
            // written just before serves as the length. For example, 5 bytes take 4 + 5 = 9 bytes
            // in all.
            if (WriteArrayInfo(boolarray))
                base.Write(boolarray);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(double[] doublearray)
        {
            if (WriteArrayInfo(doublearray))
                foreach (double v in doublearray) base.Write(v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(string[] stringarray)
        {
            if (WriteArrayInfo(stringarray))
                foreach (string v in stringarray) Write(v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(int[] intarray)
        {
            if (WriteArrayInfo(intarray))
                foreach (int v in intarray) base.Write(v);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WriteArrayInfo<T>(IEnumerable<T> array)
        {
            // The element count (0 for no array); true when there are elements to write after it.
            int count = 0;
            if (array != null)
                foreach (T item in array) count++;
            // For example, a float array of 3 writes 3 here, then 3 × 4 bytes in the caller, which
            // makes 16 bytes in all.
            base.Write(count);
            return count > 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void writesaveid(SaveObjeBase obje)
        {
            // An object gets its id the first time it is written; -1 stands for no object.
            if (obje == null)
            {
                base.Write(-1);
                return;
            }
            // An id that is already set is kept, so repeated writes of one object give the same
            // number.
            if (obje.savable_id == null) obje.savable_id = ++currnetsaveid;
            base.Write(obje.savable_id.Value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void writesaveid(SaveObjeBase[] obje)
        {
            if (WriteArrayInfo(obje))
                foreach (SaveObjeBase o in obje) writesaveid(o);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteEnum(Enum en)
        {
            // The value is written as a 4-byte int. Convert.ToInt32 throws OverflowException when
            // the underlying value does not fit.
            base.Write(Convert.ToInt32(en));
        }
    }
    public class ObjectFinderFromId
    {
        /// <summary>
        /// Created on the first AddObject. Every member checks for null, so lookups before that
        /// find nothing.
        /// </summary>
        private Dictionary<int, object> bufer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ContainId(int id)
        {
            return bufer != null && bufer.ContainsKey(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void dispose()
        {
            // Empties the map but keeps the dictionary.
            bufer?.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReplaceObject(SaveObjeBase oldobject, SaveObjeBase newobject)
        {
            RemoveObject(oldobject);
            // The new object takes over the old id, so ids already saved now resolve to it.
            // oldobject must have an id, or AddObject throws on .Value.
            newobject.savable_id = oldobject.savable_id;
            AddObject(newobject);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddObject(SaveObjeBase obje)
        {
            if (bufer == null) bufer = new Dictionary<int, object>();
            // Assigning through the indexer replaces any object already stored under this id
            // instead of throwing.
            bufer[obje.savable_id.Value] = obje;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveObject(object obje)
        {
            // Objects that are not SaveObjeBase, or have no id yet, are ignored.
            if (obje is SaveObjeBase s && s.savable_id != null) bufer?.Remove(s.savable_id.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetObjectFromId<T>(int id, bool sendnull = false) where T : class
        {
            // The cast throws InvalidCastException when the stored object is not a T.
            if (bufer != null && bufer.TryGetValue(id, out object o)) return (T)o;
            if (sendnull) return null;
            throw new InvalidDataException("No object was read with id " + id + ".");
        }
    }
    public abstract class SaveObjeBase
    {
        /// <summary>
        /// Null until writesaveid or ReplaceObject assigns it. AddObject needs it set.
        /// </summary>
        public int? savable_id;

    }
}
