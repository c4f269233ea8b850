using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics; using ZENTEZO.Numerics; using STA.Settings;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Homogenous;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads;
using STA.Drawing.Visuals;
using System.Windows.Media.Converters;

using ZENTEZO.Structures.Grids;

using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.Usermakros;
using CoreApi;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Numerics.LinearSystem;
namespace ZENTEZO.Structures.Grids
{
    /// <summary>
    /// Story groups a building story's nodes, height, label and grid, and takes part in move and
    /// copy operations through IMoveObject.
    /// </summary>
    public class Story : UserMacroContainer, IMoveObject,IStringInfoObject
    {
        public float DeltaTBottomStory;
        public float DeltaT;
        StoryType katTipi;

        /// <summary>
        ///  Programın belli bir noktası için ojelerin program tarafindan dizayn edilip edilmediğinin kantrolü 
        /// </summary>
        [STAAnnotation(ChekPointModificationType.Change_Any)]
        public bool islantaviastory;  
        public StoryType KatTipi
        {
            // Each read returns a new StoryType instance and every assignment is discarded, so a
            // value set here is never read back.
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  get {  return new StoryType() ; }
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  set {    }
        }
        
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public void ClaculateStoryModalAvrageDisp(BuildingBlock block,out double delta,out double deltamax)
        {
            // C# requires both out values to be assigned before returning; both are always zero,
            // whatever block is passed.
            delta = 0;deltamax = 0;
        }

        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public double CalculateStoryMass(LoadCaseResponseSpectrum earthqload, BuildingBlock block)
        {
            // Returns zero for every load case and block.
            return 0;
        }
        GridSystem gridSystem;
        public GridSystem GridSytem {
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  get {  return null; }
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  set {    }
        }
        float storyheight;
        public float StoryHeight { 
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  get {  return 0 ; }
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  set {    }
        }
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public void GetBlockGroupNodes(out BuildingBlock[] blocks, out NodeSt[][] nodes)
        {
            
            // Both arrays always hold exactly one entry: a new block, and an array holding the
            // first element of GetStoryNodes.
            blocks = new BuildingBlock[] { new BuildingBlock() };
            nodes = new NodeSt[][] { new NodeSt[]{ GetStoryNodes().First() } };
        }

        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public NodeSt[] GetBlockNode(BuildingBlock block)
        {
            // The block argument is not consulted; every block gets the Nodes array of the base
            // container.
            return base.Nodes;
        }


        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public NodeSt[] GetBlockNode(TowerBlock tower)
        {
            // The cast makes the call bind to the BuildingBlock overload; without it, the call
            // would bind to this TowerBlock overload again and recurse without end.
            return GetBlockNode((BuildingBlock)tower);
        }

        public string DisplayName { 
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  get {  return null; }
        }

        public NodeSt GetMinDistStoryNodes(NodeSt[] nodes)
        {
            return null;
        }

        public int Id { 
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  get {  return 0; }
        }
        public string StoryLabel { 
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  get {  return null ; }
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  set {    }
        }
        public PlaneD StoryPlane { 
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  get {  return new PlaneD() ; }
        }

        /// <summary>
        /// Returns true for any argument, null included.
        /// </summary>
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public bool IsSame(Story other)
        {
            return true;
        }
        
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public Story()
        {
            
        }
        
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public Story(float kot)
        {
        }
        
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public Story(float kot, bool çizimkatı)
        {
        }
        internal int id;
        internal string label;
        internal List<NodeSt> storynodes;
        bool nodesinit;
        
        /// <summary>
        /// Returns null rather than an array, so callers must check the result before enumerating
        /// it.
        /// </summary>
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public NodeSt[] GetStoryNodes()
        {
            return null;
        }

        [STAAnnotation(ChekPointModificationType.Change_Any)]
        public void AddNodes(params NodeSt[] nodes)
        {
        }
        [STAAnnotation(ChekPointModificationType.Change_Any)]
        public void RemoveNodes(params NodeSt[] nodes)
        {
        }

        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public override string ToString()
        {
            return null;
        }
        

        /// <summary>
        /// Reports containment for any object, null included.
        /// </summary>
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public bool containselement(object element) 
        {
            return true; 
        }
        public bool IsDrawingStory { 
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  get {  return true; }
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple )]  set {   }
        }
        

       


        #region IMoveObject Members

        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public void Move(CopyData data)
        {
        }
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public void MoveWithStory(CopyData data)
        {
        }
        /// <summary>
        /// Explicit implementation, reachable only through an IMoveObject reference; it yields
        /// default(MoveMode).
        /// </summary>
        MoveMode IMoveObject.Mode
        {
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
            get { return default; }
        }
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public virtual object GetParentUpdateObject()
        {
            return null;
        }

        
        IMoveObject[] GetMoveChildren()
        {
            return null;
        }

        public MoveInfo MoveInfo { 
            [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]  get {  return null; }
        }
        #endregion

        #region INonCloneable Members
        /// <summary>
        /// Internal and virtual, so only types in this assembly can override it; the base version
        /// returns null.
        /// </summary>
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        internal virtual Story CreateCopy(ZENTEZO.Structures.CopyOperations.CopyData data)
        {
            return null;
        }
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public virtual Story CreateCopyProperties()
        {
            return null;
        }
        #endregion
        
        [STAAnnotation(ChekPointModificationType.Read_Error_Simple)]
        public string GetObjectStringInfo(bool issimple)
        {
            return null;
        }
    }
}
