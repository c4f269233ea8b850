/*
 * Base for connectors. It holds the creating type behind an undo/redo property and reports, by
 * default, no connected parts, elements or drawing parts. AddConnectorToConnectedElements passes
 * the depended elements and the used structure elements, in that order, to the ConnectionElement
 * hooks. GetUsedStructureElements returns whatever the subclass reports as
 * ConnectedStructureElement.
 */
using System.ComponentModel;

using System.Runtime.CompilerServices;

using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.UndoRedo;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.Connections.Connectors
{
    public abstract partial class Connector : ConnectionElementDrawAble
    {
        /// <summary>
        /// Backing field for CreatingType. The constructor and the undo property's direct setter
        /// write it without going through UndoRedoManager.
        /// </summary>
        internal ConnectorCreatingType m_STARConnectionCreatingType;

       

        /// <summary>
        /// Registers a getter, a setter that writes the field directly, and a setter that goes
        /// through CreatingType.
        /// </summary>
        internal static readonly UndoRedoProperty<Connector> CreatingTypeProperty = UndoRedoManager.Register<ConnectorCreatingType, Connector>(nameof(CreatingType), (element) => element.CreatingType, (element, newvalue) => element.m_STARConnectionCreatingType = newvalue, (element, newvalue) => element.CreatingType= newvalue);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "Connector";
        }

        public ConnectorCreatingType CreatingType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_STARConnectionCreatingType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assignments go through UndoRedoManager.ApplyProperty instead of writing the
                // field.
                UndoRedoManager.ApplyProperty(this, CreatingTypeProperty, value);
            }
        }

        [Browsable(false)]
        public virtual StructureElement[] ConnectedStructureElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The defaults here and below return null, not empty arrays, so subclasses that
                // connect nothing still report null.
                return null;
            }
        }
        [Browsable(false)]
        public virtual ConnectionParts.Part[] ConnectedPart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        public virtual IDrawingPart[] ConnectedDrawingParts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override ConnectionElement[] GetDependedElements()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override StructureElement[] GetUsedStructureElements()
        {
            // Used elements are whatever the subclass reports as connected, and may be null.
            return this.ConnectedStructureElement;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddConnectorToConnectedElements()
        {
            // Depended elements are passed before the used structure elements.
            this.ConnectedElementAboutToDependedOn2(this.GetDependedElements());
            this.ConnectedElementAboutToDependedOn(this.GetUsedStructureElements());
          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UnLoadInner()
        {
            base.UnLoadInner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Connector() : base()
        {
            // New connectors start as Bolt; this writes the field directly, without an undo step.
            m_STARConnectionCreatingType = ConnectorCreatingType.Bolt;
        }
    }
}
