/*
 * Holds the field state of the FeStructure partial class: the collections of nodes, elements,
 * shapes, groups and constraints, the building-block and story-diaphragm arrays, and the analysis
 * option, freedom, load manager and pooling fields that the rest of the class works on. Neither
 * method here does any work: calculateManualLoads has an empty body, and windsnow returns default
 * for any pair of flags.
 */
using CoreApi;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Constraints;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Options;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    public partial class FeStructure : AutoSavable
    {

        #region NODES,ELEMENTS,SHAPES,GROUPS

        /// <summary>
        /// Every new structure starts at FeaState.defaultstate, and MainStructure likewise starts
        /// false.
        /// </summary>
        public FeaState FeaState = FeaState.defaultstate;
        internal List<NodeFE> nodlar;

        /// <summary>
        /// Calculate Nodes gerektirece lazim
        /// </summary>
        internal NodeFE[] NodeAllArray;
        internal List<FiniteElement> elements;
        internal List<ZENTEZO.FiniteElements.Shapes.Shape> shapes;
        public List<ZENTEZO.FiniteElements.Groups.FiniteElementGroup> grouplist;
        internal List<MultiElementGroup> multielementgroup;
        internal List<FiniteElement> groupelements;
        private List<Constraint> constarints;
        public BuildingBlockFea[] BuildingBlocks;
        public StoryDiyaframRegionFea[] StoryDiyaframs;
        public bool MainStructure = false;

        #endregion

        #region properties
        private AnalysisOption _analysisoption;
        private FreedomType[] _freedomInfo;

        private LoadManager _loadmanager;

        private FiniteElement[] fastelementsall;
        public int bilinmeyensayısı;
        public ArrayPoolDouble PoolingManager;

        #endregion
        #region methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        void calculateManualLoads()
        {

        }

        #endregion
        #region Nodelar ile İlgili
        #endregion
        #region Constarints ile ilgili
        /// <summary>
        /// Both the wind and snow flags are ignored, and each call returns default, which is null
        /// for this array type, so callers get no surfaces back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SurfaceShape[] windsnow(bool wind, bool snow)
        {
            return default;
        }


        #endregion

    }
}
