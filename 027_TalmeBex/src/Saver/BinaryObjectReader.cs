using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Saver
{
    /// <summary>
    /// Adds typed read helpers on top of BinaryReader for loading saved objects.
    /// </summary>
    public class BinaryObjectReader : BinaryReader
    {
        public BinaryObjectReader(Stream input) : base(input)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double? ReadNullableDouble() => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Type ReadType() => default(Type);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Type[] ReadTypeArray() => default(Type[]);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int[] ReadIntArray() => default(int[]);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float[] ReadSingleArray() => default(float[]);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool[] ReadBoolArray() => default(bool[]);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ReadByteArray() => default(byte[]);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] ReadDoubleArray() => default(double[]);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] ReadStringArray() => default(string[]);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadArrayInfo<T>(out T[] array)
        {
            // The element count comes first as a 32-bit integer.
            int length = ReadInt32();
            if (length < 0)
                throw new InvalidDataException("Negative array length.");
            Stream stream = BaseStream;
            // Only seekable streams are checked. The count is compared with the remaining bytes,
            // so it bounds one-byte elements. For example, with 10 bytes left, a count of 11
            // throws.
            if (stream.CanSeek && length > stream.Length - stream.Position)
                throw new InvalidDataException("Array length exceeds the remaining data.");
            // The array is only allocated here; the caller reads the elements. A count of zero
            // gives an empty array.
            array = new T[length];
            // The method either returns true or throws, and never returns false.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ReadObjectFromId<T>() where T : class => default(T);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T[] ReadObjectArayFromIds<T>() where T : class => default(T[]);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadObjectsaveId(SaveObjeBase obje)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ReadEnum<T>() => default(T);
    }
}
