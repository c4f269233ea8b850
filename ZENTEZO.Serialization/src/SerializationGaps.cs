// Written to fill gaps: types and extension methods that Saver, Serializer, the surrogate
// selector and FieldInfoData call and no file defined (written from those calls).
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace ZENTEZO.Serialization
{
    /// <summary>
    /// A struct that is saved as its ToString() text and read back with FromString.
    /// </summary>
    public interface ISavableStructold
    {
        void FromString(string str);
    }

    /// <summary>
    /// The SavableType name stored beside an object's data.
    /// </summary>
    [Serializable]
    public class ObjectModifierInfoData
    {
        public string type;
    }

    /// <summary>
    /// Writes a Savable's serializable fields member by member and fills them back.
    /// </summary>
    public class SavaableSurrogate : ISerializationSurrogate
    {
        public static readonly SavaableSurrogate Instance = new SavaableSurrogate();

        static string Name(MemberInfo member) => member.DeclaringType.FullName + "." + member.Name;

        public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            var members = FormatterServices.GetSerializableMembers(obj.GetType());
            var values = FormatterServices.GetObjectData(obj, members);
            for (int i = 0; i < members.Length; i++)
                info.AddValue(Name(members[i]), values[i]);
        }
        public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            var members = FormatterServices.GetSerializableMembers(obj.GetType());
            var values = new object[members.Length];
            for (int i = 0; i < members.Length; i++)
                values[i] = info.GetValue(Name(members[i]), ((FieldInfo)members[i]).FieldType);
            return FormatterServices.PopulateObjectMembers(obj, members, values);
        }
    }

    public static class SerializationExtensions
    {
        public static byte[] GetBytes(this string str) => Encoding.UTF8.GetBytes(str);

        public static string GetString(this byte[] bytes) => Encoding.UTF8.GetString(bytes);

        public static byte[] ObjectToBytes(this object obje)
        {
            using (var memory = new MemoryStream())
            {
                new BinaryFormatter().Serialize(memory, obje);
                return memory.ToArray();
            }
        }
        public static T BytesToObject<T>(this byte[] bytes)
        {
            using (var memory = new MemoryStream(bytes))
            {
                return (T)new BinaryFormatter().Deserialize(memory);
            }
        }

        /// <summary>
        /// The field's getter as a delegate.
        /// </summary>
        public static Func<object, object> ConvertToOwnFormat(this FieldInfo fieldinfo) => obje => fieldinfo.GetValue(obje);

        /// <summary>
        /// The field's setter as a delegate.
        /// </summary>
        public static Action<object, object> ConvertToOwnFormat2(this FieldInfo fieldinfo) => (obje, value) => fieldinfo.SetValue(obje, value);
    }
}
