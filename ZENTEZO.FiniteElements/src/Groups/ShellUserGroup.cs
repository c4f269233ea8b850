using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Numerics;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.Graphics;
using FeMesher;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Results;

namespace ZENTEZO.FiniteElements.Groups
{
    /// <summary>
    /// A group of finiteelements where the elements should be given by user
    /// different from  <see cref="ShellGroupForGrapics"/>.
    /// Also the class has concept of only boundary e.g. mesh can not create hole inside boundary
    /// For elements should be given by the user and idealized shell with 4 dofs per noe is used
    /// for elements
    /// </summary>
    public class ShellUserGroup : SheelGroupBase
    {
        /// <summary>
        /// Serialize only
        /// </summary>
        internal ShellUserGroup():base() { }

        /// <summary>
        /// Creates a new instance of <see cref="ShellUserGroup"/>
        /// </summary>
        /// <param name="fizikseleleman"></param>
        /// <param name="elements"></param>
        /// <param name="material"></param>
        public ShellUserGroup(IPhysicalElement fizikseleleman, ShellFE[] elements, MaterialFE material) : base(fizikseleleman, material)
        {
            // GroupElements has only a getter, so the element set is fixed here. Every entry has
            // to be a ShellFE, because all later loops cast to it.
            this.GroupElements = elements;

            // AllNodes is filled once from these elements and is not recomputed afterwards.
            calculatenodesfromelements();
        }

        private void calculatenodesfromelements()
        {
            var pool = new List<NodeFE>();
            for (int i = 0; i < GroupElements.Length; i++)
            {
                var el = (ShellFE)GroupElements[i];
                foreach (var node in el.Nodes)
                    updatepool(pool, node);
            }
            this.AllNodes = pool.ToArray();
        }
        /// <summary>
        /// Nodes of all elements of the group, each once.
        /// </summary>
        private NodeFE[] AllNodes;

        /// <summary>
        /// Border faces of the group.
        /// </summary>
        public List<GenericFace> Borders { get; } = new List<GenericFace>();

        internal override NodeFE[] GetAllNodes()
        {
            return this.AllNodes;
        }

        public override BaseFeObject CreateCopy()
        {
            // The copy gets a new array that holds the same ShellFE instances, so both groups
            // share their elements and nodes.
            var newshell=new ShellUserGroup(this.PhysicalElement, this.GroupElements.Cast<ShellFE>().ToArray(), this.Malzeme);
            return newshell;

        }

        public override void ReplaceNodes(Dictionary<NodeFE, NodeFE> nodesdata)
        {
            return;
        }


        public override FiniteElement[] GroupElements { get; }

        public override void CreateMeshInner()
        {
            //already created all elements ready for distrubiton
        }


        internal override void DistrubuteLoadsSpringetc()
        {
            return;
        }

        internal override void ClearMesh()
        {
            return; //no mesh operation anyway
        }

        public override void AddLoad(params Load[] loads)
        {
            // Any load that is not a LoadShellUniformToFrame makes Cast throw InvalidCastException
            // during ToArray, before any element is touched.
            loads = loads.Cast<ShellAreaLoadConstant>().ToArray();
            for (int i = 0; i < GroupElements.Length; i++)
            {
                var el = (ShellFE)GroupElements[i];
                el.AddLoad(loads);
            }
        }



        public override void AddSprings(params Springs.Spring[] springs)
        {
            // The same spring objects are handed to every element of the group.
            for (int i = 0; i < GroupElements.Length; i++)
            {
                var el = (ShellFE)GroupElements[i];
                el.AddSprings(springs);
            }
        }

        public override void RemoveSprings(params Springs.Spring[] springs)
        {
            for (int i = 0; i < GroupElements.Length; i++)
            {
                var el = (ShellFE)GroupElements[i];
                el.RemoveSprings(springs);
            }
        }



        public override LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale)
        {
            var results = new List<BaseResult>();
            for (int i = 0; i < GroupElements.Length; i++)
            {
                var shellele = (ShellFE)GroupElements[i];
                var loadone = shellele.CreateSelfWeightLoad(pattern, scale);
                var push = new ResultShellSelfWeight(shellele, loadone, scale);
                results.Add(push);
            }
            return null;
        }

        /// <summary>
        /// The group numbered id of the shells a surface was meshed into, with the mesh's nodes.
        /// </summary>
        public ShellUserGroup(int id, ShellFE[] elements, NodeFE[] nodes) : base(null, null)
        {
            ID = id;
            GroupElements = elements;
            AllNodes = nodes;
        }
    }
}
