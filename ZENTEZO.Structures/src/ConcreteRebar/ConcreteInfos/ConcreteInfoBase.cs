/*
 * Holds the concrete and rebar data attached to a reinforced element: its material, cover
 * distance, owning element and list of rebars. Subclasses for frames and surfaces override Update
 * to rebuild the rebar list, and they may override the section and surface queries, which return
 * null in the base. CreateCopy duplicates an info for another element, re-pointing the parent and
 * copying each bar.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.ConcreteRebar.RebarInfos;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    public abstract partial class ConcreteInfoBase
    {
        public FrameSteelMaterial Material;
        IRebarParent parent;
        float pasayı;


        public ConcreteInfoBase(IRebarParent parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// For an info made before its element is known (Floors make theirs this way); Parent is
        /// set later.
        /// </summary>
        protected ConcreteInfoBase()
        {
        }

        /// <summary>
        /// Filled by subclasses' Update or by CreateCopy; until set it is null, which Rebars passes
        /// on as null.
        /// </summary>
        public List<RebarBase> rebarslist;

        public IRebarParent Parent { get => parent; set => parent = value; }
        /// <summary>
        /// Distance (m) from the concrete's face to the longitudinal bars' axis.
        /// </summary>
        public float PasPayı { get => pasayı; set => pasayı = value; }
        /// <summary>
        /// Builds a new array on each read, so changing that array does not alter rebarslist.
        /// </summary>
        public RebarBase[] Rebars { get { return rebarslist?.ToArray(); } }

        public Entity[] CreateEntity()
        {
            return null;
        }

        /// <summary>
        /// Does nothing in the base; subclasses rebuild rebarslist here.
        /// </summary>
        public virtual void Update()
        {

        }

        public virtual SurfaceRebarInfo GetRebarSurfaceInfo()
        {
            return null;
        }

        public ConcreteInfoBase CreateCopy(IRebarParent parent)
        {
            // MemberwiseClone is shallow: Material and any subclass fields such as stirrup objects
            // stay shared with the original, so only parent and the rebar list are replaced below.
            var copy = (ConcreteInfoBase)MemberwiseClone();
            copy.parent = parent;
            // Each bar is copied for the new parent; a null list stays null.
            copy.rebarslist = rebarslist?.Select(r => r.CreateCopy(parent)).ToList();
            return copy;
        }

        private void ChangeReferenceCopy()
        {

        }

        public virtual RebarLocationInfoInfo[] GetSectionLongituanlRebarInfo(ZENTEZO.Graphics.Vector3d pos, ZENTEZO.Graphics.Vector3d v1, ZENTEZO.Graphics.Vector3d v2, ZENTEZO.Graphics.Vector3d normal)
        {
            return null;
        }
    }

    public abstract class FrameConcreteInfo : ConcreteInfoBase
    {
        public FrameConcreteInfo(IRebarParent parent) : base(parent)
        {
        }

        public override RebarLocationInfoInfo[] GetSectionLongituanlRebarInfo(ZENTEZO.Graphics.Vector3d pos, ZENTEZO.Graphics.Vector3d v1, ZENTEZO.Graphics.Vector3d v2, ZENTEZO.Graphics.Vector3d normal)
        {
            return null;
        }
    }

    public abstract class SurfaceConcreteInfoBase : ConcreteInfoBase
    {
        float mainrebarangle;

        public SurfaceConcreteInfoBase(IRebarParent parent) : base(parent)
        {
        }

        protected SurfaceConcreteInfoBase()
        {
        }

        public float MainRebarAngle { get => 0; set { } }

        /// <summary>
        /// The surface the info reinforces (its Parent).
        /// </summary>
        public new SurfaceElement ElementStructure => Parent as SurfaceElement;
    }

}
