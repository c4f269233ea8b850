using ZENTEZO.Structures.StructureElements.Bolts;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.GrossPropertyComponent.GrossPropertyInstance;
using ZENTEZO.Structures.ConcreteRebar.Tools.BarDevelopmentLength;
using ZENTEZO.Structures.ConcreteRebar.ConcreteComponents;
using ZENTEZO.Structures.ConcreteRebar;
using SectionDesigner;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    /// <summary>
    /// Concrete column between two points that can act as a rebar parent and as an anchorable
    /// object.
    /// </summary>
    public class ConcreteColumn : Column, IAncharableObject,IRebarParent
    {
        internal ConcreteInfos.ColumnConcreteInfo columnconcreteinfo;


        public ConcreteColumn(Vector3d p1, Vector3d p2, GeometricSection section, FrameConcreteMaterial FrameMaterial) : base(p1, p2, section, FrameMaterial)
        {
        }

        /// <summary>
        /// Returning true lets this column be added to steel assemblies.
        /// </summary>
        public override bool IsAvaibleForSteelAssembly() { return true; }
        /// <summary>
        /// Parameterless constructor sets nothing, so columnconcreteinfo stays null until assigned.
        /// </summary>
        public ConcreteColumn() { }

        /// <summary>
        /// Returning true lets anchor-bolt holes be cut through this column.
        /// </summary>
        internal override bool IsBoltAnchorHoleCutable()
        {
            return true;
        }
        #region Rebar Region

        private void UpdateStirrupInfo()
        {
        }
        #endregion
        public override void CreateFrame(Vector3d firspoint, Vector3d secontpoint)
        {
        }



        #region Interface (IAnchorable)Mathods

        FrameConcreteMaterial IAncharableObject.Material { get => null; set { } }

        float IAncharableObject.GetH()
        {
            return 0;
        }

        StructureElement IAncharableObject.StructureElement { get => null; }
        #endregion
        #region new
        public ConcreteInfos.ConcreteInfoBase ConcreRebarInfo
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        #endregion

        public override StructureElement CreateCopyProperties()
        {
            return null;
        }
    }

}
