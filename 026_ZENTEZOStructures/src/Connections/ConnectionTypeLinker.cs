using System;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Links a joint kind to a default detail type and the detail types that can be used in its
    /// place.
    /// </summary>
    public class ConnectionTypeLinker
    {
        private string definition;
        public Type contype;
        private Type[] types;
        /// <summary>
        /// C# referans nedeniyledir parametrsiz constructor kullanılamaz
        /// </summary>
        /// <param name="defaultconnection"></param>
        /// <param name="avaibleconnection"></param>
        public ConnectionTypeLinker(Type defaultconnection, Type[] avaibleconnection, string definition)
        {
            // May be null when the two-argument constructor is used; Connection then returns null.
            contype = defaultconnection;
            // The array is stored as given, not copied, so later changes by the caller show
            // through here.
            types = avaibleconnection;
            this.definition = definition;
        }
        /// <summary>
        /// Used when there is no default type; contype stays null.
        /// </summary>
        public ConnectionTypeLinker(Type[] avaibleconnection, string definition)
            : this(null, avaibleconnection, definition)
        {
        }
        public string Definition
        {
            get { return definition; }
            set { definition = value; }
        }
        /// <summary>
        /// Each read creates a new instance, so two reads never return the same object.
        /// </summary>
        public DetailBase Connection
        {
            get
            {
                if (contype == null)
                    return null;
                // contype needs a public parameterless constructor and must derive from
                // DetailBase, or the cast or the activation throws.
                DetailBase basety = (DetailBase)Activator.CreateInstance(contype);
                return basety;
            }
        }
        public bool IsEmtyConnection
        {
            get
            {
                return contype == null || typeof(EmptyConnection).IsAssignableFrom(contype);
            }
        }
        public DetailBase CreateNewNullConnection()
        {
            // Uses only the first available type; an empty or null array throws here.
            return this.types[0].CreateNewInstance<DetailBase>();
        }
        public Type ConnectionType
        {
            get { return contype; }
            set { contype = value; }
        }

        public Type[] ConnectionTypes
        {
            get { return types; }
            set { types = value; }
        }
        /// <summary>
        /// Custom library load etme işleminde eski değişkene atamalımız gerek
        /// geçici workaround çözüm
        /// </summary>
        /// <param name="newparentobject"></param>
        /// <returns></returns>
        public ConnectionTypeLinker CreateCopy(object newparentobject)
        {
            return new ConnectionTypeLinker(contype, types, definition);
        }
    }
}
