/*
 * Declares GeneralFeaPlate, a plate that belongs to the structural model through SurfaceElement
 * and to finite-element analysis through FeSurfaceElement. Every getter and method shown returns
 * the default value of its return type, and every setter and CreateFeaPlate has an empty body, so
 * the members share no state and need no call order. Several FeSurfaceElement members are
 * implemented explicitly, which means callers can reach them only through a reference typed as
 * that interface.
 */
using ZENTEZO.Base;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Geometry;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureInterfaces;
using ZENTEZO.SolidL;




namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public class GeneralFeaPlate : SurfaceElement, FeSurfaceElement
    {




        private float thickness;
        private ZENTEZO.Structures.Materials.FrameMaterial material;

        /// <summary>
        /// Takes one outer boundary wire and, through params, any number of hole wires, so a caller
        /// may pass none.
        /// </summary>
        public void CreateFeaPlate(Wire bound, params Wire[] delikler) { }




        public float Thickness
        {
            get { return default(float); }
            set {

            }
        }


        public override ZENTEZO.SolidL.Solid CreateConnectivityBoundSolidInner(double solidofset) { return default(ZENTEZO.SolidL.Solid); }



        public override NodeSt[] Nodes
        {
            get { return default(NodeSt[]); }

        }



        public override void CreateFiniteElement() { }

        public override float FeThickness
        {
            get { return default(float); }
        }



        public override ZENTEZO.FiniteElements.ElementType ElementType
        {
            get { return default(ZENTEZO.FiniteElements.ElementType); }
        }



        public ZENTEZO.Structures.Materials.FrameMaterial Material
        {
            get { return default(ZENTEZO.Structures.Materials.FrameMaterial); }

            set
            {

            }
        }
        /// <summary>
        /// Because this is an explicit interface member, a GeneralFeaPlate variable does not expose
        /// it; the object must first be cast to FeSurfaceElement.
        /// </summary>
        StructureElement FeSurfaceElement.StructureElement
        {
            get { return default(StructureElement); }
        }

        ZENTEZO.SolidL.SolidFaceBrep FeSurfaceElement.TestFace
        {
            get { return default(ZENTEZO.SolidL.SolidFaceBrep); }
        }

        ZENTEZO.SolidL.SolidFaceBrep FeSurfaceElement.CenterFace
        {
            get { return default(ZENTEZO.SolidL.SolidFaceBrep); }
        }



        private ZENTEZO.SolidL.SolidFaceBrep CreateCenterFace() { return default(ZENTEZO.SolidL.SolidFaceBrep); }









        /// <summary>
        /// This is separate from the public Material property above, which has a different type,
        /// FrameMaterial. This one is typed MaterialFE and is resolved only through
        /// FeSurfaceElement.
        /// </summary>
        ZENTEZO.FiniteElements.MaterialFE FeSurfaceElement.Material
        {
            get { return default(ZENTEZO.FiniteElements.MaterialFE); }
        }


        ZENTEZO.Structures.Materials.MaterialBase FeSurfaceElement.MaterialYapı
        {
            get { return default(ZENTEZO.Structures.Materials.MaterialBase); }
        }

        NodeSt[] FeSurfaceElement.MeshNewNodes
        {
            get { return default(NodeSt[]); }

            set
            {

            }
        }

    }

}
