using System;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Blocks;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Windows.Media.Media3D;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements;
using SectionDesigner;
using ZENTEZO.Structures.Material;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.BarDesigns;
using ZENTEZO.Structures.Design.BarDesigns;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.ConcreteRebar.BarDesigns.BarDesignInfos;
using ZENTEZO.Structures.ConcreteRebar.BarDesigns.BarDesignInfos.Helpers;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// عنصر تیروار فونداسیون
    /// </summary>
    public class FoundationContinuous : ConcreteBeamBase, IFoundation, IAncharableObject, IRebarParent
    {
        internal ConFoundConcreteInfo beamconcreteinfo;

        private float b;
        private float b0;
        private float d1;
        private float d2;
        private float d3;
        protected FoundationSingleShape p_footingtype;

        internal ConcreteBeam lastbeamfe;
        internal MatSlab[] lastslpafe;

        private MatSlab[] abn;

        /// <summary>
        /// مشخصات میلگرد
        /// </summary>
        [NonSerialized]
        private object foundabarinfo;

        #region ctor


        /// <summary>
        /// The getter returns null whatever was assigned, and the setter keeps nothing, so a value
        /// written here cannot be read back.
        /// </summary>
        public ConcreteInfoBase ConcreRebarInfo
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public FoundationContinuous()
        {
        }

        /// <summary>
        /// Always reports true, with no check of dimensions or reinforcement.
        /// </summary>
        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }

        public FoundationContinuous(Vector3d node1, Vector3d node2)
        {
        }
        #endregion


        #region Properties

        /// <summary>
        /// رقوم ارتفاع ایجاد شده برای تیر فونداسیون
        /// </summary>
        public double Z
        {
            // The getter always returns 0, and the setter discards the value it is given.
            get
            {
                return 0;
            }
            set
            {
            }
        }



        protected override void UpdateDesignType()
        {

        }

        public float B
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public float B0
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public float D1
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public float D2
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public float D3
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// This is read-only with no setter and always returns 0f. It does not reflect B, D1, D2 or
        /// D3.
        /// </summary>
        public float D
        {
            get
            {
                return 0f;
            }
        }

        /// <summary>
        /// Returns null rather than an empty array, so callers must check for null before
        /// iterating.
        /// </summary>
        public Frames.Column[] Columns
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// Returns the default SectionBound for both ends, so isstart has no effect on the result.
        /// </summary>
        protected override SectionDesigner.SectionBound GetDockBound(bool isstart)
        {
            return default;
        }

        public FoundationSingleShape FootingType
        {
            get
            {
                return default;
            }
            set
            {
            }
        }
        #endregion
        #region functions


        protected override StructureElement[] GetInnerMeshElements_inner()
        {
            return null;
        }

        public MatSlab[] CuttetSlaps
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// C# requires every out argument to be assigned before return, so callers always get
        /// isValid false and all three values zero. Check isValid before using them.
        /// </summary>
        private void ComputeSectionParameters(out bool isValid, out float first, out float second, out float third)
        {
            isValid = false;
            first = 0;
            second = 0;
            third = 0;
        }

        public ZENTEZO.Structures.StructureElements.Frames.ConcreteBeam CreateFoundationBeamIfExist()
        {
             return null;
        }

        public override ElementConnectivityInfo[] CreateConnectivityInfoNew(double ofset, ConnectivtyInfoType infotype)
        {
           
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty array, so check for null before enumerating nodes.
        /// </summary>
        public override NodeSt[] Nodes
        {
            get
            {
                return null;
            }
        }

        public override void CreateIsolatedFoundationFeModel()
        {

        }

        public override void CreateFiniteElement()
        {
        }

        private void CreateFiniteElementInner()
        {

           
        }

        private ZENTEZO.FiniteElements.Groups.MultiElementGroup CreateElementGroup(bool option)
        {
            return null;
        }

        public override ZENTEZO.FiniteElements.ElementType ElementType
        {
           get
            {
                return default;
            }
        }


        public void CreateFoundationContinuous(Vector3d node1, Vector3d node2)
        {
            
                }

        public override void CreateEntity()
        {
        }

        protected override void UpdateStructureElementInner()
        {
        }

        private void UpdateGeometry(Vector3d startPoint, Vector3d endPoint)
        {
        }

        internal SectionDesigner.GeometricSection CreateGeometricSection()
        {
           
            return null;
        }

        public object FoundationBarInfo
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
        #region interface implementations
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IAncharableObject reference. It does not share storage with any class-level material.
        /// </summary>
        Materials.FrameConcreteMaterial IAncharableObject.Material
        {
            get
            {
                return null;
            }
            set
            {

            }
        }

        /// <summary>
        /// Reachable only through an IAncharableObject reference, and it always returns 0 as the
        /// height.
        /// </summary>
        float IAncharableObject.GetH()
        {
            return 0;
        }

        StructureElement IAncharableObject.StructureElement
        {
            get
            {
                return null;
            }
        }

        protected override FiniteElements.SectionCuts.SectionCutGroups[] GetSectionCutsGroups_inner()
        {
            return null;
        }

        #endregion
    }
}
