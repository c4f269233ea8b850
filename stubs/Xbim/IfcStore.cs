// Small stand-in for the Xbim IFC toolkit, written for this program: an IFC model held in memory
// (IfcStore with its Instances), written as an IFC file in STEP physical file text (ISO 10303-21)
// and read back from such a file. Only the members that ZENTEZO.Structures's IFC export and import call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Xbim.Common;

namespace Xbim.Common
{
    /// <summary>
    /// Only Ifc2X3 is defined here, while Xbim's enumeration also has Ifc4.
    /// </summary>
    public enum XbimSchemaVersion { Ifc2X3 }

    /// <summary>
    /// An entity of the model: its label in the file (#n) and its attribute values in the order
    /// of the schema, which is the order they are written in.
    /// </summary>
    public abstract class PersistEntity
    {
        internal static readonly object Derived = new object();
        internal readonly object[] Values;

        protected PersistEntity(int attributecount)
        {
            Values = new object[attributecount];
        }

        public int EntityLabel { get; internal set; }

        protected T Get<T>(int index) => Cast<T>(Values[index]);

        protected void Set(int index, object value) => Values[index] = value;

        /// <summary>A list attribute; one read from a file is made a list of T on first use.</summary>
        protected List<T> GetList<T>(int index)
        {
            if (!(Values[index] is List<T> list))
                Values[index] = list = ((IEnumerable)Values[index] ?? new object[0]).Cast<object>().Select(Cast<T>).ToList();
            return list;
        }

        static T Cast<T>(object value)
        {
            if (value == null) return default;
            if (value is T t) return t;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(type.IsEnum ? Enum.Parse(type, (string)value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>The entities of a model, numbered in the order they are made.</summary>
    public class EntityCollection : IEnumerable<PersistEntity>
    {
        internal readonly List<PersistEntity> items = new List<PersistEntity>();

        /// <summary>
        /// No transaction is needed here, unlike Xbim, which throws when an entity is created
        /// outside an open transaction.
        /// </summary>
        public T New<T>(Action<T> init = null) where T : PersistEntity, new()
        {
            var entity = new T { EntityLabel = items.Count + 1 };
            items.Add(entity);
            init?.Invoke(entity);
            return entity;
        }

        public IEnumerable<T> OfType<T>() => items.OfType<T>();

        public int Count => items.Count;

        public IEnumerator<PersistEntity> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}

namespace Xbim.Ifc
{
    public class IfcStore
    {
        public EntityCollection Instances { get; } = new EntityCollection();

        public XbimSchemaVersion SchemaVersion { get; private set; }

        public static IfcStore Create(XbimSchemaVersion schema) => new IfcStore { SchemaVersion = schema };

        /// <summary>Writes the model as an IFC STEP file: header, then one line per entity.</summary>
        public void SaveAs(string filename)
        {
            // This always writes STEP text, whatever the file extension. Xbim picks the format
            // (STEP, ifcXML, zipped) from the extension.
            using (var writer = new StreamWriter(filename, false, new UTF8Encoding(false)))
            {
                writer.WriteLine("ISO-10303-21;");
                writer.WriteLine("HEADER;");
                writer.WriteLine("FILE_DESCRIPTION(('ViewDefinition [CoordinationView]'),'2;1');");
                writer.WriteLine($"FILE_NAME({Format(Path.GetFileName(filename))},{Format(DateTime.Now.ToString("s", CultureInfo.InvariantCulture))},(''),(''),'','','');");
                writer.WriteLine("FILE_SCHEMA(('IFC2X3'));");
                writer.WriteLine("ENDSEC;");
                writer.WriteLine("DATA;");
                foreach (var entity in Instances)
                    writer.WriteLine($"#{entity.EntityLabel}={entity.GetType().Name.ToUpperInvariant()}({string.Join(",", entity.Values.Select(Format))});");
                writer.WriteLine("ENDSEC;");
                writer.WriteLine("END-ISO-10303-21;");
            }
        }

        static string Format(object value)
        {
            switch (value)
            {
                case null: return "$";
                case PersistEntity e: return "#" + e.EntityLabel;
                case string s: return "'" + s.Replace("'", "''") + "'";
                case bool b: return b ? ".T." : ".F.";
                case Enum en: return "." + en.ToString().ToUpperInvariant() + ".";
                case int i: return i.ToString(CultureInfo.InvariantCulture);
                case double _:
                case float _:
                    var r = Convert.ToDouble(value).ToString("R", CultureInfo.InvariantCulture);
                    if (r.Contains(".")) return r;
                    var exp = r.IndexOf('E');
                    return exp < 0 ? r + "." : r.Insert(exp, ".");
                case IEnumerable list: return "(" + string.Join(",", list.Cast<object>().Select(Format)) + ")";
            }
            return value == PersistEntity.Derived ? "*" : throw new NotSupportedException(value.GetType().Name);
        }

        /// <summary>Reads an IFC STEP file: every entity of a known type with its attributes.</summary>
        public static IfcStore Open(string filename)
        {
            var text = File.ReadAllText(filename);
            var model = new IfcStore();
            // Only IFC2X3 STEP text is read, while Xbim also opens IFC4, ifcXML and zipped files.
            // Entities whose type has no class here are dropped, so references to them resolve to
            // null.
            if (!text.StartsWith("ISO-10303-21;") || !text.Contains("'IFC2X3'"))
                throw new InvalidDataException(filename + " is not an IFC2X3 STEP file.");
            var types = typeof(IfcStore).Assembly.GetTypes().Where(t => typeof(PersistEntity).IsAssignableFrom(t) && !t.IsAbstract).ToDictionary(t => t.Name.ToUpperInvariant());
            var bylabel = new Dictionary<int, PersistEntity>();
            var reader = new StepReader(text, text.IndexOf("DATA;", StringComparison.Ordinal) + 5);
            while (reader.Next() == '#')
            {
                var label = (int)reader.ReadNumber();
                reader.Expect('=');
                var name = reader.ReadName();
                var values = (List<object>)reader.ReadValue();
                reader.Expect(';');
                if (!types.TryGetValue(name, out var type)) continue;
                var entity = (PersistEntity)Activator.CreateInstance(type);
                entity.EntityLabel = label;
                for (int i = 0; i < entity.Values.Length && i < values.Count; i++)
                    entity.Values[i] = values[i];
                bylabel[label] = entity;
                model.Instances.items.Add(entity);
            }
            foreach (var entity in model.Instances)
                for (int i = 0; i < entity.Values.Length; i++)
                    entity.Values[i] = Resolve(entity.Values[i], bylabel);
            model.SchemaVersion = XbimSchemaVersion.Ifc2X3;
            return model;
        }

        static object Resolve(object value, Dictionary<int, PersistEntity> bylabel)
        {
            if (value is StepReader.Reference r) return bylabel.TryGetValue(r.Label, out var e) ? e : null;
            if (value is List<object> list) return list.Select(v => Resolve(v, bylabel)).ToList();
            return value;
        }

        /// <summary>Reads the tokens of a STEP data section.</summary>
        class StepReader
        {
            internal class Reference { internal int Label; }

            readonly string text;
            int pos;

            internal StepReader(string text, int start)
            {
                this.text = text;
                pos = start;
            }

            internal char Next()
            {
                while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
                return pos < text.Length ? text[pos] : '\0';
            }

            internal void Expect(char c)
            {
                if (Next() != c) throw new InvalidDataException($"'{c}' expected at {pos} of the IFC file.");
                pos++;
            }

            internal string ReadName()
            {
                int start = pos;
                while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_')) pos++;
                return text.Substring(start, pos - start);
            }

            internal double ReadNumber()
            {
                if (text[pos] == '#') pos++;
                int start = pos;
                while (pos < text.Length && "+-.0123456789Ee".IndexOf(text[pos]) >= 0) pos++;
                return double.Parse(text.Substring(start, pos - start), NumberStyles.Float, CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// A value: $ or * (none), #n (a reference), 'text', .ENUM. (.T. and .F. are
            /// booleans), a list in brackets, a typed value such as IFCLABEL('x'), or a number.
            /// </summary>
            internal object ReadValue()
            {
                var c = Next();
                switch (c)
                {
                    case '$':
                    case '*':
                        pos++;
                        return null;
                    case '#':
                        return new Reference { Label = (int)ReadNumber() };
                    case '\'':
                        var sb = new StringBuilder();
                        for (pos++; ; pos++)
                        {
                            if (text[pos] == '\'' && (pos + 1 >= text.Length || text[pos + 1] != '\'')) break;
                            if (text[pos] == '\'') pos++;
                            sb.Append(text[pos]);
                        }
                        pos++;
                        return sb.ToString();
                    case '.':
                        var end = text.IndexOf('.', pos + 1);
                        var word = text.Substring(pos + 1, end - pos - 1);
                        pos = end + 1;
                        return word == "T" ? true : word == "F" ? false : (object)word;
                    case '(':
                        pos++;
                        var list = new List<object>();
                        if (Next() == ')') { pos++; return list; }
                        do list.Add(ReadValue()); while (Next() == ',' && pos++ >= 0);
                        Expect(')');
                        return list;
                }
                if (char.IsLetter(c))
                {
                    ReadName();
                    Expect('(');
                    var inner = ReadValue();
                    Expect(')');
                    return inner;
                }
                return ReadNumber();
            }
        }
    }
}
