using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Diagnostics;
using System.Xml.Serialization;
using Drawing.Entities;
using System;

namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    /// <summary>
    /// Base for members taking part in a cut. Selection state comes only through explicit
    /// ISelectable members.
    /// </summary>
    public abstract partial class CutElement:CoreApi.AutoSaving.AutoSavable,ISelectable
    {

        #region Genel
        

        internal int cutelementid;
        private PlaneCutOptionMulti planecutoption;
        private Cut parentcut;
        private float intersectangle;
        private bool isselected;
        private bool ismanuelselected;

        /// <summary>
        /// Assigning the current value raises no change notification. The same rule holds for
        /// ParentCut and IntersectAngle.
        /// </summary>
        public PlaneCutOptionMulti ElementPlaneCutOption {

            get {
                return this.planecutoption;
            }
            set {
                if (this.planecutoption==value)
                {
                    return;
                }
                this.planecutoption = value; OnProperyChanged(); }
        
            }

        public Cut ParentCut { get {
    return parentcut;
} set {
    if (parentcut==value)
    {
        return;
    }
    parentcut=value; OnProperyChanged();
} }


        public float IntersectAngle { 
            get 
            {
    return intersectangle;
            }
            // This is an exact float comparison, so any tiny difference counts as a change.
            set {
    if (intersectangle==value)
    {
        return;
    }
                this.intersectangle = value; OnProperyChanged();
}
        }


        bool ISelectable.Selected { get => isselected; set => isselected = value; }
        bool ISelectable.IsManuelSelected { get => ismanuelselected; set => ismanuelselected = value; }


        public abstract Model GetModel();

        public abstract IContainModel GetElement();

        public abstract float GetTotalBoundOfset();


        object ISelectable.SelectedTag => null;

        void ISelectable.SelectEntity(System.Drawing.Color? color, System.Drawing.Color? edgecolor, Mode mode)
        {
        }

        void ISelectable.DeSelectEntity()
        {
        }

        #endregion


        #region SolidCut
        internal CutElement() : base() { }

        public CutElement( PlaneCutOptionMulti elementplanecutoption) : base()
        {
            this.ElementPlaneCutOption = elementplanecutoption;
        }
        [NonSerialized]
        internal CutElement copy;
        
        internal void RefreshCopy()
        {
        }
        public virtual CutElement CreateCopy()
        {
           return null;
        }

        /// <summary>
        /// Shallow copy: ParentCut, the plane option and the other reference fields are shared with
        /// the original.
        /// </summary>
        public CutElement CopyMemberWise()
        {
            return (CutElement)MemberwiseClone();
        }


        #endregion
    }
}
