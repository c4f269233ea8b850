using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Runtime.Versioning;

using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Commands;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.EntityRelationClasses;
using ZENTEZO.Structures.Evaluation;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.FormulaProcessors;
using ZENTEZO.Structures.ObjectUpdaters;
using ZENTEZO.Structures.ObjectUpdaters.BeamUpdaters;
using ZENTEZO.Structures.ObjectUpdaters.ColumnUpdaters;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.StructureChanges;
using ZENTEZO.Structures.StructureElements.Beams;
using ZENTEZO.Structures.StructureElements.Columns;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Tools;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Undo;
using ZENTEZO.Structures.TemplateBase;
using ZENTEZO.Structures.CutManager;

using ZENTEZO.Analysis;

using ZENTEZOGeneral.UndoRedo;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using System.Drawing;

using ZENTEZO.Structures.Connections.A2DConnections;
using ZENTEZO.Tools;

using ZENTEZOTools;
using ZENTEZO.FiniteElements;

using ZENTEZOGeneral.PropertiesNames;

using VerticalAlignment = ZENTEZOGeneral.PropertiesNames.VerticalAlignment;

using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.Connections.Connectors.Modifications;
using ZENTEZO.Structures.Connections.Connectors.Modifications.BoltModifications;
using ZENTEZO.Structures.Connections.Connectors.Modifications.WeldModifications;
using ZENTEZO.Structures.StructureElements.Commands;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.Details.Commands;
using ZENTEZO.Structures.Details.DetailNodeConnections;
using ZENTEZO.Structures.StructureElements.FrameBridges.Connections;
using ZENTEZO.Structures.Connections.Analyzable;
using ZENTEZO.Structures.Alignments;
using ZENTEZO.Structures.Connections.HelperTypes;
using System.Numerics;
using ZENTEZO.Structures.Connections.Connectors.Modifications.ModificationHelpers;
using ZENTEZO.Structures.Connections.Connectors.Modifications.ModificationHelpers.WeldModeins;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Settings.AnalysisSettings;
using ZENTEZO.Structures.Details.DetailNodeConnections.NonAnalyzable;

namespace ZENTEZO.Structures.Connections
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class DetailBase : StructureBaseElement, ISelectable, IMoveObject, IDrawableObject
    {

        /// <summary>
        /// The getter always returns true and the setter discards its value, so assigning false
        /// here has no effect on whether FEA analysis is used.
        /// </summary>
        public bool UseFeaAnalysis { get => true; set { } }

        /// <summary>
        /// Returns true, so every detail is shown in the menu unless a subclass overrides this.
        /// </summary>
        public virtual bool IsVisibleForMenü()
        {
            return true;
        }

        public bool IsContainNonAnalysisElement()
        {
            return true;
        }

        public bool IsUserConnection { get { return true; } }

        /// <summary>
        /// Returns true for any target, including null, unless a subclass overrides this.
        /// </summary>
        public virtual bool CanDetailPropertyCopyOther(DetailBase targetdetail)
        {
            return true;
        }


        public void EnableDisableDetailFrameEndCut(bool isenable)
        {

        }



        public StructureElement CompoundParentElement { get; set; }
        public DetailBase()
        {

        }

        public EntityGroup DrawingEntity { get; }

        public void CreateEntity()
        {

        }

   


        protected void SetElementGraphicTag(IDrawableObject[] objects)
        {
           

        }

        public virtual Entity CreateDetailBoundEntity()
        {
            return null;
        }


        /// <summary>
        /// Returns null, so callers must treat a missing bounding box as possible before using its
        /// value.
        /// </summary>
        public BoundingBox? CalculateBoundingBox()
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty array; enumerating the result without a null check
        /// throws.
        /// </summary>
        public ConnectionElement[] GetAllElements() {
            return null; }
        /// <summary>
        /// Returns null rather than an empty array, as GetAllElements does.
        /// </summary>
        public ConnectionElement[] GetAllVisibleElements()
        {
            return null;
        }


        public DetailBase(ConnectionTemplate template)
        {

        }


        #region copy new and old file system


        /// <summary>
        /// The out parameter is always assigned null here, so callers of the base version must
        /// handle a null copy; overrides replace this behaviour.
        /// </summary>
        public virtual void CreateCopy(out DetailBase detcopy)
        {
            detcopy = null;
        }

        /// <summary>
        /// Assigns null to the out copy on every call.
        /// </summary>
        private void createcopynewsystem(out DetailBase detcopy)
        {
            detcopy = null;
        }


        /// <summary>
        /// Assigns null to the out copy on every call.
        /// </summary>
        private void createcopyold_filesystem(out DetailBase detcopy)
        {
            detcopy = null;
        }


        public void DeleteConnectionElementsCopyInfo()
        {
           
        }

        #endregion

        protected internal override void CreateChanges()
        {
           
        }

        private void ChangeReferenceCopy()
        {
           

        }



        /// <summary>
        /// Apply some deformation constraint specific for detail . In this method , degrees of freedom that is allowed to
        /// transfer second element is denoted with 'BaseStInfo.RightReal' True.others is False . Changes in  'feedback.left' 
        /// applied to first element(firstfrom.Guid) , changes in  'feedback.right' applied to second element. In end of method 
        /// 'FemUpdater.MakeFortranL(feedback.left)' and 'FemUpdater.MakeFortranL(feedback.right)' apply to element to makes it realistic.
        /// And  'BaseStInfo.SetSVector' also applied to 'BaseStInfo' to make correctly these changes.
        /// </summary>
        protected virtual void SetConstraint(ConctraintFeedBack feedback)
        {
         

        }




        internal ConnectionFemModelInfo GetFemModelInfo()
        {
            return null;

        }

        private ForceConnectFramesInfo FindInfos(ForceConnectFramesInfo[] array, Frame test)
        {
            return null;
        }

        protected virtual ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }



        /// <summary>
        /// Is two element detail same for copy operation. 
        /// Only for 2 elements connection. When elements count more than 2 overrided this method.
        /// </summary>
        public virtual bool IsSameForCopy(DetailBase con)
        {
            return true;
        }


        /// <summary>
        /// User connection (multi connection 2 structural element case) ;create sample  connection.
        /// every detail override this method.
        /// </summary>
        public virtual void CreateSampleConnection()
        {

        }

        public void AddDependedOnConnectionElements(params ConnectionElement[] conels)
        {

        }

        public ConnectionElement[] GetDependedConnectionElements()
        {
            return null;
        }

        /// <summary>
        /// While user draw yellow node point at screen to create connetion ; we combine parameters (min distance value between element to show yellow spot)
        /// </summary>
        public virtual ConnectionCreaterParameterBase[] GetConstructorparameter() { return null; }

        /// <summary>
        /// Returns true without reading the parameters, so the base reports success for any input,
        /// including null.
        /// </summary>
        public virtual bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }


        /// <summary>
        /// For conncection between elements . Every element has local coordinate maybe affected from element analiz directions(weak strong axis)
        /// Since all connection created for frame element,we need to convert frame element local coordinate to connection element local coordinate.
        /// </summary>
        public Connector[] GetElementConnector(StructureElement element)
        {
            return null;
        }


        public Connector[] GetElementConnector(Part element)
        {
            return null;
        }

        public virtual void SelectEntity(Color? color, Color? edgecolor, Mode mode)
        {
            
        }

        public virtual void DeSelectEntity()
        {
         

        }





        [Browsable(false)]
        public bool Selected { get; set; }
        public bool IsManuelSelected { get; set; }


        /// <summary>
        /// Always null, so selection code that reads this tag gets no object back from a detail.
        /// </summary>
        [Browsable(false)]
        public object SelectedTag { get { return null; } }



        /// <summary>
        /// Set default parameter of connection (like bolt dimeansion , parts dimension etc)
        /// </summary>
        public virtual void SetDefaults()
        {

        }




        /// <summary>
        /// Returns null rather than an empty array, so drawing loops need a null check.
        /// </summary>
        public IDrawableObject[] AllDrawableObjects
        {
            get { return null; }
        }


        /// <summary>
        /// Returns null, like AllDrawableObjects.
        /// </summary>
        public IDrawableObject[] VisibleDrawableObjects
        {
            get
            {
                return null;
            }
        }



        private void ClearAllConnectionElement()
        {
        

        }


        /// <summary>
        /// All connection part in connection. Parts
        /// </summary>
        public Part[] Parts
        {
            get
            {
                return null;
            }
        }


        internal Part[] PartsAll
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// All cut in connection . Parts
        /// </summary>
        public Cut[] Cuts
        {
            get
            {
                return null;
            }
        }


        internal Cut[] CutsAll
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// All connector in connection (connector ; anchors ; welds ; bolts). Parts
        /// </summary>
        public Connector[] Connectors
        {
            get
            {
                return null;
            }
        }



        internal Connector[] ConnectorsAll
        {
            get
            {
                return null;
            }
        }



        /// <summary>
        /// All welds in connection . Parts
        /// </summary>
        public WeldBase[] WeldsAll
        {
            get
            {
                return null;
            }
        }


        public WeldBase[] Welds
        {
            get
            {


                return null;
            }
        }






        public BoltConnector[] BoltsAll
        {
            get
            {
                return null;
            }
        }


        public BoltConnector[] Bolts
        {
            get
            {


                return null;
            }
        }




        public AnchorBolt[] AnchorsAll
        {
            get
            {
                return null;
            }
        }


        public AnchorBolt[] Anchors
        {
            get
            {


                return null;
            }
        }



        /// <summary>
        /// All structureelement groups that element contain in connection;structural element .Parts
        /// </summary>
        public StructureGroup[] GetConnectedGroups()
        {
            return null;
        }



        /// <summary>
        /// Returns null for every index, so callers must check the result before use.
        /// </summary>
        public ConnectionElement GetConnectionElementFromIndex(int index)
        {
            return null;
        }
        /// <summary>
        ///Return index number of connection element. Is used in detail update when connection elements changes. Details
        /// </summary>

        public int GetConnectionElementIndex(ConnectionElement element)
        {
            // Returns 0 for every element, including one not in the connection, so 0 cannot be
            // used to tell a found element from a missing one.
            return 0;
        }



        /// <summary>
        /// Add element to connection . Using in creation moment after 'CreateConnection()' method Details
        /// </summary>
        public void AddConnectionElements(params ConnectionElement[] elements)
        {
          

        }

        [Browsable(false)]
        public virtual string ConnectionType { get { return null; } }

        /// <summary>
        /// Set zero state (set again element parents it means , from start). Details
        /// </summary>
        /// <param name="updategraph">Update selection graphic allways can be false because other connections will be updated</param>
        public void ReloadConnection(bool updategraph = false)
        {
            
        }



        /// <summary>
        /// The setter is protected, so only the detail itself or a subclass can change the load
        /// state.
        /// </summary>
        public ConnectionCreateMode Looded { get; protected set; }

        /// <summary>
        /// Unload connection for other purpose;not for analysis
        /// </summary>
        public void UnloadConnection(bool setnullstructure=true, bool setunlooed=true)
        {
          

        }



        protected void SetUpdateOrderSortedElements()
        {
          
        }




        internal virtual void CreatePartsAndConnection(bool setdefaults = true, bool isboltautosizeparts = true)
        {
            
        }


        private void AddPartTostructureElement()
        {
          

        }

        private StructureElement findparent(ConnectionElement el, ConnectionElement[] others, List<ElementPartPair> tree)
        {
            return null;
        }


        /// <summary>
        /// Find parent structure elements of parts
        /// </summary>
        protected void SetParents()
        {
          

        }


        private void ResetFrameEndCut()
        {
          

        }

        #region update call from ui connection list


        /// <summary>
        /// Convert first selected bolt to welds
        /// </summary>
        public bool ConvertBolttoWeld(BoltConnector bolt)
        {

            return true;
        }



        /// <summary>
        /// Conver first selected weld to bolts
        /// </summary>
        public bool ConvertWeldtoBolt(Weld weld)
        {

            
            return true;
        }


        /// <summary>
        /// After add element , remove element ,add bolt to connection . Call this method
        /// </summary>
        public void UpdateConnection()
        {


        }


        private void UpdateConnectioninner()
        {
            

        }
        #endregion

        public override void UpdateForUpdater()
        {
           
        }



        /// <summary>
        /// Crete entity that drawing at screen
        /// </summary>
        private void CreateElementEntities()
        {
           

        }


   

        #region Update Part Dimensions

        public void SetParts()
        {
         
        }


        /// <summary>
        /// Main method to update dimenstion of parts

        /// 1 ) connection can have  a part that align to compooutd/fe/composite element
        /// 2 ) if it has, this part set dimension according to compound/fe/composite dimensions
        /// 3 ) since weld/boltconnector height aligned part,after part have new dimension  welds /boltconnector must be update.
        /// 4 ) part ,dimension changes is connector dimensions effects and part dimension changes effects furthermore connector dimension changes
        /// 5 ) combine part dimension changes to welds/boltconnector. Do not update new dimenstion =.
        ///  Details
        /// </summary>
        public virtual void SetPartsInner() { }


        #endregion

        /// <summary>
        /// Conmine structural elements connected from first element of array. Details]
        /// </summary>
        internal void AddStructuralElement(params StructureElement[] structureelement)
        {
           
        }

    
        public StructureElement[] ConnectionStructureElements
        {
            get
            {

                return null;
            }
        }


        /// <summary>
        /// Returns null, so the key cannot be used as a dictionary key without a null check.
        /// </summary>
        public string Key
        {
            get
            {

                return null;
            }
        }

        /// <summary>
        /// Returns null, so string formatting or concatenation of a detail yields an empty text
        /// rather than a description.
        /// </summary>
        public override string ToString()
        {
            return null;
        }



        /// <summary>
        /// Find nodelocation of frame iand structure elements
        /// </summary>
        public virtual NodeLocation FindNodeLocation(Frame frame)
        {


            return null;
        }


        /// <summary>
        /// According to detail find intersection node between detail and structureelement
        /// </summary>
        public NodeSt[] FindNodesInConnection(StructureElement element)
        {
            return null;
        }



        /// <summary>
        /// Called when cp method complated in cp factory
        /// </summary>
        protected override void ObjectCreated()
        {
         

        }



        /// <summary>
        /// Returns true for any other element and any mode, so every pair counts as shape congruent
        /// in the base.
        /// </summary>
        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            return true;
        }


        #region move detail
        public virtual void Move(CopyData data)
        {

        }

        public virtual object GetParentUpdateObject()
        {
            return null;
        }


        public virtual MoveInfo MoveInfo { get; }

        /// <summary>
        /// Explicit interface implementation, so Mode is reachable only through an IMoveObject
        /// reference.
        /// </summary>
        MoveMode IMoveObject.Mode { get; }



        private Vector3f? FindCenter()
        {
            return null;
        }

        #endregion


        #region Fe analysis method

        public virtual DetailFeBound[] GetFeBound()
        {
            return null;
        }


        public virtual FiniteElement[] CreateFiniteElement(out NodeSt[] nodes)
        {
            // The out array is set to an empty array before returning, so callers can read its
            // length without a null check even though the element array returned is null.
            nodes = new NodeSt[] { };
            return null;
        }

        #endregion


        public void CalculateViewDirections(out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            // All four out vectors are set to the default Vector3d, which is the zero vector; a
            // caller normalising front, up or right from this result would divide by zero length.
            planereferencepoint = default(Vector3d);
            front = default(Vector3d);
            up = default(Vector3d);
            right = default(Vector3d);
        }





        /// <summary>
        /// Same contract as CalculateViewDirections: every out vector is assigned the zero default,
        /// and MainPart is not read.
        /// </summary>
        private void CalculateViewDirectionssingle(object MainPart, out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            planereferencepoint = default(Vector3d);
            front = default(Vector3d);
            up = default(Vector3d);
            right = default(Vector3d);
        }


        /// <summary>
        /// Every out vector is assigned the zero default; MainPart is not read.
        /// </summary>
        private void CalculateMUltiFrameAssemblyDirection(object MainPart, out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            planereferencepoint = default(Vector3d);
            front = default(Vector3d);
            up = default(Vector3d);
            right = default(Vector3d);
        }








        /// <summary>
        /// Every connection has own property that be used in details.It is all element that connect to connection central node plate.
        /// </summary>
        public virtual ConnectionElement[] GetPropertyElements()
        {
            return null;
        }








        internal CutElement[] GetIdCutElements()
        {
            return null;
        }

        #region save RWD

        public virtual void WriteConnection(StringDataWriter writer)
        {



        }


        public virtual void ReadConnectionConnection(StringDataReader reader, string[] data, int startindex)
        {
        }


        /// <summary>
        /// Returns true, so the base class always reports the new save format.
        /// </summary>
        public virtual bool IsNewSaveConnection()
        {
            return true;
        }
        #endregion


        static DetailBase()
        {
            // The static constructor sets these three flags to true before any detail instance
            // exists, so every detail starts with weld updates, connection creation and
            // non-structure element checks switched on. Code that turns one off affects all
            // details from then on.
            IsUpdateWeld = true;
            IsCreateConnection = true;
            controlnonstructureelements = true;
        }
    }




}
