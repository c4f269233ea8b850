/*
 * Static events tell any listener when elements, groups or connections are added to or deleted
 * from a structure. Each raise method fires its matching event with the structure as sender and
 * the changed items in one args object, which holds the array it was given. The file also declares
 * a query filter enum and the element id number.
 */
using System;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Announces elements, groups and connections added to or deleted from a structure, so views
    /// and editors can follow the model.
    /// </summary>
    public static class StructureEvents
    {
        /// <summary>
        /// One args object carries a whole batch, so a handler hears about several elements added
        /// or deleted together in a single call.
        /// </summary>
        public class StructureElementEventArgs : EventArgs
        {
            public StructureElementEventArgs(StructureElement[] elements)
            {
                Elements = elements;
            }

            public StructureElement[] Elements { get; }
        }

        public class StructureGroupEventArgs : EventArgs
        {
            public StructureGroupEventArgs(StructureGroup[] groups)
            {
                Groups = groups;
            }

            public StructureGroup[] Groups { get; }
        }

        public class ConnectionEventArgs : EventArgs
        {
            public ConnectionEventArgs(DetailBase[] connections)
            {
                Connections = connections;
            }

            public DetailBase[] Connections { get; }
        }

        /// <summary>
        /// These events are static, so a handler stays attached, and the object it belongs to stays
        /// reachable, until it unsubscribes.
        /// </summary>
        public static event EventHandler<StructureElementEventArgs> StructureElementAdded;
        public static event EventHandler<StructureElementEventArgs> StructureElementDeleted;
        public static event EventHandler<StructureGroupEventArgs> StructureGroupAdded;
        public static event EventHandler<StructureGroupEventArgs> StructureGroupDeleted;
        public static event EventHandler<ConnectionEventArgs> ConnectionAdded;
        public static event EventHandler<ConnectionEventArgs> ConnectionDeleted;

        /// <summary>
        /// With no handler attached, the null-conditional invoke does nothing; otherwise the given
        /// structure is the sender every handler receives.
        /// </summary>
        public static void StructureElement_Added(Structure structure, StructureElementEventArgs e) => StructureElementAdded?.Invoke(structure, e);

        public static void StructureElement_Deleted(Structure structure, StructureElementEventArgs e) => StructureElementDeleted?.Invoke(structure, e);

        public static void StructureGroup_Added(Structure structure, StructureGroupEventArgs e) => StructureGroupAdded?.Invoke(structure, e);

        public static void StructureGroup_Deleted(Structure structure, StructureGroupEventArgs e) => StructureGroupDeleted?.Invoke(structure, e);

        public static void Connection_Added(Structure structure, ConnectionEventArgs e) => ConnectionAdded?.Invoke(structure, e);

        public static void Connection_Deleted(Structure structure, ConnectionEventArgs e) => ConnectionDeleted?.Invoke(structure, e);
    }

    /// <summary>
    /// Which elements a query on the structure returns.
    /// </summary>
    public enum StElementType
    {
        /// <summary>
        /// All is the only member, so it is also the default value (zero) of any StElementType
        /// field.
        /// </summary>
        All,
    }

    public abstract partial class StructureBaseElement
    {
        /// <summary>
        /// Number given to the element by the structure (AssingId); -1 when cleared.
        /// </summary>
        public int IdNum { get; set; }
    }
}
