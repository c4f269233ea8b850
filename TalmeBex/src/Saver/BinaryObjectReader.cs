/*
 * Reads values and object graphs from a binary stream in BinaryObjectWriter's layout: nullable
 * values come behind a bool flag, arrays as an Int32 length and then their elements, and object
 * references as Int32 ids. Objects register their own id through ReadObjectsaveId, so a reference
 * resolves only after its target has been read.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Saver
{
    public class BinaryObjectReader : BinaryReader
    {
        /// <summary>
        /// The objects read so far, by their save ids.
        /// </summary>
        readonly ObjectFinderFromId finder = new ObjectFinderFromId();

        public BinaryObjectReader(Stream input) : base(input)
        {
        }

        /// <summary>
        /// A string as BinaryObjectWriter writes it: a flag, then the text unless it is null.
        /// </summary>
        public override string ReadString() => ReadBoolean() ? base.ReadString() : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? ReadNullableDouble() => ReadBoolean() ? ReadDouble() : (double?)null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Type ReadType()
        {
            string name = ReadString();
            // A null name gives a null type, and Type.GetType is asked to throw rather than return
            // null when a name does not resolve.
            return name == null ? null : Type.GetType(name, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Type[] ReadTypeArray() => ReadArray(ReadType);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int[] ReadIntArray() => ReadArray(ReadInt32);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float[] ReadSingleArray() => ReadArray(ReadSingle);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool[] ReadBoolArray() => ReadArray(ReadBoolean);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ReadByteArray() => ReadArray(ReadByte);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] ReadDoubleArray() => ReadArray(ReadDouble);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] ReadStringArray() => ReadArray(ReadString);

        T[] ReadArray<T>(Func<T> read)
        {
            // ReadArrayInfo reads the length prefix and allocates the array, so the element reads
            // start right after it. A length of 0 gives an empty array and no element reads.
            ReadArrayInfo(out T[] array);
            for (int i = 0; i < array.Length; i++) array[i] = read();
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadArrayInfo<T>(out T[] array)
        {
            int length = ReadInt32();
            if (length < 0)
                throw new InvalidDataException("Negative array length.");
            Stream stream = BaseStream;
            // Each element reader here reads at least one byte, so a length larger than the bytes
            // left cannot be met; for example, a length of 10 with 4 bytes left throws before
            // allocating. This check is skipped on streams that cannot seek.
            if (stream.CanSeek && length > stream.Length - stream.Position)
                throw new InvalidDataException("Array length exceeds the remaining data.");
            array = new T[length];
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ReadObjectFromId<T>() where T : class
        {
            int id = ReadInt32();
            // Any negative id stands for a null reference.
            return id < 0 ? null : finder.GetObjectFromId<T>(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T[] ReadObjectArayFromIds<T>() where T : class => ReadArray(ReadObjectFromId<T>);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadObjectsaveId(SaveObjeBase obje)
        {
            // The object's own id, under which the objects read after it find it.
            obje.savable_id = ReadInt32();
            finder.AddObject(obje);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ReadEnum<T>() => (T)Enum.ToObject(typeof(T), ReadInt32());
    }
}
