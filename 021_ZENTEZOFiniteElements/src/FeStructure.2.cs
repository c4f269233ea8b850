using CoreApi;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Constraints;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Mesher;
using ZENTEZO.FiniteElements.Options;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.FiniteElements.UserPreferences;
using ZENTEZO.FiniteElements.ValueControl;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static Core.Mass.Mass;
using static ZENTEZO.FiniteElements.LogManager;
using static System.Net.Mime.MediaTypeNames;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Container for the whole analysis model. It is auto-saved, so its private fields below are
    /// part of the saved form.
    /// </summary>
    public class FeStructure : AutoSavable
    {

        #region NODES,ELEMENTS,SHAPES,GROUPS

        /// <summary>
        /// A new structure starts in Edit state.
        /// </summary>
        public FeaState FeaState = FeaState.Edit;
        internal List<NodeFE> nodlar;

        /// <summary>
        /// Calculate Nodes gerektirece lazim
        /// </summary>
        internal NodeFE[] NodeAllArray;
        internal List<FiniteElement> elements;
        internal List<ZENTEZO.FiniteElements.Shapes.Shape> shapes;
        public List<ZENTEZO.FiniteElements.Groups.FiniteElementGroup> grouplist;
        internal List<MultiElementGroup> multielementgroup;
        /// <summary>
        /// Kept apart from elements, so group members can be tracked without being counted twice in
        /// the main element list.
        /// </summary>
        internal List<FiniteElement> groupelements;
        private List<Constraint> constarints;
        public BuildingBlockFea[] BuildingBlocks;
        public StoryDiyaframRegionFea[] StoryDiyaframs;
        /// <summary>
        /// False unless the constructor is given true; the parameterless constructor leaves it
        /// false.
        /// </summary>
        public bool MainStructure = false;

        #endregion

        #region properties
        private AnalysisOption _analysisoption;
        private FreedomType[] _freedomInfo;

        private LoadManager _loadmanager;

        /// <summary>
        /// Cached array of all elements; like NodeAllArray, it goes stale when elements are added
        /// after it is filled.
        /// </summary>
        private FiniteElement[] fastelementsall;
        /// <summary>
        /// The count of unknowns; any index from GetDisplacementIndex must stay below this value.
        /// </summary>
        public int bilinmeyensayısı;
        public ArrayPoolDouble PoolingManager;

        /// <summary>
        /// Internal parameterless constructor for reflection-based loading; it takes no analysis
        /// option, so AnalysisOption must be set before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FeStructure()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeStructure(AnalysisOption analysisoption, bool mainstructure)
        {
        }
        public AnalysisOption AnalysisOption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        public FreedomType[] FreedomInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        public LoadManager LoadManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public Shape[] Shapes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }
        #endregion
        #region methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FiniteElement[] GetElementsAll()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearAutomaticAssignment()
        {

        }
        /// <summary>
        /// Assigns ids to elements and nodes; run it after all Add calls, because items added later
        /// get no id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateElementNodesEtcID()
        {

        }

        /// <summary>
        /// Renumbers nodes; the cached node array and the unknown count depend on this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNodesNumber()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void calculateManualLoads()
        {

        }



        /// <summary>
        /// distrubuteloads defaults to true, so callers must pass false explicitly to mesh without
        /// spreading loads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateMesh(bool distrubuteloads = true)
        {

        }





        #endregion

        #region Nodelar ile İlgili
        public FiniteElement[] Elements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }

        public MultiElementGroup[] MultiElementGroups
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }

        public NodeFE[] Nodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }

        }
        #endregion

        #region Constarints ile ilgili
        public Constraint[] Constarints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateStructureNodes()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateNodeConnectedElements()
        {

        }

        /// <summary>
        /// Prepares the model for solving; nodes, elements and constraints should all be added
        /// before this runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrepeareStructure()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateAutomaticLoad()
        {

        }

        /// <summary>
        /// The params overloads accept zero arguments, so an empty call is legal and must be
        /// tolerated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNode(params NodeFE[] nods)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNode(params INodeFEContain[] nods)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddFiniteElements(params FiniteElement[] elements)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddShapes(params ZENTEZO.FiniteElements.Shapes.Shape[] shapes)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddFiniteElementGroups(params FiniteElementGroup[] groups)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddFiniteMultiElementGroups(params MultiElementGroup[] groups)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddElements(params IContainFeElements[] elements)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddElements(params BaseFeObject[] els)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddConstarint(params Constraint[] constrains)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceShape[] GetSnowLoadSurface()
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceShape[] GetWindLoadSurface()
        {
            return default;
        }
        /// <summary>
        /// The shared helper behind GetSnowLoadSurface and GetWindLoadSurface; the two flags pick
        /// which surface kind is collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SurfaceShape[] windsnow(bool wind, bool snow)
        {
            return default;
        }


        #endregion

    }
}
