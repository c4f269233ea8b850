namespace CoreApi.BinarySaving
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Writes a result file. Values are kept in memory and go to the file when it is closed
    /// (CloseFile) or when its header is written (WriteHeader, which puts the header before them).
    /// A value written with a key is stored as key, version and value, so the reader can check
    /// that it reads the same field at the same place.
    /// </summary>
    public class BinaryObjectWriter : BinaryWriter
    {
        internal const string Header = "CoreApi.BinarySaving";
        internal const int HeaderVersion = 1;

        private readonly string file;

        public BinaryObjectWriter(string file)
            : base(new MemoryStream())
        {
            this.file = file;
        }

        public BinaryObjectWriter(string path, string filename)
            : this(Path.Combine(path, filename))
        {
        }

        public void Write<T>(string key, T value, int version)
        {
            Write(key);
            Write(version);
            WriteValue(this, typeof(T), value);
        }

        /// <summary>
        /// Writes the file: the header, then the values written so far.
        /// </summary>
        public void WriteHeader()
        {
            using (var stream = File.Create(file))
            using (var header = new BinaryWriter(stream))
            {
                header.Write(Header);
                header.Write(HeaderVersion);
                header.Flush();
                Flush();
                ((MemoryStream)OutStream).WriteTo(stream);
            }
        }

        /// <summary>
        /// Writes the file: the values written so far, without a header.
        /// </summary>
        public void CloseFile()
        {
            Flush();
            File.WriteAllBytes(file, ((MemoryStream)OutStream).ToArray());
        }

        /// <summary>
        /// Objects are written into the file itself (see WriteValue), so once the file is closed
        /// there is nothing left to embed.
        /// </summary>
        public void EmbedBinaryObjectsToAssembly()
        {
        }

        /// <summary>
        /// Writes the count, then each item.
        /// </summary>
        public static void IWritetolList<T>(BinaryObjectWriter writer, IEnumerable<T> list)
        {
            var items = list.ToArray();
            writer.Write(items.Length);
            foreach (var item in items)
            {
                WriteValue(writer, typeof(T), item);
            }
        }

        /// <summary>
        /// Numbers, booleans and strings as themselves, enums as their int, any other object as
        /// its type name and XML text (null as an empty type name).
        /// </summary>
        internal static void WriteValue(BinaryWriter writer, Type type, object value)
        {
            if (type.IsEnum)
            {
                writer.Write(Convert.ToInt32(value));
            }
            else if (type == typeof(int))
            {
                writer.Write((int)value);
            }
            else if (type == typeof(float))
            {
                writer.Write((float)value);
            }
            else if (type == typeof(double))
            {
                writer.Write((double)value);
            }
            else if (type == typeof(bool))
            {
                writer.Write((bool)value);
            }
            else if (type == typeof(string))
            {
                writer.Write((string)value ?? "");
            }
            else if (value == null)
            {
                writer.Write("");
            }
            else
            {
                using (var text = new StringWriter())
                {
                    new XmlSerializer(value.GetType()).Serialize(text, value);
                    writer.Write(value.GetType().AssemblyQualifiedName);
                    writer.Write(text.ToString());
                }
            }
        }
    }
}
