using ZENTEZO.Graphics.Drawing.Entities;
using Drawing.Entities;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.FemModels;
using System.Collections.Concurrent;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

using ZENTEZO.Structures.UndoRedo;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.Details;
using System.Runtime.ExceptionServices;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Saving;
 
using System.Data.Common;
using System.IO.Compression;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Bütün bağlantıların türetildiği temel sınıftır. Tüm bağlantılar method specification de verilen methodların her ikisi de implemente edilerek oluşturulmuştur.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class DetailBase : StructureBaseElement, ISelectable, IMoveObject, IDrawableObject
    {
        /// <summary>
        /// Backing field for CompoundParentElement; the property accessors in this class neither
        /// read nor write it, so assigning the property leaves this field unchanged.
        /// </summary>
        private StructureElement compoundparentelement;

        internal bool isfemmodelused = false;

        /// <summary>
        /// Public and writable from outside. Nothing in this class reads or sets it beyond its
        /// initial value of zero.
        /// </summary>
        public int StructureAddedOrder = 0;
        bool usefeaanalysis;

        AutoYesNo usecapacityload;

        /// <summary>
        /// Detayın birebir aynısını varsa.
        /// </summary>

        public DetailBase SameDetail;
        /// <summary>
        /// Detayın aynısı olan detay sayısını tutar.
        /// </summary>

        public int samecount = 0;

        bool isnananalysisconnectionuser;

        public ZENTEZO.Structures.DesingCodes.DesignResultContainer DesignResult;
        /// <summary>
        /// The attribute applies to fields and marks this reference as excluded from field
        /// serialization, so a copy link held here is not carried into a serialized image.
        /// </summary>
        [NonSerialized]
        internal DetailBase copy = null;
        /// <summary>
        /// Keyed by Frame, so each frame maps to a single array of release information; adding the
        /// same frame twice through Dictionary.Add throws.
        /// </summary>
        public Dictionary<Frame, RelaseInfo[]> ReleaseInfoForExternal;

        public FrameEndRelease UserEndRelease;

        /// <summary>
        /// Created empty at construction, so the list itself is never null unless reassigned;
        /// AddDependedOnConnectionElements and GetDependedConnectionElements are its named
        /// accessors.
        /// </summary>
        internal List<ConnectionElement> dependedonconnectionelements = new List<ConnectionElement>();

        /// <summary>
        /// Shows if the connection is selected.
        /// </summary>
        [NonSerialized]
        bool selected;

        /// <summary>
        /// Starts false; the IsManuelSelected property does not read this field, so its getter
        /// reports true regardless of this value.
        /// </summary>
        bool ismanuelselected = false;

        public bool iscycyledetail;
        public bool IsSingleSelectDisable = false;
        /// <summary>
        /// The connection's parts, cuts and connectors; Parts, Cuts and Connectors read them.
        /// </summary>
        protected List<Part> parts = new List<Part>();
        List<Cut> cuts = new List<Cut>();
        List<Connector> connector = new List<Connector>();
        /// <summary>
        /// Starts at ConnectionCreateMode.none.
        /// </summary>
        internal ConnectionCreateMode looded = ConnectionCreateMode.none;
        /// <summary>
        /// Gets the connection elements sorted according to their update order.
        /// </summary>
        public ConnectionElement[] sortedelements;

        /// <summary>
        /// Executes asynchronous codes. If True connection property changed code does not excute until process taking place.
        /// </summary>
        [NonSerialized]
        internal bool InUpdate;

        /// <summary>
        /// Protected, so derived detail types can keep the element set that was in place before a
        /// change.
        /// </summary>
        protected ConnectionElement[] oldelements;

        /// <summary>
        /// Bolt veya weld propertylerinin değişimi sırasında kesişen kayıt işlemini yavaşlattığı tespit edildi. Bu nedenle bolt ve weld değişiminde bu değer false yapılarak kayıt kapatılıyor.
        /// </summary>
        internal static bool IsUpdateWeld=true;

        /// <summary>
        /// Legacy kodlarda bağlantıların sürekli recreate edilmesi sırasında hız kaybına yol aldığı tespit edildi. Düzenlemeler yapılana kadar bu değer false yapılarak bağlantıların baştan oluşturlumamaısı sağlanabilir.
        /// </summary>
        internal static bool IsCreateConnection = true;





        /// <summary>
        /// Bağlantıyı oluşturan nesnelerin kaydediği dependency.
        /// </summary>

        protected internal List<StructureElement> conection_structure_element;

        /// <summary>
        /// Static, so setting it affects every detail in the process, not just one instance.
        /// </summary>
        public static bool controlnonstructureelements = true;

        /// <summary>
        /// Starts false for every new instance.
        /// </summary>
        public bool IsReadedNewSystem=false;
        /// <summary>
        /// Gets or sets the compound parent element. The value is null if there is no compound parent element.
        /// </summary>
        public StructureElement CompoundParentElement
        {
            // NoInlining keeps each accessor as its own call frame, which also keeps it visible in
            // stack traces and to tools that patch methods at run time.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always null, which by the summary means "no compound parent"; callers must
                // handle null.
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The assigned value is discarded, so a later read still yields null.
                return;
            }
        }

        /// <summary>
        /// FEA analizinde kullanılsın mı bilgisi set edilir
        /// </summary>

        public bool UseFeaAnalysis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always true, so every detail reports that it is used in FEA; a set through the
                // property has no effect on this result.
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                return;
            }
        }

        public AutoYesNo UseCapacityLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the default AutoYesNo value, the enum member whose underlying value is
                // zero, whatever was assigned.
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                return;
            }
        }

        /// <summary>
        /// Virtual so a derived detail can hide itself from the menu; the base version shows every
        /// detail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsVisibleForMenü()
        {

            return true;
        }

        public bool IsNanAnalysisConnectionUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always true; the setter below does not change what is returned.
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                return;
            }
        }

        public bool IsNanAnalysisConnection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read-only and always true in this class.
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsContainNonAnalysisElement()
        {
            // Reports true without inspecting any element, so callers branching on it always take
            // the "contains" path.
            return true;
        }

        public bool IsUserConnection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read-only and always true.
                return true;
            }
        }

        /// <summary>
        /// Gets the cycle parts of the connection.
        /// </summary>
        /// <typeparam name="T">Type of the parts</typeparam>
        /// <param name="count">Count of the cycling parts</param>
        /// <returns>Array of cycling parts</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected T[] GetCycleParts<T>(int count) where T : Part
        {
            // Returns null for any count, including zero or negative; callers must null-check
            // before indexing.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private T[] CastItems<T>(object[] items)
        {
            // Returns null for any input, including an empty or null array.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool CanDetailPropertyCopyOther(DetailBase targetdetail)
        {
            // Base answer allows copying properties to any target, including null; derived details
            // narrow it by overriding.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableDisableDetailFrameEndCut(bool isenable)
        {
        }

        /// <summary>
        /// Parameterless constructor, usable when a detail is rebuilt from saved data rather than
        /// from a template.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailBase()
        {
        }

        /// <summary>
        /// Gets the entity created by drawing module.
        /// </summary>
        public EntityGroup DrawingEntity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return drawinEnt; }
        }
        EntityGroup drawinEnt = new EntityGroup();

        /// <summary>
        /// The solids of the detail's enabled parts and connectors (its bolts and anchors as their solids), drawn
        /// as StructureElement.CreateEntity draws a member, in the connection's colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateEntity()
        {
            drawinEnt.Clear();
            drawinEnt.Add(GetAllVisibleElements().Where(x => !(x is Cut)).SelectMany(x => x.GetBrepSolid(x is BoltAnchorBase ? Namings.DrawingSolidOption.Solids : Namings.DrawingSolidOption.DefaultOption) ?? new SolidBrep[0]).ToArray());
            foreach (var entity in drawinEnt.Entities)
                entity.SetColor((this as Connection)?.Color ?? System.Drawing.Color.Gray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetElementGraphicTag(IDrawableObject[] objects)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Entity CreateDetailBoundEntity()
        {
            // Virtual so each detail type can supply its own bound shape; the base returns null,
            // meaning no bound entity.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector3f[] CreateBoundCorners(Vector3f origin, Vector3f xaxis, Vector3f yaxis, Vector3f zaxis, float length, float width, float height)
        {
            // Returns null rather than an array of corners for any axes or sizes, including zero
            // lengths.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoundingBox? CalculateBoundingBox()
        {
            // Nullable result; null here means no box could be formed, and callers must check
            // HasValue before use.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionElement[] GetAllElements()
        {
            return parts.Cast<ConnectionElement>().Concat(cuts).Concat(connector).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionElement[] GetAllVisibleElements()
        {
            return GetAllElements().Where(x => x.IsEnable).ToArray();
        }

        /// <summary>
        /// DetailBase nesnesi yaratan sınıfın constructorı
        /// </summary>
        /// <param name="template">Bağlantının creator objesi ConnectionTemplate nesnesi olur.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailBase(ConnectionTemplate template)
        {
            // The template argument is not stored or read in this constructor.
            return;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CreateCopy(out DetailBase detcopy)
        {
            // The copy enters the model under an id of its own.
            CreateCopyLegacy(out detcopy);
            detcopy.IdNum = 0;
            Structure?.AddDetails(detcopy);
        }

        /// <summary>
        /// A detail of the same type with this one's values, on the copies of its members (the
        /// fields naming its members name their copies).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateCopyInner(out DetailBase detcopy)
        {
            detcopy = (DetailBase)Activator.CreateInstance(GetType());
            var members = structures;
            SaveGroupInfos.Chain(new object[] { this }, null, members).SetTo(detcopy, new object[0], members.Select(e => e.CopiedElement).ToArray());
            detcopy.SetConnectionStructureElements(members.Select(e => e.CopiedElement).ToArray());
        }

        /// <summary>
        /// Through the settings saver: this detail's settings written and read onto the copy,
        /// which lays its parts out on its members and gives them the settings of this one's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateCopyLegacy(out DetailBase detcopy)
        {
            CreateCopyInner(out detcopy);
            var stream = new System.IO.MemoryStream();
            Saving.Dets.DetailSettingSavercs.SaveDetailsSettings(new[] { this }, new StringDataWriter(stream));
            var text = new System.IO.StreamReader(new System.IO.MemoryStream(stream.ToArray())).ReadToEnd();
            Saving.Dets.DetailSettingSavercs.ReadDetailsSettings(text.Split(new[] { StringDataWriter.GroupDataSeperatorString }, StringSplitOptions.None), detcopy);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteConnectionElementsCopyInfo()
        {
        }

        /// <summary>
        /// Overrides the base change hook; the base body here records nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateChanges()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateChangesInner()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ConnectionFemModelInfo GetFemModelInfo()
        {
            // What the connection's own kind says of how it joins its members in the FE model
            // (the user's end release in place of the kind's where given), and the releases it
            // puts on its members' own ends.
            var info = GetFemModelInfoInner();
            ReleaseInfoForExternal = null;
            if (info != null)
            {
                AssignFemModelInfo(info);
                assingcalculatedendrelease(info);
            }
            return info;
        }

        /// <summary>
        /// Keeps, per member, the releases the connection puts on its ends that lie on another
        /// of its members (where the two share a node and no link frees them).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void assingcalculatedendrelease(ConnectionFemModelInfo res)
        {
            ReleaseInfoForExternal = res.ForceConnectInfos.OfType<ForceConnectFramesInfo>()
                .SelectMany(f => f.GetEndReleaseInfos(Structure.NodeTolerance))
                .Concat(res.ForceConnectInfos.OfType<ForceConnectFoundationInfo>().SelectMany(f => f.GetEndReleaseInfos()))
                .GroupBy(i => i.Frame).ToDictionary(g => g.Key, g => g.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ForceConnectFramesInfo FindConnectInfo(ForceConnectFramesInfo[] infos, Frame frame)
        {
            return infos.FirstOrDefault(i => i.MainFrame == frame);
        }

        /// <summary>
        /// The user's end release of the connection, where given, takes the place of what its
        /// kind frees: on its links (a direction with a value is free) and on its members' ends
        /// (in their local axes: 1 along the member, 2 its depth, 3 its width).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AssignFemModelInfo(ConnectionFemModelInfo info)
        {
            if (UserEndRelease == null)
                return;
            var series = UserEndRelease.GetSeries();
            LinkRelease release() => new LinkRelease
            {
                D1 = series[0] != null, D2 = series[1] != null, D3 = series[2] != null,
                R1 = series[3] != null, R2 = series[4] != null, R3 = series[5] != null,
                D1Stiff = series[0], D2Stiff = series[1], D3Stiff = series[2],
                R1Stiff = series[3], R2Stiff = series[4], R3Stiff = series[5],
            };
            foreach (var distance in info.ForceConnectInfos.OfType<ForceConnectFrameFrameDistance>())
                distance.Release = release();
            foreach (var foundation in info.ForceConnectInfos.OfType<ForceConnectFoundationInfo>())
                foundation.Release = release();
            var frameinfos = info.ForceConnectInfos.OfType<ForceConnectFramesInfo>().ToArray();
            foreach (var frame in frameinfos.Select(f => f.MainFrame).Distinct())
            {
                var axes = new[] { frame.DirectionX, frame.DirectionZ, frame.DirectionY };
                var releases = Enumerable.Range(0, 6).Where(k => series[k] != null).Select(k => new RelaseInfo
                {
                    Frame = frame,
                    endreleasevalue = series[k].Value,
                    releasetype = k < 3 ? ReleaseType.Translation : ReleaseType.Rotation,
                    Releasex = axes[k % 3],
                    up = frame.DirectionZ,
                }).ToArray();
                FindConnectInfo(frameinfos, frame).ReplaceEndRelease(frame, releases);
            }
        }

        /// <summary>
        /// How a joint of the other members to the main one stands in the FE model, rigid or
        /// pinned: each other member's end within the main member's section is linked to its axis
        /// (a pin frees the bending at that end), and a pinned member ending on the main member's
        /// axis has its own end freed so.
        /// </summary>
        protected static ConnectionFemModelInfo CreateFemModelInfo(Frame main, bool pinned, params Frame[] others)
        {
            var info = new ConnectionFemModelInfo();
            if (main == null)
                return info;
            foreach (var other in others.Where(f => f != null && f != main))
            {
                info.AddFemConnectionConstarint(new ForceConnectFrameFrameDistance(main, other, Math.Max(main.Height, main.Width))
                {
                    Release = new LinkRelease { R2 = pinned, R3 = pinned },
                });
                if (!pinned)
                    continue;
                var pin = new ForceConnectFramesInfo(other, main);
                pin.AddInfo(other.DirectionY, 0, ReleaseType.Rotation);
                pin.AddInfo(other.DirectionZ, 0, ReleaseType.Rotation);
                info.AddFemConnectionConstarint(pin);
            }
            return info;
        }

        /// <summary>
        /// How a column base stands in the FE model: each of its columns joined to the
        /// foundation, fixed (a base plate on its anchors holds the column's bending) unless the
        /// user's end release of the connection frees it.
        /// </summary>
        protected ConnectionFemModelInfo CreateBaseFemModelInfo(Frame[] columns, StructureElements.Foundation.IAncharableObject foundation, ConnectionParts.BaseParts.PartPlate plate, ConnectionFemModelInfo info = null)
        {
            info = info ?? new ConnectionFemModelInfo();
            foreach (var column in (columns ?? new Frame[0]).Where(c => c != null))
                info.AddFemConnectionConstarint(new ForceConnectFoundationInfo(this, column, foundation, plate) { Release = new LinkRelease() });
            return info;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ForceConnectFramesInfo FindConnectInfoForFrame(ForceConnectFramesInfo[] infos, Frame frame)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsSameForCopy(DetailBase con)
        {
            // Base answer treats any detail, including null, as the same for copying.
            return true;
        }

        /// <summary>
        /// Kesişen iki elementin bağlantılarını creator metodu ile oluşturan method.
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CreateSampleConnection()
        {
        }

        /// <summary>
        /// Bir bağlantı parçasından veya cuttan bağlı olduğu connection element propertisindeki seçimi yapar.
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDependedOnConnectionElements(params ConnectionElement[] conels)
        {
            dependedonconnectionelements.AddRange(conels);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionElement[] GetDependedConnectionElements()
        {
            return dependedonconnectionelements.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            // Returns true for any parameter array, including null or empty.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Connector[] GetElementConnector(StructureElement element)
        {
            return null;
        }

        /// <summary>
        /// Get connectors connected to parts.
        /// </summary>
        /// <param name="element">Spesific structure element.</param>
        /// <returns>Array of connector element connected to element</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Connector[] GetElementConnector(Part element)
        {
            // Returns null for any part, including null.
            return null;
        }

        #region Selected Tag

        /// <summary>
        /// Select the entity.
        /// </summary>
        /// <param name="color">Color of the object.</param>
        /// <param name="edgecolor">Color of the edge of the object.</param>
        /// <param name="mode">Select mode of the object.</param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SelectEntity(System.Drawing.Color? color, System.Drawing.Color? edgecolor, Mode mode)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DeSelectEntity()
        {
        }

        [Browsable(false)]
        public bool Selected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always true, so every detail reads as selected; the setter does not change the
                // result.
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                return;
            }
        }

        public bool IsManuelSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always true regardless of the ismanuelselected field.
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                return;
            }
        }

        [Browsable(false)]
        public object SelectedTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Null, so there is no selection tag object to compare against.
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Sets the properties of connection to defaults.
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetDefaults()
        {
        }

        /// <summary>
        /// Gets the drawable items of connection.
        /// </summary>

        public IDrawableObject[] AllDrawableObjects => GetAllElements().OfType<IDrawableObject>().ToArray();

        /// <summary>
        /// Gets the visible drawable items of connection.
        /// </summary>

        public IDrawableObject[] VisibleDrawableObjects => GetAllVisibleElements().OfType<IDrawableObject>().ToArray();

        #region Data-stroge test codes

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TestDataStorage()
        {
        }

        #endregion



        /// <summary>
        /// Get the visible parts.
        /// </summary>
        public Part[] Parts => parts.Where(x => x.IsEnable).ToArray();

        internal Part[] PartsAll => parts.ToArray();

        /// <summary>
        /// Get the visible cuts.
        /// </summary>
        public Cut[] Cuts => cuts.Where(x => x.IsEnable).ToArray();

        internal Cut[] CutsAll => cuts.ToArray();

        /// <summary>
        /// Gets the visible connectors elements.
        /// </summary>

        public Connector[] Connectors => connector.Where(x => x.IsEnable).ToArray();

        internal Connector[] ConnectorsAll => connector.ToArray();

        public WeldBase[] Welds => Connectors.OfType<WeldBase>().ToArray();

        public BoltConnector[] Bolts => Connectors.OfType<BoltConnector>().ToArray();

        public AnchorBolt[] Anchors => Connectors.OfType<AnchorBolt>().ToArray();

        /// <summary>
        /// Gets the connected groups of connection.
        /// </summary>
        /// <returns>Array of connected groups.</returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureGroup[] GetConnectedGroups()
        {
            return null;
        }

        /// <summary>
        /// Gets connection element from index.
        /// </summary>
        /// <param name="index">Index of connection element</param>
        /// <returns>Connection element in index.</returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionElement GetConnectionElementFromIndex(int index)
        {
            var all = GetAllElements();
            return index >= 0 && index < all.Length ? all[index] : null;
        }

        /// <summary>
        /// Gets connection element index.
        /// </summary>
        /// <param name="element">Element to get index</param>
        /// <returns>Index of the connection element of connection element not belongs to the connection returns -1.</returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetConnectionElementIndex(ConnectionElement element)
        {
            return Array.IndexOf(GetAllElements(), element);
        }

        /// <summary>
        /// Add connection elemetns to connection.
        /// </summary>
        /// <param name="elements">Elements to add to connection.</param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddConnectionElements(params ConnectionElement[] elements)
        {
            AddConnectionElementsInner(elements);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddConnectionElementsInner(params ConnectionElement[] elements)
        {
            foreach (var element in elements)
            {
                if (element is Part part)
                {
                    if (!parts.Contains(part))
                        parts.Add(part);
                }
                else if (element is Cut cut)
                {
                    if (!cuts.Contains(cut))
                        cuts.Add(cut);
                }
                else if (element is Connector con)
                {
                    if (!connector.Contains(con))
                        connector.Add(con);
                }
                else
                    continue;
                element.ParentConnection = this;
            }
        }

        [Browsable(false)]
        public virtual string ConnectionType => GetType().Name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReloadConnection(bool updategraph = false)
        {
        }

        public ConnectionCreateMode Looded
        {
            get => looded;
            protected set => looded = value;
        }

        /// <summary>
        /// Unload the connection by removing objects created for connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnloadConnection(bool setnullstructure = true, bool setunlooed = true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetUpdateOrderSortedElements()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void CreatePartsAndConnection(bool setdefaults = true, bool isboltautosizeparts = true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private StructureElement FindStructureElement(ConnectionElement element, ConnectionElement[] elements, List<ElementPartPair> pairs)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AssignPartStructureElements()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ConvertBolttoWeld(BoltConnector bolt)
        {
            // Returns true for any bolt, including null, so true does not prove a conversion took
            // place; ConvertWeldtoBolt below behaves the same for welds.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ConvertWeldtoBolt(Weld weld)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateConnection()
        {
            UpdateConnectionInner();
        }

        /// <summary>
        /// The parts are laid out again on the members as they are now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateConnectionInner()
        {
            SetParts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateForUpdater()
        {
            UpdateConnection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateForUpdaterInner()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetParts()
        {
            ClearAllConnectionElement();
            SetPartsInner();
            AddConnectionElementsInner(GetAllElements().Concat(GetPropertyElements()).ToArray());
            AddConnectionElementsInner(parts.Select(x => x.CreateSettingWeld()).Where(x => x != null).ToArray());
            // Before the secondary operations, the acts the members hold record this connection.
            foreach (var frame in ConnectionStructureElements.OfType<StructureElements.Frames.Frame>())
                foreach (var act in frame.SetFeedBack.BeforeSecondaryOperationActs.Where(a => !a.Relations.Any(r => r.Element == this && r.Frame == frame)))
                    act.Add(this, frame, ConnectionType);
            // The parts first: the connectors and the cuts are laid out on them; the welds last,
            // along the members' ends as they are cut.
            foreach (var element in parts.Cast<ConnectionElement>().Concat(connector.Where(c => !(c is Connectors.Welds.Weld))).Concat(cuts).Concat(connector.OfType<Connectors.Welds.Weld>()).ToArray())
                element.Create();
        }

        /// <summary>
        /// Creates the new parts of connection by using the bolt and weight lengths.
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetNewParts()
        {
            // Returns true unconditionally; SetNewPartsInner below is the virtual step derived
            // details override.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool SetNewPartsInner()
        {
            return true;
        }

        /// <summary>
        /// Creates the parts of connection.
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetPartsInner()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetConnectionStructureElements(params StructureElement[] structureelement)
        {
            conection_structure_element = structureelement.Where(x => x != null).Distinct().ToList();
            foreach (var element in conection_structure_element)
                if (!element.StructureElementDetails.Contains(this))
                    element.AddDetails(this);
        }

        /// <summary>
        /// Gets the structure elements of the connection.
        /// </summary>

        public StructureElement[] ConnectionStructureElements => conection_structure_element?.ToArray() ?? new StructureElement[0];

        public string Key => ConnectionType + ":" + string.Join(",", ConnectionStructureElements.Select(x => x.IdNum));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return ConnectionType;
        }

        /// <summary>
        /// Gets the node location of the structure element in connection. Plate, profile, hollow elements return Middle node. If there is no connection point it reuturns Null.
        /// </summary>
        /// <param name="frame">Frame for finding the node location.</param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual NodeLocation FindNodeLocation(Frame frame)
        {
            // Returns the NodeLocation default for any frame, including null.
            return default;
        }

        /// <summary>
        /// Gets the connection nodes of frames inside connection.
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeSt[] FindNodesInConnection(StructureElement element)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectCreated()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            // The same kind of connection, each of its parts and connectors (bolts, anchors,
            // welds) matched by one of the other's of the same kind and shape.
            bool Eslesir(ConnectionElement[] a, ConnectionElement[] b)
            {
                var kalan = b.ToList();
                return a.Length == b.Length && a.All(x => kalan.Remove(kalan.FirstOrDefault(y => y.GetType() == x.GetType() && x.IsShapeCongruent(y, mode))));
            }
            return other is DetailBase d && d.GetType() == GetType() && Eslesir(Parts, d.Parts) && Eslesir(Connectors, d.Connectors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Move(CopyData data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object GetParentUpdateObject()
        {
            return null;
        }

        public virtual MoveInfo MoveInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        MoveMode IMoveObject.Mode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Explicit implementation: reachable only through an IMoveObject reference;
                // returns the MoveMode default.
                return default;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector3f? CalculateCenter()
        {
            // Nullable; null means no center is available.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DetailFeBound[] GetFeBound()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual FiniteElement[] CreateFiniteElement(out NodeSt[] nodes)
        {
            // The out array must be assigned before return; both it and the result are null, so
            // callers must check both.
            nodes = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateViewDirections(out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            // All four outputs are the zero vector, so a view built from them has no valid
            // direction.
            planereferencepoint = default;
            front = default;
            up = default;
            right = default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateViewDirectionsForFrame(object element, out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {

            planereferencepoint = default;

            front = default;

            up = default;

            right = default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateViewDirectionsForPlate(object element, out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {

            planereferencepoint = default;

            front = default;

            up = default;

            right = default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ConnectionElement[] GetPropertyElements()
        {
            // The properties the connection types below DetailBase and Connection declare.
            var properties = new List<System.Reflection.PropertyInfo>();
            for (var type = GetType(); type != typeof(Connection) && type != typeof(DetailBase); type = type.BaseType)
                properties.AddRange(type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly));
            return properties
                .Where(x => x.GetIndexParameters().Length == 0
                    && (typeof(ConnectionElement).IsAssignableFrom(x.PropertyType) || typeof(IEnumerable<ConnectionElement>).IsAssignableFrom(x.PropertyType)))
                .Select(x => x.GetValue(this))
                .SelectMany(x => x is ConnectionElement e ? new[] { e } : (x as IEnumerable<ConnectionElement>) ?? new ConnectionElement[0])
                .Where(x => x != null).Distinct().ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CutElement[] GetCutElements()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void WriteConnection(StringDataWriter writer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ReadConnectionConnection(StringDataReader reader, string[] data, int startindex)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsNewSaveConnection()
        {
            // Returns true, so every detail is treated as using the newer save layout.
            return true;
        }
    }

}
