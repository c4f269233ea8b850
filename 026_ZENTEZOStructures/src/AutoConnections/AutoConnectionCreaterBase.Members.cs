using System.Linq;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.AutoConnections
{
    public static class AutoConnectionExtensions
    {
        /// <summary>
        /// The items that are set (nulls dropped), in order.
        /// </summary>
        public static T[] RemoveNull<T>(this T[] items) where T : class
        {
            return items.Where(item => item != null).ToArray();
        }
    }

    public partial class PurlinGirtConnectionCreater
    {
        /// <summary>
        /// The connection types of the creater that are set.
        /// </summary>
        ConnectionTypeLinker[] GetNotNullArray()
        {
            return new[] { ctg, cth, cti, ctj }.RemoveNull();
        }
    }
}
