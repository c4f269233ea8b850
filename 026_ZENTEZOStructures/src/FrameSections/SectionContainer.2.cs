using System;
using System.Drawing;
using System.Windows.Media.Imaging;
using CoreApi.Alingment;
using CoreApi.AutoSaving;
using CoreApi.Design.SectionClass;
using ExpressionEvaluator;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures.FemComponents.Properties;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.PolygonConverter;
using ZENTEZO.Structures.FrameSections.SectionClassifiers;
using ZENTEZO.Structures.MemberPlates;
using ZENTEZO.Structures.Projects;
using ZENTEZO.Structures.Shells;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Units;
using System.Windows;
using UnitConversionLib;
using Vector2d = ZENTEZO.Graphics.Vector2d;
using SectionDesigner.ModelingInfo;
using SectionDesigner;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.MaterialSections;
using Backup;
using ZENTEZO.FiniteElements.Releases;
using ZENTEZO.FiniteElements.Nodes;
using ZENTEZO.Structures.Loads.LoadPatterns;
using ZENTEZO.Structures.Loads.LoadCombinations;
using CoreApi.Loads.Combinations;
using System.Drawing.Drawing2D;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace ZENTEZO.Structures.FrameSections
{
    public class SectionContainer : AutoSavable
    {
        #region Fields

        private bool flipx;
        private bool flipy;
        internal bool fesectioncreated = false;


        #endregion Fields

        #region Native

        /// <summary>
        /// Releases a GDI object handle. An HBITMAP from Bitmap.GetHbitmap is not freed when the
        /// Bitmap is disposed, so it has to go through this call. The handle must not be used after
        /// it.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        #endregion Native

        #region Constructors

        public SectionContainer(GeometricSection section)
        {
           
        }

        #endregion Constructors

        #region Methods

        public bool IsEqualSection(SectionContainer other)
        {
            return true;
        }

        public bool IsVaribleSection()
        {
            return true;
        }

        public override bool Equals(object obj)
        {
            return true;
        }

        public SectionContainer CreateCopy()
        {

            return null;
        }

        public GeometricSection BaseSection
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        public bool FlipX
        {
            get
            {
                return true;
            }

            set
            {
            }
        }

        public bool FlipY
        {
            get
            {
                return true;
            }

            set
            {
            }
        }

        #region Getting bound

        public SectionBound GetBound()
        {
            return default;
        }

        public SectionBound GetBound(FrameEndAxis axis)
        {
            return default;
        }

        public GraphicsPath GetGeometricPath(out RectangleF Bound)
        {
            // Bound is an out parameter, so it has to be assigned on every return path, including
            // one that returns no path.
            Bound = RectangleF.Empty;
            return null;
        }

        private PointF[] ToPointArray(Vector2d[] points)
        {
            return null;
        }

        #endregion Getting bound

        #region Section Polygons Processes

        public ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {

            return null;
        }

        public RegionData GetSectionBoundShapeData(float sectionboundofset)
        {

            return null;
        }

        #endregion Section Polygons Processes

        #region Solid model

        public SolidFaceBrep[] CreateBrepSolidFace(Vector3d origin, Vector3d v1, Vector3d v2, double v2scale, double v3scale, SectionPolygonPointsType edgetype, bool isaddhole = true)
        {

            return null;
        }

        #endregion Solid model

        #region Plane Processes

        public SectionConectionPlaneInfo[] GetConnectionPlanesInfo(bool isherşeyial = false)
        {
            return null;
        }

        public virtual SectionBoltConnecttablePlaneInfo[][] GetBoltConnectablePlanesInfo(bool useroundingcorner)
        {

            return null;
        }

        public virtual SectionWeldConnecttablePlaneInfo[] GetWeldConnectablePlanesInfo()
        {
            return null;
        }

        public virtual SectionWeldSectionInfo[] GetWeldSectionInfo()
        {
  

            return null;
        }

        public virtual SectionWeldInfo[] GetWeldInfo()
        {

            return null;
        }


        #endregion Plane Processes

        #region Section Mesh

        internal SectionFeMeshInfo[] CreateSectionMesh()
        {
            return null;
        }

        #endregion Section Mesh

        #region Section Imaging

        public Bitmap GetSectionImageOld(int witdh, int height, float angle)
        {
            return null;
          
        }


        public BitmapSource GetSectionImage(int witdh, int height, float angle)
        {
            return null;
        }

        public BitmapSource GetSectionImageDock(int witdh, int height, FrameVerticalDock verticaldock, FrameHorizontalDock horizontaldock, FrameRotateDock rotatedock, float rotateangle = 0f)
        {
            return null;
    
        }

        private void RotatePolygon(System.Drawing.Graphics grp, FrameHorizontalDock horizontaldock, FrameVerticalDock verticaldock, FrameRotateDock rotatedock, float angle, float height)
        {
          
        }

        private Vector2d CalculateRotationCenter(FrameHorizontalDock fidock, FrameVerticalDock fvdock, FrameRotateDock frock)
        {
            return default;
        }

        #endregion Section Imaging

        #endregion Methods

        #region Properties

        public System.Windows.Media.ImageSource Image
        {
            get
            {
                return null;
            }
        }

        public float A
        {
            get
            {
                return 0;
            }
        }

        public float WeightScaler
        {
            get
            {
                return 0;
            }
        }



        public float Av2
        {
            get
            {
                return 0;
            }
        }

        public float Av3
        {
            get
            {
                return 0;
            }
        }

        public float AL

        {
            get
            {
                return 0;
            }
        }

        public float Cw
        {
            get
            {
                return 0;
            }
        }

        /// <summary>  
        /// kesit için burulma katsayısı  
        /// </summary>  
        public float It
        {
            get
            {
                return 0;
            }
        }

        /// <summary>  
        /// kesit y ekseni  atalet momenti  
        /// </summary>  
        public float I2
        {
            get
            {
                return 0;
            }
        }

        /// <summary>  
        /// kesit z ekseni atalet momenti  
        /// </summary>  
        public float I3

        {
            get
            {
                return 0;
            }
        }

        /// <summary>  
        /// kesit yz ekseni atalet momenti  
        /// </summary>  
        public float I23
        {
            get
            {
                return 0;
            }
        }

        public float i2
        {
            get
            {
                return 0;
            }
        }

        public float i3
        {
            get
            {
                return 0;
            }
        }

        public float Wel_2
        {
            get
            {
                return 0;
            }
        }

        public float Wel_3
        {
            get
            {
                return 0;
            }
        }

        public float Wpl_2
        {
            get
            {
                return 0;
            }
        }

        public float Wpl_3
        {
            get
            {
                return 0;
            }
        }

        public FrameSectionFE FeSection
        {
            get
            {
                return null;
            }

            set { }
        }
        #endregion Properties

        #region Overridings
        public void CreateFeSection()
        {

        }



        public override string ToString()
        {
         
            return null;
        }
        #endregion Overridings


        public TestDirection[] TestPolytoWall()
        {
            return null;
        }

    }
}
