using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Structures.Connections
{
    // Members the connection families (trusses, column tops, ...) use on their base.
    public abstract partial class Connection
    {
        /// <summary>
        /// The connection's parts and connectors, which the subclasses fill as they create them.
        /// </summary>
        protected new ConnectionPartList Parts => new ConnectionPartList(this);

        /// <summary>
        /// The cuts the connection's parts take (column cuts, plate cuts), rebuilt with the parts.
        /// </summary>
        protected List<CutElement> PartsCuts { get; } = new List<CutElement>();

        /// <summary>
        /// True when the connection already holds its cuts, so they are not built again.
        /// </summary>
        protected bool DoesCutExist()
        {
            return Cuts != null && Cuts.Length > 0;
        }

        /// <summary>
        /// Empties the connection before its elements are set.
        /// </summary>
        protected void Initialize()
        {
            Parts.Clear();
            PartsCuts.Clear();
        }

        /// <summary>
        /// Builds the connection from the elements already set.
        /// </summary>
        protected void CreateConnection()
        {
            SetParts();
        }

        /// <summary>
        /// Builds the connection between the given frames.
        /// </summary>
        protected void CreateConnection(params StructureElements.Frames.Frame[] frames)
        {
            SetConnectionStructureElements(frames);
            SetParts();
        }

        /// <summary>
        /// The level (story) of the model the connection is at, and the model.
        /// </summary>
        public Grids.Level Level { get; set; }

        public Structure ParentModel => Structure;

        /// <summary>
        /// Objects the user edits together with the connection (its concrete element ...).
        /// </summary>
        public List<object> ConnectedEditObjects { get; } = new List<object>();

        /// <summary>
        /// A parameter of one frame, required once, holding the member given (none when null).
        /// </summary>
        protected ConnectionCreaterParameterElement GetConstructorParameter(StructureElements.Frames.Frame frame)
        {
            return new ConnectionCreaterParameterElement("Frame", "Frame of connection", "Frame", "Frame of connection", ConnectionCreaterParameterBase.Condition.RequiredOnce)
            {
                Type = ConnectionCreaterParameterElement.ConAttachedElementType.Frame,
                SelectedElements = frame == null ? new StructureElements.StructureElement[0] : new StructureElements.StructureElement[] { frame },
            };
        }

        /// <summary>
        /// The first element the user selected for the parameter (null when none).
        /// </summary>
        protected StructureElements.StructureElement GetParameter(ConnectionCreaterParameterBase parameter)
        {
            return (parameter as ConnectionCreaterParameterElement)?.SelectedElements.FirstOrDefault();
        }

        /// <summary>
        /// The frames the user selected for the named parameter.
        /// </summary>
        protected StructureElements.Frames.Frame[] GetFrames(string name, ConnectionCreaterParameterBase[] parameters)
        {
            return parameters.OfType<ConnectionCreaterParameterElement>().Where(x => x.Name == name)
                .SelectMany(x => x.SelectedElements.OfType<StructureElements.Frames.Frame>()).ToArray();
        }

        /// <summary>
        /// Builds the parts from the elements set.
        /// </summary>
        protected void SetGeometry()
        {
            SetParts();
        }

        /// <summary>
        /// The cut at the bottom of the connection's plates.
        /// </summary>
        public CutElement BottomCut { get; set; }

        /// <summary>
        /// The members (limbs) that meet at the connection, and the brace plates made for them,
        /// in the same order.
        /// </summary>
        public ConnectionLimb[] Limbs { get; set; } = new ConnectionLimb[0];

        public BraceGusset[] BracePlates { get; set; } = new BraceGusset[0];

        /// <summary>
        /// The connection's parts by kind, each keyed by its place in the connection.
        /// </summary>
        public Dictionary<int, ConnectionElement> BracePlateParts { get; } = new Dictionary<int, ConnectionElement>();
        public Dictionary<int, ConnectionElement> GussetParts { get; } = new Dictionary<int, ConnectionElement>();
        public Dictionary<int, ConnectionElement> BoltParts { get; } = new Dictionary<int, ConnectionElement>();
        public Dictionary<int, ConnectionElement> PlateParts { get; } = new Dictionary<int, ConnectionElement>();
        public Dictionary<int, ConnectionElement> PlatePartsTwoPart { get; } = new Dictionary<int, ConnectionElement>();

        /// <summary>
        /// Kind of column connection the connection is built as.
        /// </summary>
        public ZENTEZOColumnConnectionTypesEnum Connectiontype { get; set; }

        /// <summary>
        /// Where the connected section starts on the column.
        /// </summary>
        public ColumnSectionStart SectionStart { get; } = new ColumnSectionStart();

        /// <summary>
        /// Runs the connection: builds its parts from the values set.
        /// </summary>
        public ConnectionExecuter TeklaXs => new ConnectionExecuter(this);

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sets the field and tells the listeners the property changed.
        /// </summary>
        protected void SetProperty<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyname = null)
        {
            field = value;
            NotifyPropertyChange(propertyname);
        }

        /// <summary>
        /// Level of the connection's constraint (how strongly its parts follow the frames).
        /// </summary>
        public double ConstraintLevel { get; private set; }

        /// <summary>
        /// Sets the constraint at the given level.
        /// </summary>
        protected void SetConstraint(double level, ConctraintFeedBack feedback)
        {
            ConstraintLevel = level;
            if (feedback != null)
                feedback.Level = level;
        }

        protected void NotifyPropertyChange(string propertyname)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyname));
        }

        #region constraint constants (truss tops)

        protected TypeConnectionConstraintGroup grt;
        protected BasicConstants nds;
        protected BasicConstants brd;
        protected BasicConstants cJ1;
        protected BasicConstants cJ2;
        protected TrussPlateCuts tomPlateCuts = new TrussPlateCuts();
        protected TrussPlateCuts bottomCuts = new TrussPlateCuts();
        protected FeedBackDefaultCollection fe;
        protected TopToColumnCreater topToColumnCreater;

        /// <summary>
        /// Key of the connection's constraint type: the values of all its constraint groups.
        /// Connections with the same key are constrained alike.
        /// </summary>
        public string ConstraintTypeKey { get; private set; }

        protected void SetConstraintType()
        {
            ConstraintTypeKey = grt == null ? null : string.Join(";", grt.Groups.Select(g => string.Join(",", g)));
        }

        #endregion
    }

    /// <summary>
    /// The elements of a connection seen as one list: parts go to its parts, connectors to its
    /// connectors, cuts to its cuts.
    /// </summary>
    public class ConnectionPartList
    {
        private readonly DetailBase detail;

        public ConnectionPartList(DetailBase detail)
        {
            this.detail = detail;
        }

        public void Add(ConnectionElement element)
        {
            detail.AddConnectionElementsInner(element);
        }

        public void Clear()
        {
            detail.ClearAllConnectionElement();
        }

        /// <summary>
        /// The connection's element at the index: its parts first, then its cuts and connectors.
        /// </summary>
        public ConnectionElement this[int index] => detail.GetAllElements()[index];
    }

    /// <summary>
    /// A member that meets at a connection.
    /// </summary>
    public class ConnectionLimb
    {
        public StructureElements.Frames.Frame Frame { get; set; }

        /// <summary>
        /// True for the member the connection is based on.
        /// </summary>
        public bool IsBase { get; set; }

        public ConnectionCreaterParameterBase[] CreaterParameters { get; set; } = new ConnectionCreaterParameterBase[0];
    }

    /// <summary>
    /// Distances of a connected section from the column.
    /// </summary>
    public class ColumnSectionStart
    {
        public float DistanceToColumnFlangeRight { get; set; }

        public float DistanceToSectionFlangeBoltEnd { get; set; }
    }

    /// <summary>
    /// Builds a connection's parts on request.
    /// </summary>
    public class ConnectionExecuter
    {
        private readonly DetailBase detail;

        public ConnectionExecuter(DetailBase detail)
        {
            this.detail = detail;
        }

        public void Execute()
        {
            detail.SetParts();
        }
    }
}
