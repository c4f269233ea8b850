using System;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.StructureElements
{
    // Members StructureElement's own methods use: material and section for the sameness checks,
    // the model cache, the connector filter and the element's state flags.
    public abstract partial class StructureElement
    {
        /// <summary>
        /// The element's material (an element with a material of its own kind overrides it).
        /// </summary>
        public virtual FrameMaterial Material { get; set; }

        /// <summary>
        /// The element's finite-element nodes: the finite-element node of each of its nodes (made
        /// at the node's position when the node has none yet).
        /// </summary>
        NodeFE[] IPhysicalElement.Nodes => Nodes?.Select(d => d.NodeFe ?? new NodeFE(d.Position)).ToArray();

        /// <summary>
        /// The element's section (members override it with their section container).
        /// </summary>
        public virtual SectionContainer SectionPropertie => null;

        /// <summary>
        /// The same kind of element.
        /// </summary>
        public bool IsSameObject(StructureElement element)
        {
            return element != null && element.GetType() == GetType();
        }

        /// <summary>
        /// The same material.
        /// </summary>
        public bool IsSameProperties(StructureElement element)
        {
            return element != null && Equals(Material, element.Material);
        }

        /// <summary>
        /// Builds the element's mathematical model; elements with a model of their own override it.
        /// </summary>
        protected virtual Model CreateMathematicModel()
        {
            return null;
        }

        /// <summary>
        /// Connectors that change nothing on the element: none given, or none that is not null.
        /// </summary>
        protected bool IsAddNotEffectElement(params Connector[] connectors)
        {
            return connectors == null || connectors.All(d => d == null);
        }

        StructureMemberGrouping strmemb;

        StructureMemberGrouping _StrMemb => strmemb ?? (strmemb = new StructureMemberGrouping(this));

        /// <summary>
        /// Snap entities of the element; elements with snap entities override it.
        /// </summary>
        protected virtual ZENTEZO.Graphics.Drawing.Entities.Entity[] GetSnapsEntitiesInner()
        {
            return new ZENTEZO.Graphics.Drawing.Entities.Entity[0];
        }

        /// <summary>
        /// The element's connectors (cuts included).
        /// </summary>
        public Connector[] Connectors => _Connectors.ToArray();

        /// <summary>
        /// The element's name as its naming gives it.
        /// </summary>
        public string GetNameString()
        {
            return Naming?.GetName();
        }

        /// <summary>
        /// Element whose mesh parts these are (set by GetInnerMeshElements).
        /// </summary>
        public Guid ParentGuid { get; set; }

        /// <summary>
        /// The element's identity, handed to its mesh parts as their ParentGuid.
        /// </summary>
        public Guid Guid { get; } = Guid.NewGuid();

        /// <summary>
        /// Set while the element was added to the model since the last update.
        /// </summary>
        public bool Added { get; set; }

        /// <summary>
        /// Set while the element is listed among the model's updated elements.
        /// </summary>
        public bool UpdateNews { get; set; }

        public bool IsSelected => Selected;

        /// <summary>
        /// Elements of the construction sequence (temporary supports...) that the drawing may hide.
        /// </summary>
        public bool IsConstructionSequenceElement { get; set; }

        /// <summary>
        /// After an update: the element takes back the selection it had.
        /// </summary>
        public void RestoreState()
        {
            if (Selected) SelectEntity(null, null, default);
        }

        /// <summary>
        /// Refreshes what depends on the element: its connectivity and its mathematical model.
        /// </summary>
        protected void UpdateRelatedData()
        {
            DeleteConnectivityInfo();
            ResetMathematicModel();
        }
    }
}
