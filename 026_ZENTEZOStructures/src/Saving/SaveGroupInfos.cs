using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ZENTEZO.Structures.Saving
{
    /// <summary>
    /// The saved data of one object in the part savers' text: its type and the values of its
    /// fields that are numbers, texts or enums, chained to the data of the object saved before it
    /// (GetSwapDatas). A chain reads as the list of its records, the first saved first.
    /// </summary>
    public class SaveGroupInfos : IEnumerable<SaveGroupInfos>
    {
        const string recordmark = "\u00a4";

        public SaveGroupInfos Previous;

        public Type Type;

        public List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// The number of records in the chain (an empty search gives none).
        /// </summary>
        public int Length => (Previous?.Length ?? 0) + (Type != null ? 1 : 0);

        public SaveGroupInfos this[int index] => this.ElementAt(index);

        public IEnumerator<SaveGroupInfos> GetEnumerator()
        {
            var chain = new List<SaveGroupInfos>();
            for (var info = this; info != null; info = info.Previous)
                if (info.Type != null)
                    chain.Insert(0, info);
            return chain.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// The fields written: an object's own and its base classes', of a number, text or enum
        /// type, unless NonSerialized.
        /// </summary>
        static IEnumerable<FieldInfo> ValueFields(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized && (f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string) || f.FieldType == typeof(decimal)))
                        yield return f;
        }

        /// <summary>
        /// The records of the objects, one a line.
        /// </summary>
        public static string GetDatas(IEnumerable<object> objects) => string.Join(Environment.NewLine, objects.Select(o => Create(o, null)));

        public static SaveGroupInfos Create(object obje, SaveGroupInfos previous)
        {
            var info = new SaveGroupInfos { Previous = previous, Type = obje.GetType() };
            foreach (var f in ValueFields(info.Type))
            {
                var value = f.GetValue(obje);
                if (value != null)
                    info.Values.Add(new KeyValuePair<string, string>(f.Name, value is IFormattable n && !(value is Enum) ? n.ToString(value is float || value is double ? "R" : null, CultureInfo.InvariantCulture) : value.ToString()));
            }
            return info;
        }

        /// <summary>
        /// Gives the object the saved values of the fields it has under the same names.
        /// </summary>
        public void SetTo(object obje)
        {
            var fields = ValueFields(obje.GetType()).GroupBy(f => f.Name).ToDictionary(g => g.Key, g => g.First());
            foreach (var value in Values)
                if (fields.TryGetValue(value.Key, out var f))
                    f.SetValue(obje, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, value.Value) : Convert.ChangeType(value.Value, f.FieldType, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A new object of the record's type (through its parameterless constructor, public or
        /// not) with the saved values.
        /// </summary>
        public object CreateObject()
        {
            var obje = Activator.CreateInstance(Type, true);
            SetTo(obje);
            return obje;
        }

        /// <summary>
        /// One line: the record mark, the type, then name=value pairs, tab-separated (tabs, line
        /// ends and backslashes in values escaped).
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder(recordmark).Append(Type.FullName).Append(", ").Append(Type.Assembly.GetName().Name);
            foreach (var value in Values)
                sb.Append('\t').Append(value.Key).Append('=').Append(value.Value.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n"));
            return sb.ToString();
        }

        public static SaveGroupInfos Parse(string line, SaveGroupInfos previous)
        {
            if (!line.StartsWith(recordmark))
                return null;
            var parts = line.Substring(recordmark.Length).TrimEnd('\r').Split('\t');
            var info = new SaveGroupInfos { Previous = previous, Type = Type.GetType(parts[0]) };
            if (info.Type == null)
                return null;
            foreach (var part in parts.Skip(1))
            {
                var i = part.IndexOf('=');
                var value = new StringBuilder();
                for (int c = i + 1; c < part.Length; c++)
                    value.Append(part[c] != '\\' ? part[c] : part[++c] == 't' ? '\t' : part[c] == 'r' ? '\r' : part[c] == 'n' ? '\n' : part[c]);
                info.Values.Add(new KeyValuePair<string, string>(part.Substring(0, i), value.ToString()));
            }
            return info;
        }
    }

    /// <summary>
    /// The records of a chain written under a header and a group header, one a line.
    /// </summary>
    public class Group<T>
    {
        readonly string header;
        readonly string groupheader;
        readonly SaveGroupInfos infos;

        public Group(string header, string groupheader, SaveGroupInfos infos)
        {
            this.header = header;
            this.groupheader = groupheader;
            this.infos = infos;
        }

        public Group(string header, string groupheader, T[] items)
            : this(header, groupheader, items?.Aggregate((SaveGroupInfos)null, (chain, item) => SaveGroupInfos.Create(item, chain)))
        {
        }

        public override string ToString()
        {
            var sb = new StringBuilder().AppendLine(header).AppendLine(groupheader);
            foreach (var info in infos ?? new SaveGroupInfos())
                sb.AppendLine(info.ToString());
            return sb.ToString();
        }
    }

    public static class SaveGroupInfosExtensions
    {
        /// <summary>
        /// The object's data chained to the data saved before it.
        /// </summary>
        public static object GetSwapDatas(this object obje, object previous) => SaveGroupInfos.Create(obje, previous as SaveGroupInfos);

        /// <summary>
        /// The records of type T in the text, after the header where the text holds it, chained
        /// in their order; the last two arguments are not needed (records are told by their type).
        /// </summary>
        public static SaveGroupInfos SearchGroupInfo<T>(this string data, string header, object start, object end)
        {
            var lines = data.Split('\n');
            var first = header == null ? -1 : Array.FindIndex(lines, l => l.TrimEnd('\r') == header);
            var chain = new SaveGroupInfos();
            foreach (var line in lines.Skip(first + 1))
            {
                var info = SaveGroupInfos.Parse(line, chain);
                if (info != null && typeof(T).IsAssignableFrom(info.Type))
                    chain = info;
            }
            return chain;
        }

        /// <summary>
        /// The first object of type T in the text, with its saved values; none when the text holds
        /// no T.
        /// </summary>
        public static T SearchClassInfo<T>(this string data) => (T)data.SearchGroupInfo<T>(null, null, null).FirstOrDefault()?.CreateObject();
    }

    /// <summary>
    /// The headers the part savers write their groups under.
    /// </summary>
    public static class SavingInfos
    {
        public const string F_I_Block_F = "BLOCKS";
        public const string F_I_Block_W = F_I_Block_F;
        public const string F_I_UserMacro_F = "USERMACROS";
        public const string F_I_UserMacro_W = F_I_UserMacro_F;
        public const string F_I_Settings_W = "SETTINGS";
        public const string F_I_BattenSettings_W = "BATTENSETTINGS";
        public const string F_I_Materials_W = "MATERIALS";
        public const string F_I_WoodMaterial_F = "WOODMATERIALS";
        public const string F_I_SteelMaterial_F = "STEELMATERIALS";
        public const string F_I_ConcreteMaterial_F = "CONCRETEMATERIALS";
        public const string F_I_SelectingGroup_F = "SELECTIONGROUPS";
        public const string F_I_surface_F = "SURFACES";
        public const string G_I_surface_W = "SURFACE";
        public const string F_I_Shape_F = "SHAPES";
        public const string G_I_Shape_W = "SHAPE";
        public const string F_I_predefineshape_W = "PREDEFINESHAPES";
        public const string F_I_edge_W = "EDGES";
        public const string G_I_Body = "BODY";
        public const string G_I_Disc = "DISC";
    }
}
