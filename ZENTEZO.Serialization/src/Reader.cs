// Written to fill gaps: Reader and the rest of Writer, which Serializer, TypeBinder and Savable
// call and no file defined (written from those calls). The graph itself goes through Saver.
using System.Collections.Generic;
using System.IO;

namespace ZENTEZO.Serialization
{
    public partial class Writer
    {
        List<Savable> fullcreated = new List<Savable>();

        public Writer(Stream output) : base(output)
        {
        }

        /// <summary>
        /// Saves the graph of obje with Saver the first time it is asked for it; Saver either
        /// builds data for every object or throws, so none is left uncreated.
        /// </summary>
        internal void GetFullCreated(Savable obje, out TypeBinder typeBinder, out Savable[] savables_could_not_be_created)
        {
            typeBinder = Binder;
            if (!fullcreated.Contains(obje))
            {
                new Saver(BaseStream, new DataBaseObjeWriter[0]).SaveObjectGraphBinary(obje);
                fullcreated.Add(obje);
            }
            savables_could_not_be_created = new Savable[0];
        }

        /// <summary>
        /// A presence flag, then the value as a single.
        /// </summary>
        public void WriteNullableSingle(double? value)
        {
            Write(value.HasValue);
            if (value.HasValue)
                Write((float)value.Value);
        }
    }

    public class Reader : BinaryReader
    {
        public delegate void OpenProgress(int progress);

        public event OpenProgress OpenProgressEvent;

        public Reader(Stream input) : base(input)
        {
        }

        /// <summary>
        /// Opens the graph Writer saved through Saver and gives its root; a root of another type
        /// than T is an InvalidCastException.
        /// </summary>
        internal T Open<T>(TypeBinder binder) where T : Savable
        {
            var graph = new Saver(BaseStream, new DataBaseObjeWriter[0]).OpenObjectGraphBinary();
            OpenProgressEvent?.Invoke(100);
            return graph.Length > 0 ? (T)graph[0] : null;
        }

        /// <summary>
        /// Reads the layout of Writer.Write(string[]): a presence flag, the count, then each string
        /// with its own presence flag.
        /// </summary>
        public string[] ReadStringArray()
        {
            if (!ReadBoolean())
                return null;
            string[] array = new string[ReadInt32()];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = ReadBoolean() ? base.ReadString() : null;
            }
            return array;
        }
    }
}
