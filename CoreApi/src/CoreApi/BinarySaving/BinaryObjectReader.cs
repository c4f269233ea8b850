namespace CoreApi.BinarySaving
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Reads a file written by BinaryObjectWriter, in the order it was written.
    /// </summary>
    public class BinaryObjectReader : BinaryReader
    {
        public BinaryObjectReader(string file)
            : base(File.OpenRead(file))
        {
        }

        public BinaryObjectReader(string path, string filename)
            : this(Path.Combine(path, filename))
        {
        }

        /// <summary>
        /// Reads the header WriteHeader wrote; throws InvalidDataException for any other file.
        /// </summary>
        public void ReadEngine()
        {
            if (ReadString() != BinaryObjectWriter.Header || ReadInt32() != BinaryObjectWriter.HeaderVersion)
            {
                throw new InvalidDataException("Not a design result file.");
            }
        }

        public float ReadFloat()
        {
            return ReadSingle();
        }

        /// <summary>
        /// Reads the value written under key; throws InvalidDataException when the file holds
        /// another key or version at this place.
        /// </summary>
        public T ReadInto<T>(string key, int version)
        {
            var filekey = ReadString();
            var fileversion = ReadInt32();
            if (filekey != key || fileversion != version)
            {
                throw new InvalidDataException("Expected " + key + " (" + version + "), found " + filekey + " (" + fileversion + ").");
            }
            return (T)ReadValue(this, typeof(T));
        }

        public T ReadIntoEnum<T>(string key, int version)
            where T : struct
        {
            return ReadInto<T>(key, version);
        }

        /// <summary>
        /// Reads the count, then each item; sample only gives the item type.
        /// </summary>
        public static T[] IReadtoList<T>(BinaryObjectReader reader, T sample)
        {
            var items = new T[reader.ReadInt32()];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = (T)ReadValue(reader, typeof(T));
            }
            return items;
        }

        internal static object ReadValue(BinaryReader reader, Type type)
        {
            if (type.IsEnum)
            {
                return Enum.ToObject(type, reader.ReadInt32());
            }
            if (type == typeof(int))
            {
                return reader.ReadInt32();
            }
            if (type == typeof(float))
            {
                return reader.ReadSingle();
            }
            if (type == typeof(double))
            {
                return reader.ReadDouble();
            }
            if (type == typeof(bool))
            {
                return reader.ReadBoolean();
            }
            var text = reader.ReadString();
            if (type == typeof(string) || text.Length == 0)
            {
                return type == typeof(string) ? text : null;
            }
            using (var stream = new StringReader(reader.ReadString()))
            {
                return new XmlSerializer(Type.GetType(text, true)).Deserialize(stream);
            }
        }
    }
}
