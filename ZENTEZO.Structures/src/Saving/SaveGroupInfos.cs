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
    /// fields that are numbers, texts or enums, or arrays of numbers or enums ("1,2,3") (those of
    /// its struct fields and of the plain objects and splits it holds alone under "field.name"), and, as
    /// "@index", the fields that hold objects saved in the same chain (lists of them as
    /// "@i,@j"; "#index" for an object of a list given beside the chain, such as the model's
    /// elements), chained to the data of the object saved before it (GetSwapDatas). A chain reads
    /// as the list of its records, the first saved first.
    /// </summary>
    public class SaveGroupInfos : IEnumerable<SaveGroupInfos>
    {
        const string recordmark = "\u00a4";

        public SaveGroupInfos Previous;

        public Type Type;

        /// <summary>
        /// The object the record was made of (not written).
        /// </summary>
        public object Object;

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

        static bool IsValue(Type type) => type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal);

        static bool IsValueArray(Type type) => type.IsArray && IsValue(type.GetElementType()) && type.GetElementType() != typeof(string);

        static bool IsStruct(Type type) => type.IsValueType && !IsValue(type) && Nullable.GetUnderlyingType(type) == null;

        /// <summary>
        /// The fields written: an object's own and its base classes', unless NonSerialized.
        /// </summary>
        static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized)
                        yield return f;
        }

        /// <summary>
        /// The records of the objects, one a line.
        /// </summary>
        public static string GetDatas(IEnumerable<object> objects) => string.Join(Environment.NewLine, Chain(objects, null));

        /// <summary>
        /// The objects' records chained after the previous ones; an object may name any other
        /// object of the chain, saved before or after it, and any of the outside list.
        /// </summary>
        public static SaveGroupInfos Chain(IEnumerable<object> objects, SaveGroupInfos previous, IList<object> outside = null)
        {
            var all = (previous ?? new SaveGroupInfos()).Select(r => r.Object).Concat(objects).ToList();
            return all.Skip(previous?.Length ?? 0).Aggregate(previous, (chain, o) => Create(o, chain, all, outside));
        }

        public static SaveGroupInfos Create(object obje, SaveGroupInfos previous) => Create(obje, previous, null, null);

        static SaveGroupInfos Create(object obje, SaveGroupInfos previous, IList<object> all, IList<object> outside)
        {
            var info = new SaveGroupInfos { Previous = previous, Type = obje.GetType(), Object = obje };
            all = all ?? (previous ?? new SaveGroupInfos()).Select(r => r.Object).ToList();
            foreach (var f in Fields(info.Type))
                info.Add(f.Name, f.FieldType, f.GetValue(obje), all, outside ?? new object[0]);
            return info;
        }

        void Add(string name, Type type, object value, IList<object> all, IList<object> outside)
        {
            int Index(IList<object> list, object o)
            {
                for (int k = 0; k < list.Count; k++)
                    if (ReferenceEquals(list[k], o))
                        return k;
                return -1;
            }
            string Reference(object o) => Index(all, o) is int i && i >= 0 ? "@" + i : Index(outside, o) is int j && j >= 0 ? "#" + j : null;
            string Text(object v) => v is IFormattable n && !(v is Enum) ? n.ToString(v is float || v is double ? "R" : null, CultureInfo.InvariantCulture) : v.ToString();
            if (value == null)
                return;
            if (IsValue(type))
                Values.Add(new KeyValuePair<string, string>(name, Text(value)));
            else if (IsValueArray(type))
                Values.Add(new KeyValuePair<string, string>(name, string.Join(",", ((Array)value).Cast<object>().Select(Text))));
            else if (IsStruct(type))
                foreach (var f in Fields(type))
                    Add(name + "." + f.Name, f.FieldType, f.GetValue(value), all, outside);
            else if (Reference(value) is string reference)
                Values.Add(new KeyValuePair<string, string>(name, reference));
            else if ((value.GetType().BaseType == typeof(object) || value is FrameArray.SplitInfo) && !(value is IEnumerable) && name.Count(c => c == '.') < 3)
                foreach (var f in Fields(value.GetType()))
                    Add(name + "." + f.Name, f.FieldType, f.GetValue(value), all, outside);
            else if (value is IList list && list.Count > 0 && list.Cast<object>().All(o => Reference(o) != null))
                Values.Add(new KeyValuePair<string, string>(name, string.Join(",", list.Cast<object>().Select(Reference))));
        }

        /// <summary>
        /// Gives the object the saved values of the fields it has under the same names; the
        /// objects named "@index" are taken from the given list, those named "#index" from the
        /// outside list.
        /// </summary>
        public void SetTo(object obje, IList<object> objects = null, IList<object> outside = null)
        {
            foreach (var value in Values)
                Set(obje, value.Key.Split('.'), 0, value.Value, objects, outside);
        }

        static object Parse(string text, Type type) => type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);

        static object Set(object obje, string[] path, int depth, string text, IList<object> objects, IList<object> outside)
        {
            var f = Fields(obje.GetType()).FirstOrDefault(x => x.Name == path[depth]);
            if (f == null)
                return obje;
            if (depth < path.Length - 1)
            {
                if (f.GetValue(obje) is object inner)
                    f.SetValue(obje, Set(inner, path, depth + 1, text, objects, outside));
            }
            else if (IsValue(f.FieldType))
                f.SetValue(obje, Parse(text, f.FieldType));
            else if (IsValueArray(f.FieldType))
            {
                var texts = text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                var array = Array.CreateInstance(f.FieldType.GetElementType(), texts.Length);
                for (int i = 0; i < texts.Length; i++)
                    array.SetValue(Parse(texts[i], f.FieldType.GetElementType()), i);
                f.SetValue(obje, array);
            }
            else if (objects != null)
            {
                var named = text.Split(',').Select(r => (List: r[0] == '@' ? objects : outside, Index: int.Parse(r.Substring(1))))
                    .Select(r => r.Index < r.List.Count ? r.List[r.Index] : null).ToArray();
                if (named.Contains(null))
                    return obje;
                var element = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.IsGenericType ? f.FieldType.GetGenericArguments()[0] : null;
                if (f.FieldType.IsInstanceOfType(named[0]) && named.Length == 1)
                    f.SetValue(obje, named[0]);
                else if (f.FieldType.IsArray)
                {
                    var array = Array.CreateInstance(element, named.Length);
                    Array.Copy(named, array, named.Length);
                    f.SetValue(obje, array);
                }
                else if (element != null && typeof(IList).IsAssignableFrom(f.FieldType))
                {
                    var list = (IList)Activator.CreateInstance(f.FieldType);
                    foreach (var o in named)
                        list.Add(o);
                    f.SetValue(obje, list);
                }
            }
            return obje;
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
        /// The objects of the chain's records, with the objects they name (of the chain or of the
        /// outside list).
        /// </summary>
        public object[] CreateObjects(IList<object> outside = null)
        {
            var records = this.ToArray();
            var objects = records.Select(r => Activator.CreateInstance(r.Type, true)).ToArray();
            for (int i = 0; i < records.Length; i++)
                records[i].SetTo(objects[i], objects, outside ?? new object[0]);
            return objects;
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
        public const string F_I_Elements_F = "ELEMENTS";
        public const string F_I_Element_F1 = "ELEMENT";
        public const string F_I_DetailNaming_W = "DETAILNAMINGS";
        public const string F_I_Assemblies_F = "ASSEMBLIES";
    }
}
