using System.ComponentModel;
using CoreApi;
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Groups
{
    /// <summary>
    ///This class is used when the analyst need custom mesh defining or no mesh.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class FiniteElementGroup : AssignableElement
    {
        internal FiniteElementGroup() : base() { }

        public MaterialFE Malzeme { get; set; }


        /// <summary>
        /// Creates a new instance of <see cref="FiniteElementGroup"/> which is finiteelements without a mesh procedure.
        /// </summary>
        /// <param name="fizikseleleman">Owner of this object</param>
        /// <param name="malzeme">Material of finite elements that will belong to this group</param>
        public FiniteElementGroup(IPhysicalElement fizikseleleman, MaterialFE malzeme) : base(fizikseleleman)
        {
            this.Malzeme = malzeme;

        }

        /// <summary>
        /// The finite elements the mesh of this group produced.
        /// </summary>
        public abstract FiniteElement[] GroupElements { get; }

        /// <summary>
        /// Builds the finite elements of the group.
        /// </summary>
        public abstract void CreateMeshInner();

        /// <summary>
        /// Removes the finite elements built by the last mesh.
        /// </summary>
        internal abstract void ClearMesh();

        /// <summary>
        /// Hands the group's loads and springs to its finite elements.
        /// </summary>
        internal abstract void DistrubuteLoadsSpringetc();

        public abstract Loads.LoadTek CreateSelfWeightLoad(Loads.LoadCases.LoadCaseStatic pattern, float scale);

        public virtual void Create()
        {

        }
        /// <summary>
        /// Default for groups without nodes: an empty array, never null.
        /// </summary>
        internal virtual NodeFE[] GetAllNodes()
        {
            return new NodeFE[0];
        }

        /// <summary>
        /// The nodes of the group.
        /// </summary>
        public override NodeFE[] ExtractNodes()
        {
            return GetAllNodes();
        }

        /// <summary>
        /// Owner of the object
        /// </summary>
        public override IPhysicalElement PhysicalElement { get; set; }

        private void assingchildphsicalelement()
        {
            foreach (var item in this.GroupElements)
            {
                item.PhysicalElement = PhysicalElement;
            }
        }

        /// <summary>
        /// Recreates the mesh of an object and reassigns loads,supports etc to new elements.
        /// </summary>
        public void CreateMesh()
        {
            // Old elements are cleared before new ones are built, and the owner is assigned to the
            // new elements before OnMeshCreated is raised. GroupElements must be non-null after
            // CreateMeshInner, or the owner loop throws.
            ClearMesh();
            CreateMeshInner();
            assingchildphsicalelement();
            OnMeshCreated();
        }

        /// <summary>
        /// Raised after the mesh of the group has been recreated.
        /// </summary>
        public event System.EventHandler MeshCreated;

        protected virtual void OnMeshCreated()
        {
            MeshCreated?.Invoke(this, System.EventArgs.Empty);
        }
    }
}
