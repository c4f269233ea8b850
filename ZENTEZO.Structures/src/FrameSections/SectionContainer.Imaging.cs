/*
 * Holds the imaging and meshing side of SectionContainer. Two flags record horizontal and vertical
 * flipping of the section, and a third records whether its finite-element section has been
 * created. A GDI import releases native drawing handles. The remaining members cover bound shape
 * data at a given offset, the section's finite-element mesh, and rotation of the drawn polygon
 * about a centre chosen by its horizontal, vertical and rotate docks.
 */
using System;
using System.Drawing;
using System.Windows.Media.Imaging;
using CoreApi.Alingment;
using CoreApi.AutoSaving;
using CoreApi.Design.SectionClass;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.PolygonConverter;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Windows;
using UnitConversionLib;
using Vector2d = ZENTEZO.Graphics.Vector2d;
using SectionDesigner.ModelingInfo;
using SectionDesigner;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Materials;
using System.Drawing.Drawing2D;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using RegionData = SectionDesigner.RegionData;

namespace ZENTEZO.Structures.FrameSections
{
    public partial class SectionContainer : AutoSavable
    {
        #region Fields

        /// <summary>
        /// Horizontal flip state of the section; a bool field starts false, so the section is
        /// unflipped until set.
        /// </summary>
        private bool flipx;
        /// <summary>
        /// Vertical flip state, the counterpart of flipx, also unflipped by default.
        /// </summary>
        private bool flipy;
        /// <summary>
        /// Internal so that other types in the assembly can read or reset it; starts false, meaning
        /// no finite-element section yet.
        /// </summary>
        internal bool fesectioncreated = false;


        #endregion Fields

        #region Native

        /// <summary>
        /// Binds the Win32 GDI DeleteObject function, which frees a GDI object such as a bitmap,
        /// pen or brush handle. A bitmap handle from Bitmap.GetHbitmap, for example, is not freed
        /// by the garbage collector and must be released through this call. It returns false when
        /// the handle is not valid or is still selected into a device context.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        #endregion Native
        #region Constructors
        #endregion Constructors
        #region Methods
        #region Getting bound

        private PointF[] ToPointArray(Vector2d[] points)
        {
            return null;
        }

        #endregion Getting bound
        #region Section Polygons Processes

        public RegionData GetSectionBoundShapeData(float sectionboundofset)
        {

            return null;
        }

        #endregion Section Polygons Processes
        #region Solid model
        #endregion Solid model
        #region Plane Processes


        #endregion Plane Processes

        #region Section Mesh

        internal SectionFeMeshInfo[] CreateSectionMesh()
        {
            return null;
        }

        #endregion Section Mesh
        #region Section Imaging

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
        #endregion Properties
        #region Overridings
        #endregion Overridings

    }
}
