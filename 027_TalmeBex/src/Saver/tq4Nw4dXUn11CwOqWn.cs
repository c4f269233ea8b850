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
    /// <summary>
    /// BinaryWriter subclass that adds overloads for the model's arrays, nullable doubles, enums,
    /// types and save-id references.
    /// </summary>
    public class BinaryObjectWriter : BinaryWriter
    {
        /// <summary>
        /// Field name kept as it stands; it holds the writer's current save id counter.
        /// </summary>
        private int currnetsaveid;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Type value)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(Type[] value)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Write(string value)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteNullableDouble(double? value)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(float[] singlearray)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(bool[] boolarray)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Writebytearray(byte[] boolarray)
        {

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(double[] doublearray)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(string[] stringarray)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(int[] intarray)
        {

        }


        /// <summary>
        /// Generic over IEnumerable&lt;T&gt; so one call covers arrays and lists of any element
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WriteArrayInfo<T>(IEnumerable<T> array)
        {
            return true;
        }
        /// <summary>
        /// Writes a reference to another saved object by its save id, so shared objects are not
        /// written twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void writesaveid(SaveObjeBase obje)
        {

        }
        /// <summary>
        /// Array form of writesaveid for fields such as ConnectedElements, Main and Secondary.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void writesaveid(SaveObjeBase[] obje)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteEnum(Enum en)
        {

        }
    }
    /// <summary>
    /// Maps save ids back to objects while a file is read, so references written as ids can be
    /// resolved.
    /// </summary>
    public class ObjectFinderFromId
    {
        private Dictionary<int, object> bufer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ContainId(int id)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void dispose()
        {

        }

        /// <summary>
        /// Lets a placeholder registered under an id be swapped for the object that ends up holding
        /// that id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReplaceObject(SaveObjeBase oldobject, SaveObjeBase newobject)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddObject(SaveObjeBase obje)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveObject(object obje)
        {
        }

        /// <summary>
        /// Setting sendnull to true lets the caller accept a null result for an id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetObjectFromId<T>(int id, bool sendnull = false) where T : class
        {
            return null;
        }
    }
    /// <summary>
    /// Base of every object that can be written by id; savable_id stays null until an id is given.
    /// </summary>
    public abstract class SaveObjeBase
    {
        public int? savable_id;

    }
}
