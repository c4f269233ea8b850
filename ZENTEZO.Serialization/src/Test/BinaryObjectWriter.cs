/*
 * Writes a binary stream of nullable strings, type names, primitive arrays and vector and plane
 * structs, using BinaryWriter's fixed-size primitives underneath. Each nullable string, type and
 * array starts with a bool presence flag, and each array adds an Int32 count from WriteArrayInfo,
 * so a reader must take flag, count and elements in exactly this order. Whole objects go through a
 * BinaryFormatter straight onto the same underlying stream, and BinaryObjectReader reads back both
 * that object layout and the string-array layout. Struct overloads split each value into its
 * components and reuse the scalar overloads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZENTEZO.Graphics;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ZENTEZO.Serialization.Test
{
    #region BinaryObjectSerialition
    public class BinaryObjectWriter : BinaryWriter
    {
        /// <summary>
        /// One formatter per writer, reused for every WriteObject call on this stream.
        /// </summary>
        BinaryFormatter serializer = new BinaryFormatter();
        public BinaryObjectWriter(Stream output) : base(output)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteObject(object obje)
        {
            // The formatter writes to BaseStream rather than through this writer, so the object's
            // bytes sit between the flagged values in call order, and
            // BinaryObjectReader.ReadObject must be called at the same point.
            serializer.Serialize(BaseStream, obje);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ControlValue(object value)
        {
            // The operators combine so that any value that is not a Type or a string passes; the
            // else branch is reached only for Type or string values.
            if (!(value is Type) && !(value is String) && !((value is string)) || (value is Double) ||
                   (value is Single) ||
                   (value is Decimal) ||
                   (value is Int64) ||
                   (value is Int32) ||
                   (value is Int16) ||
                   (value is UInt64) ||
                   (value is UInt32) ||
                   (value is UInt16) ||
                     (value is Byte) ||
                     (value is SByte) || value == null)
            {

            }
            else
            {
                MessageBox.Show("Serialize uyumsuz");
                throw new Exception();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Type value)
        {
            // value.FullName goes through the overridden Write(string), which adds its own flag,
            // so a non-null type gives two true flags followed by the name; null gives a single
            // false.
            this.Write(value != null);
            if (value != null)
                this.Write(value.FullName);

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Type[] value)
        {
            this.Write(value != null);
            if (value != null)
            {
                // After the count, each element also carries its own string flag, the same
                // per-item layout that ReadStringArray expects for strings.
                this.Write(value.Length);
                foreach (var item in value)
                {
                    // Elements are not checked for null, so a null entry throws.
                    Write(item.FullName);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Write(string value)
        {
            // The flag written before a string has to be read back in the same order.
            this.Write(value != null);
            if (value != null)
                base.Write(value);

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(float[] singlearray)
        {
            // For {1.5f, 2f} this writes true, the count 2, then two 4-byte floats; a null array
            // writes only false, and an empty one writes true and 0.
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(string[] stringarray)
        {
            // Each item goes through the overridden Write(string), so every element gets a
            // presence flag, matching BinaryObjectReader.ReadStringArray.
            if (WriteArrayInfo(stringarray))
            {
                foreach (var item in stringarray)
                {
                    // A null element is written as an empty string, so null elements come back as
                    // "".
                    Write(string.IsNullOrEmpty(item) ? "" : item);
                }
            }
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
        bool WriteArrayInfo<T>(IEnumerable<T> array)
        {
            // The returned flag tells the caller whether to write elements, which keeps the flag
            // and the element loop in step.
            bool condtion = array != null;
            this.Write(condtion);
            if (condtion)
            {
                // Count() returns an int, so the count is written as an Int32 and must be read
                // back with ReadInt32.
                this.Write(array.Count());
            }
            return condtion;
        }

        #region Staric Structlar için 
        /// <summary>
        /// Each component picks the Write overload that matches its own type, so the byte width of
        /// each component follows the struct's field types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Vector3d vector3d)
        {            
            // Components are written in a fixed X, Y, Z order, which the reader must follow.
            Write(vector3d.X);  Write(vector3d.Y);  Write(vector3d.Z);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Vector3f vector3f)
        {         
            Write(vector3f.X); Write(vector3f.Y); Write(vector3f.Z);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(PlaneD planed)
        {
            // Origin comes before Normal.
            Write(planed.Origin);
            // Each member goes to the Write overload that matches its type, so a plane is its two
            // members' bytes back to back with no presence flag.
            Write(planed.Normal);            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Vector2d vector2d)
        {           
            Write(vector2d.X); Write(vector2d.Y);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Vector2f vector2f)
        {           
            Write(vector2f.X); Write(vector2f.Y);
        }


        /// <summary>
        /// The elements are structs, so no per-element flag is written; each element is just its
        /// components in order after the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Vector3d[] vector3d)
        {
            if (WriteArrayInfo(vector3d))
            {
                foreach (var item in vector3d)
                {
                    Write(item);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Vector3f[] vector3f)
        {
            if (WriteArrayInfo(vector3f))
            {
                foreach (var item in vector3f)
                {
                    Write(item);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Vector2d[] vector2d)
        {
            if (WriteArrayInfo(vector2d))
            {
                foreach (var item in vector2d)
                {
                    Write(item);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Vector2f[] vector2f)
        {
            if (WriteArrayInfo(vector2f))
            {
                foreach (var item in vector2f)
                {
                    Write(item);
                }
            }
        }
        #endregion
    }
    #endregion
}
