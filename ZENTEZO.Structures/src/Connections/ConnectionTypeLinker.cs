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

        /// <summary>
        /// A linker set up member by member (ConnectionType, Name, ...).
        /// </summary>
        public ConnectionTypeLinker() : this(null, new Type[0], null)
        {
        }

        public string Key { get; set; }

        public string Name { get => Definition; set => Definition = value; }

        /// <summary>
        /// The ends and joints of the elements the connection is made at.
        /// </summary>
        public ConnectionElementType ElementType { get; set; }

        public FaceType FaceType { get; set; }

        /// <summary>
        /// A linker of a connection kind at a point where the frames meet (the last is the main one).
        /// </summary>
        public ConnectionTypeLinker(global::ZENTEZO.Structures.Connections.ConnectionTypes types, ZENTEZO.Graphics.Vector3d point, StructureElements.Frames.Frame[] frames) : this(null, new Type[0], null)
        {
            Types = types;
            Point = point;
            Frames = frames;
        }

        public global::ZENTEZO.Structures.Connections.ConnectionTypes Types { get; set; }

        public ZENTEZO.Graphics.Vector3d Point { get; set; }

        public StructureElements.Frames.Frame[] Frames { get; set; }

        ConnectionProperties properties;

        /// <summary>
        /// The property set of the linker's kind, made anew when the kind changes.
        /// </summary>
        public ConnectionProperties Properties => properties != null && properties.Type == Types ? properties
            : properties = Types == global::ZENTEZO.Structures.Connections.ConnectionTypes.PipeTower ? new PipeTowerProperties() : new ConnectionProperties(Types);
    }

    /// <summary>
    /// The ends and joints of elements a connection is made at.
    /// </summary>
    [Flags]
    public enum ConnectionElementType
    {
        SonoktaBitme = 1,
        Mafsallı = 2,
        Sabit = 4,
        YanTabla = 8,
        Yanl = 16,
        SabitlemeNoktasi = 32,
    }

    /// <summary>
    /// How the connection's elements face each other.
    /// </summary>
    public enum FaceType
    {
        Train,
    }
}
