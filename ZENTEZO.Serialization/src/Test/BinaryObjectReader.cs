// Written to fill a gap: reads back what BinaryObjectWriter writes (written from the calls in
// Saver and TypeDataBinder).
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ZENTEZO.Serialization.Test
{
    public class BinaryObjectReader : BinaryReader
    {
        BinaryFormatter serializer = new BinaryFormatter();
        public BinaryObjectReader(Stream input) : base(input)
        {
        }
        public object ReadObject()
        {
            return serializer.Deserialize(BaseStream);
        }
        /// <summary>
        /// Reads the layout of BinaryObjectWriter.Write(string[]): a presence flag, the count,
        /// then each string with its own presence flag.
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
