/*
 * Base for sections described by a 2D outline. Nearly every query starts from GetSectionShapeData
 * with a quality level that each derived type supplies: bound, name hash, connection and weld
 * planes, images, dock offsets, finite-element values and 3D faces.
 * UpdateSectionMeshanicalProperty meshes the high-quality outline and copies the results into the
 * properties inherited from AnalysisSection. Section images are drawn by joining
 * CalculateDockOfset with an angle chosen from the rotate dock. Many virtual members here return
 * null, zero or this, and derived types give the real answers.
 */
namespace SectionDesigner
{
    using CoreApi;
    using CoreApi.Alingment;
    using CoreApi.Design.SectionClass;
    using CoreApi.Extensions;
    using CoreApi.Settings;
    using SectionDesigner.Design;
    using SectionDesigner.ModelingInfo;
    using SectionDesigner.SectionRegions;
    using ZENTEZO.FiniteElements;
    using ZENTEZO.Graphics;
    using ZENTEZO.SolidL;
    using ZENTEZO.Structures.Loads;
    using ZENTEZO.Structures.Materials;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows.Media;
    using System.Windows.Media.Media3D;
    using RectangleF = System.Drawing.RectangleF;

    /// <summary>
    /// Geometriksel özellileri olan kesitler, çokgen kesitleri gibi rectanglesection die bu sınıfdan miras alıyor. rect sectionun
    /// 4 tane noktası olduyu için bu noktaları buradaki kesite uygulayabiliyoruz.
    /// </summary>
    public abstract partial class GeometricSection : AnalysisSection
    {

        // Bu bassedn türeyen sınıflar dataları aynan kalmasına dikkat etmek gerekiyor

        public Setting[] settings;

        /// <summary>
        /// Yapıyı mesh edildiğinde oluşacak path noktalarının mesh uzunluğu
        /// </summary>
        public static float PathPointsDistance = 10;





        #region Rounding Funtion
        /// <summary>
        /// The one source of outline data for every method below. The type picks which variant is
        /// built (low or high quality, with or without corner radii, preview, weld geometry).
        /// </summary>
        public abstract ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type);
        #endregion

        #region Python Inları
        /// <summary>
        /// Çalışma zamanı içerinde elimizde olan tüm gdi32 bellekteki nesneleri yok eder. Buda from Interop ile
        /// obje oluşturduğumuzda artan bellek maliyetini yok etmeye yarar.
        /// </summary>
        /// <param name="hObject"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Meshes the low-quality outline with a steel material named "Steel", the shared settings
        /// and the section name. Nothing is stored on this object.
        /// </summary>
        public ZENTEZO.FiniteElements.FrameSectionFE CreateFeSection()
        {
            FrameSectionFE section = Calculater.SectionCalculater.CreateFeSection(GetSectionShapeData(SectionPolygonPointsType.LowQuality), new ZENTEZO.Structures.Materials.FrameSteelMaterial("Steel"), settings, SectionName);
            return section;
        }

        public GeometricSection()
        {
        }
        #endregion




        #region Kesit Ölçüleri İçin


        /// <summary>
        /// Empty hook for derived types.
        /// </summary>
        public virtual void AssingManuelSectionProperty()
        {
        }


        /// <summary>
        /// Meshes the high-quality outline and copies the results into the inherited properties.
        /// The FE 22 values feed the Y properties and the 11 values feed the Z properties; AV3 goes
        /// to ShearAreaZ and AV2 to ShearAreaY. ProductOfInertia is forced to 0. Plastic moduli,
        /// warping constant and LocalBucklingArea are not touched and keep whatever they held.
        /// </summary>
        public virtual void UpdateSectionMeshanicalProperty()
        {

            FrameSectionFE section = Calculater.SectionCalculater.CreateFeSection(
            this.GetSectionShapeData(SectionPolygonPointsType.HighQuality), new ZENTEZO.Structures.Materials.FrameSteelMaterial("Steel"), settings, SectionName);

            Area = (float)section.A;
            MomentOfInertiaY = (float)section.I22;
            ElasticModulusY = (float)section.Z22;
            RadiusOfGyrationY = (float)section.R22;
            MomentOfInertiaZ = (float)section.I11;
            ElasticModulusZ = (float)section.Z11;
            RadiusOfGyrationZ = (float)section.R11;
            ShearAreaZ = (float)section.AV3;
            ShearAreaY = (float)section.AV2;
            ProductOfInertia = 0;
            TorsionConstant = (float)section.IT;
        }

        /// <summary>
        /// Clamps the section values to usable numbers. Area below 10 becomes 10, but a NaN area
        /// stays NaN because NaN &lt; 10 is false. For each other value, a negative, NaN or
        /// infinite result becomes 10 while zero is kept. Example: MomentOfInertiaY = -3 becomes
        /// 10, and 0 stays 0.
        /// </summary>
        private void controlvalues()
        {
            if (Area < 10)
                Area = 10;

            if (MomentOfInertiaY < 0 || float.IsNaN(MomentOfInertiaY) || double.IsInfinity(MomentOfInertiaY))
                MomentOfInertiaY = 10;
            if (ElasticModulusY < 0 || float.IsNaN(ElasticModulusY) || double.IsInfinity(ElasticModulusY))
                ElasticModulusY = 10;
            if (RadiusOfGyrationY < 0 || float.IsNaN(RadiusOfGyrationY) || double.IsInfinity(RadiusOfGyrationY))
                RadiusOfGyrationY = 10;

            if (MomentOfInertiaZ < 0 || float.IsNaN(MomentOfInertiaZ) || double.IsInfinity(MomentOfInertiaZ))
                MomentOfInertiaZ = 10;
            if (ElasticModulusZ < 0 || float.IsNaN(ElasticModulusZ) || double.IsInfinity(ElasticModulusZ))
                ElasticModulusZ = 10;
            if (RadiusOfGyrationZ < 0 || float.IsNaN(RadiusOfGyrationZ) || double.IsInfinity(RadiusOfGyrationZ))
                RadiusOfGyrationZ = 10;

            if (ShearAreaZ < 0 || float.IsNaN(ShearAreaZ) || double.IsInfinity(ShearAreaZ))
                ShearAreaZ = 10;
            if (ShearAreaY < 0 || float.IsNaN(ShearAreaY) || double.IsInfinity(ShearAreaY))
                ShearAreaY = 10;

            if (TorsionConstant < 0 || float.IsNaN(TorsionConstant) || double.IsInfinity(TorsionConstant))
                TorsionConstant = 10;
        }

        #endregion


        /// <summary>
        /// Fiziki geometrisine bağlı kalarak cızgıleri günceller.
        /// </summary>
        public virtual void UpdateSection()
        {
        }

        /// <summary>
        /// The bound of the section's outline (with corner radii).
        /// </summary>
        public virtual SectionBound GetBound()
        {
            // Uses the outline with corner radii. GeneralShapeSection overrides this.
            return GetSectionShapeData(SectionPolygonPointsType.WithCornerRadius).GetBound();
        }
        /// <summary>
        /// Names the section from a hash of its preview outline. Each path edge adds three bytes
        /// (X, Y and Length, each times 10 and cast to byte). The uppercase MD5 hex of that byte
        /// list is appended to "GeometricSection_". The name depends only on those bytes, not on
        /// holes or thickness. It is written straight into p_sectionname, bypassing the virtual
        /// SectionName setter.
        /// </summary>
        protected virtual void UpdateName()
        {
            var geom = GetSectionShapeData(SectionPolygonPointsType.Preview);
            List<byte> data = new List<byte>();
            foreach (var item in geom.PathEdges)
            {
                data.Add((byte)(item.X * 10));
                data.Add((byte)(item.Y * 10));
                data.Add((byte)(item.Length * 10));
            }
            p_sectionname = "GeometricSection_" + System.Security.Cryptography.MD5.Create().ComputeHash(data.ToArray()).BytesToHexString().ToUpper();
        }


        /// <summary>
        /// Kesitlerin bağlatnı block kesitleri için
        /// Bu çizgiler kesitin bounduyla kesiştirilerek ofset oluşturulur. Overlapping kontrolu için
        /// sectionofset ile 
        /// </summary>
        /// <param name="sectionboundofset"></param>
        public virtual Vector2d[] GetConnectivtyTestBound(double sectionboundofset)
        {
            // Base has no connectivity test bound.
            return null;
        }

        /// <summary>
        /// Kesitin sınır çizgilerine kalınlık vererek (roundalanmada dahil) oluşturulan path çizimini yapar.
        /// </summary>
        /// <param name="Bound"></param>
        /// <param name="meshlength"></param>
        /// <returns></returns>
        public GraphicsPath GetGeometricPath(out RectangleF Bound, float? meshlength = null)
        {
            // Always uses the high-quality outline. A null meshlength lets the shape data sample
            // at its own spacing; otherwise edges are sampled at the given length. The per-edge
            // start points come back from the call but are not used.
            var data = GetSectionShapeData(SectionPolygonPointsType.HighQuality);


            GraphicsPath path;
            Vector2d[] Pathpointsstartindex;


            if (meshlength == null)
            {
                path = data.GetGeometricPath(out Pathpointsstartindex);
            }
            else
            {
                path = data.GetGeometricPath((float)meshlength, out Pathpointsstartindex);
            }

            // Bound is the GDI+ bounding box of the finished path, not the SectionBound of the
            // outline.
            Bound = path.GetBounds();
            return path;
        }

        /// <summary>
        /// Turns the centre of the points, from Vector2d.Center, into a float PointF.
        /// </summary>
        private PointF findcenter(Vector2d[] vectors)
        {
            var c = Vector2d.Center(vectors);
            return new PointF((float)c.x, (float)c.y);
        }

        /// <summary>
        /// Converts each vector to a float PointF; double precision is lost.
        /// </summary>
        private PointF[] ConvertVector2dToPointf(Vector2d[] vectors)
        {
            return vectors.Select((item) => new PointF((float)item.x, (float)item.y)).ToArray();
        }

        /// <summary>
        /// Kesitin bağlantı düzlemlerini geri döndürür. Düzlemlere dik apılan kesiti de içerisinde bünyesinde
        /// barındırır.
        /// </summary>
        /// <returns></returns>
        public virtual SectionConectionPlaneInfo[] GetConnectionPlanesInfo(bool isherşeyial = false)
        {
            // Each straight edge of the outline without its corner radii is a plane along the
            // member, its points in the outline's counter-clockwise order so that the plane's
            // normal faces out of the section. A main face lies on the section's bound and spans at
            // least half of that side of it (a flange's outer face, a web's back, a box's side);
            // the other faces (flange tips, web and inner flange faces) come only with isherşeyial.
            var data = GetSectionShapeData(SectionPolygonPointsType.WithoutCornerRadius);
            // The bound of the outline without corner radii. The side test compares edges against
            // it with a 1e-3 tolerance.
            var b = data.GetBound();
            // side checks three things: the edge is parallel to one axis (a1 ≈ a2), it lies on
            // that axis's bound minimum or maximum, and its length along the other axis is at
            // least half the bound size. Example with a bound width of 200 and Ymin = 0: edge
            // (0,0)-(120,0) has 240 ≥ 200 and is main, while edge (0,0)-(80,0) has 160 < 200 and
            // is not.
            bool side(double a1, double a2, double c1, double c2, double min, double max, double size) => Math.Abs(a1 - a2) < 1e-3 && (Math.Abs(a1 - min) < 1e-3 || Math.Abs(a1 - max) < 1e-3) && Math.Abs(c1 - c2) * 2 >= size;
            var list = new List<SectionConectionPlaneInfo>();
            foreach (var region in data.Regions)
            {
                var pts = region.GetPoints();
                // Shoelace sum over the region's points, wrapping with (i + 1) % n. A positive sum
                // means the points run counter-clockwise, and the edge keeps its p1→p2 order;
                // otherwise the two points are swapped.
                bool ccw = Enumerable.Range(0, pts.Length).Sum(i => pts[i].X * pts[(i + 1) % pts.Length].Y - pts[(i + 1) % pts.Length].X * pts[i].Y) > 0;
                // Only straight RegionEdgeLine edges become planes; arcs and other edge kinds are
                // skipped.
                foreach (var edge in region.PathEdges.OfType<RegionEdgeLine>())
                {
                    Vector2d p1 = edge.Points[0], p2 = edge.Points[1];
                    // Horizontal edges are tested against the Y bound and width, vertical edges
                    // against the X bound and height.
                    bool main = side(p1.Y, p2.Y, p1.X, p2.X, b.Ymin, b.Ymax, b.Width) || side(p1.X, p2.X, p1.Y, p2.Y, b.Xmin, b.Xmax, b.Height);
                    if (main || isherşeyial)
                        list.Add(ccw ? new SectionConectionPlaneInfo(p1, p2, main) : new SectionConectionPlaneInfo(p2, p1, main));
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Base has no bolt planes; derived sections return their own.
        /// </summary>
        public virtual SectionBoltConnecttablePlaneInfo[][] GetBoltConnectablePlanesInfo(bool useroundingcorner)
        {
            return null;
        }

        /// <summary>
        /// Base has no weld planes.
        /// </summary>
        public virtual SectionWeldConnecttablePlaneInfo[] GetWeldConnectablePlanesInfo()
        {
            return null;
        }


        /// <summary>
        /// Collects weld-section info from edges whose EdgeType is exactly Normal. An edge with any
        /// extra flag, such as Rounded added by RegionData.RoundEdges, fails the equality test and
        /// adds nothing.
        /// </summary>
        protected static SectionWeldSectionInfo[] createweldsectioninfo(ShapeSectionGraphicsData grapdata)
        {
            List<SectionWeldSectionInfo> list = new List<SectionWeldSectionInfo>();

            foreach (var item in grapdata.PathEdges)
            {
                if (item.EdgeType != RegionEdgeType.Normal)
                    continue;
                var weldinfos = item.GetSectionWeldInfo(70, 15);
                if (weldinfos.Length > 0)
                    list.AddRange(weldinfos);
            }
            return list.ToArray();
        }
        /// <summary>
        /// Uses the weld-geometry variant of the outline.
        /// </summary>
        public virtual SectionWeldSectionInfo[] GetWeldSectionInfo()
        {
            var data = GetSectionShapeData(SectionPolygonPointsType.WeldGeometry);
            return createweldsectioninfo(data);
        }

        /// <summary>
        /// Same filtering as createweldsectioninfo: only edges whose type equals Normal add their
        /// weld info.
        /// </summary>
        protected static SectionWeldInfo[] createweldinfo(ShapeSectionGraphicsData gdata)
        {
            List<SectionWeldInfo> list = new List<SectionWeldInfo>();

            foreach (var item in gdata.PathEdges)
            {
                if (item.EdgeType != RegionEdgeType.Normal)
                    continue;
                var weldinfos = item.GetWeldInfo(70, 15);
                if (weldinfos.Length > 0)
                    list.AddRange(weldinfos);
            }
            return list.ToArray();
        }
        /// <summary>
        /// Eğer ek kısımlar verilmek istenmiyor ise direk kesitin kendisidirde bağlantı parçaları verilebilir.
        /// </summary>
        /// <returns></returns>
        public virtual SectionWeldInfo[] GetWeldInfo()
        {
            // Uses the weld-geometry variant, so this gives the weld info of the bare section.
            var data = GetSectionShapeData(SectionPolygonPointsType.WeldGeometry);
            return createweldinfo(data);
        }


        /// <summary>
        /// Angle için
        /// </summary>
        /// <param name="witdh"></param>
        /// <param name="height"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public Bitmap GetSectionImageBitmap(int witdh, int height, float angle, float? meshlength = null)
        {
            // Without meshlength, the shape data draws itself at the given angle. With meshlength,
            // the outer path is resampled at that length and the hole point sets are added. The
            // line thickness comes from the first path edge, so an empty PathEdges array throws
            // here.
            var gr = GetSectionShapeData(SectionPolygonPointsType.HighQuality);


            if (meshlength == null)
            {
                return gr.GetBitmapImage(angle, witdh, height);
            }
            else
            {
                List<Vector2d[]> l_polygons = new List<Vector2d[]>();
                l_polygons.Add(RegionData.calculatePathPoints(gr.PathEdges, (float)meshlength));
                l_polygons.AddRange(gr.GetHolepoints());

                float kalınlık = gr.PathEdges[0].Thickness;

                return SectionImageBitmapHelper.GetSectionImageBitmap(l_polygons, kalınlık, angle, witdh, height);
            }
        }

        /// <summary>
        /// Base returns no WPF image, so Image below is null unless a derived type overrides this.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapSource GetSectionImage(int witdh, int height, float angle)
        {
            return null;
        }
        /// <summary>
        /// Bna elimizde olan resmi kesit ölçülerine göre dock metodlarıyla ilgili köşe hareketini yaparak 
        /// grid ekranı oluştururuz.
        /// </summary>
        /// <param name="witdh"></param>
        /// <param name="height"></param>
        /// <param name="verticaldock"></param>
        /// <param name="horizontaldock"></param>
        /// <param name="rotatedock"></param>
        /// <returns></returns>
        public System.Windows.Media.Imaging.BitmapSource GetSectionImageDock(int witdh, int height, FrameVerticalDock verticaldock, FrameHorizontalDock horizontaldock, FrameRotateDock rotatedock, float rotateangle = 0)
        {

            Bitmap realimage;

            // The dock offset is worked out before the angle, from the unrotated high-quality
            // outline.
            Vector2d offset = CalculateDockOfset(horizontaldock, verticaldock, rotatedock);

            float angle;
            // Vertical and Inclined map to 0 degrees, X90 to 90, Inverse to 180 and Y90 to 270.
            // rotateangle is then added; for example, Y90 with rotateangle 15 draws at 285.
            switch (rotatedock)
            {
                case FrameRotateDock.Vertical:
                case FrameRotateDock.Inclined:
                    angle = 0;
                    break;
                case FrameRotateDock.X90:
                    angle = 90;
                    break;
                case FrameRotateDock.Inverse:
                    angle = 180;
                    break;
                case FrameRotateDock.Y90:
                    angle = 270;
                    break;

                default: angle = 0; break;
            }
            angle+=rotateangle;
            var grrrr = GetSectionShapeData(SectionPolygonPointsType.HighQuality);

            realimage = grrrr.GetBitmapImage(angle, offset, witdh, height);


            // The GDI+ bitmap is converted to a WPF image source for display.
            return realimage.ConvertToImageSource();


        }

        /// <summary>
        /// Draws a red disc of diameter r centred on the dock offset.
        /// </summary>
        private void drawdockpoint(Graphics g, FrameHorizontalDock hdock, FrameVerticalDock vdock, FrameRotateDock RotateDock,float angle,float r)
        {
            Vector2d offset = CalculateDockOfset(hdock, vdock, RotateDock);

            g.FillEllipse(System.Drawing.Brushes.Red, (float)offset.x - r / 2, (float)offset.y - r / 2, r, r);
        }
        /// <summary>
        /// Finds the point the section image is docked on, in outline coordinates. It starts at the
        /// bound centre, steps by half the width for the horizontal dock and by half the height for
        /// the vertical dock. For X90, Inverse and Y90, the result is then replaced by a table
        /// lookup among the four nearest nodes and the centre.
        /// </summary>
        private Vector2d CalculateDockOfset(FrameHorizontalDock hdock, FrameVerticalDock vdock, FrameRotateDock RotateDock)
        {
            Vector2d offset;
            //Tüm kesiti göstemek gerekiyor

            Vector2d dockpoint;


            var grr = GetSectionShapeData(SectionPolygonPointsType.HighQuality);
            var bb = grr.GetBounds();


            // Nearest outline nodes in the directions 0, π, π/2 and -π/2. Only the rotated docks
            // below use them.
            var leftpoint = grr.GetNearestNode(0, out _);
            var rightpoint = grr.GetNearestNode(Math.PI, out _);
            var upoint = grr.GetNearestNode(Math.PI / 2, out _);
            var downpoint = grr.GetNearestNode(-Math.PI / 2, out _);


            var origin = (bb.center);

            // Vector from the upoint node to the bound centre. It is rescaled through ToLength
            // with a length of half the diagonal times 0 before the Inclined dock adds it to
            // origin.
            var centeraxis = ((origin) - upoint);
            centeraxis = Vector2d.ToLength((bb.Diagonal()/2) * ( 0), centeraxis);

            // cos(0) = 1 and sin(π/2) = 1, so these are half the bound width and half the height.
            // Example: a 200 × 300 bound gives 100 and 150.
            double witdho2 = (bb.width/ (2 * Math.Cos((0) )));
            double height02 = (bb.height/ (2 * Math.Sin((Math.PI / 2)+0)));
            switch (hdock)
            {
                case FrameHorizontalDock.Left:
                    // Left subtracts polar(π, half width) from the centre; Right below subtracts
                    // polar(0, half width).
                    dockpoint = origin - polar(Math.PI+0, witdho2);

                    break;
                case FrameHorizontalDock.Center:

                    
                    dockpoint=origin;
                    break;
                case FrameHorizontalDock.Right:
                    
                    dockpoint = origin - polar(0, witdho2);
                    break;
                default: dockpoint = origin; break;
            }


            switch (vdock)
            {
                case FrameVerticalDock.Top:
                    // Top subtracts polar(π/2, half height) and Bottom subtracts polar(3π/2, half
                    // height). Center leaves the horizontal result as it is.
                    dockpoint =dockpoint- polar(Math.PI / 2+0, height02);
                    break;
                case FrameVerticalDock.Center:
                    break;
                case FrameVerticalDock.Bottom:
                    dockpoint =dockpoint- polar(3 * Math.PI / 2+0, height02);
                    break;
                default:
                    break;
            }

            offset = dockpoint;
            // Vertical keeps the offset from the two steps above. The other rotate docks overwrite
            // it.
            switch (RotateDock)
            {
                case FrameRotateDock.Vertical:
                    break;
                case FrameRotateDock.Inclined:
                    offset = centeraxis + origin;
                    break;
                case FrameRotateDock.X90:
                    // For X90, each horizontal and vertical pair picks one of the nearest nodes or
                    // the centre. Pairs not listed fall back to the centre.
                    offset = (hdock,vdock) switch
                    {
                        (FrameHorizontalDock.Left, FrameVerticalDock.Bottom) => downpoint,
                        (FrameHorizontalDock.Left, FrameVerticalDock.Center) => leftpoint,
                        (FrameHorizontalDock.Left, FrameVerticalDock.Top) => leftpoint,

                        (FrameHorizontalDock.Center, FrameVerticalDock.Bottom) => downpoint,
                        (FrameHorizontalDock.Center, FrameVerticalDock.Center) => origin,
                        (FrameHorizontalDock.Center, FrameVerticalDock.Top) => leftpoint,


                        (FrameHorizontalDock.Right, FrameVerticalDock.Bottom) => upoint,
                        (FrameHorizontalDock.Right, FrameVerticalDock.Center) => rightpoint,
                        (FrameHorizontalDock.Right, FrameVerticalDock.Top) => upoint,

                        _ => origin,
                    };
                    break;
                case FrameRotateDock.Inverse:
                    // Lookup for the 180 degree dock. The left pairs pick rightpoint or upoint,
                    // and the right pairs also pick rightpoint or upoint.
                    offset = (hdock, vdock) switch
                    {
                        (FrameHorizontalDock.Left, FrameVerticalDock.Bottom) => rightpoint,
                        (FrameHorizontalDock.Left, FrameVerticalDock.Center) => upoint,
                        (FrameHorizontalDock.Left, FrameVerticalDock.Top) => upoint,

                        (FrameHorizontalDock.Center, FrameVerticalDock.Bottom) => downpoint,
                        (FrameHorizontalDock.Center, FrameVerticalDock.Center) => origin,
                        (FrameHorizontalDock.Center, FrameVerticalDock.Top) => upoint,


                        (FrameHorizontalDock.Right, FrameVerticalDock.Bottom) => rightpoint,
                        (FrameHorizontalDock.Right, FrameVerticalDock.Center) => rightpoint,
                        (FrameHorizontalDock.Right, FrameVerticalDock.Top) => upoint,

                        _ => origin,
                    };
                    break;
                case FrameRotateDock.Y90:
                    // Lookup for the 270 degree dock. Center/Center still maps to the bound
                    // centre.
                    offset = (hdock, vdock) switch
                    {
                        (FrameHorizontalDock.Left, FrameVerticalDock.Bottom) => rightpoint,
                        (FrameHorizontalDock.Left, FrameVerticalDock.Center) => rightpoint,
                        (FrameHorizontalDock.Left, FrameVerticalDock.Top) => upoint,

                        (FrameHorizontalDock.Center, FrameVerticalDock.Bottom) => rightpoint,
                        (FrameHorizontalDock.Center, FrameVerticalDock.Center) => origin,
                        (FrameHorizontalDock.Center, FrameVerticalDock.Top) => downpoint,


                        (FrameHorizontalDock.Right, FrameVerticalDock.Bottom) => downpoint,
                        (FrameHorizontalDock.Right, FrameVerticalDock.Center) => leftpoint,
                        (FrameHorizontalDock.Right, FrameVerticalDock.Top) => downpoint,

                        _ => origin,
                    };
                    break;
                default:
                    break;
            }

            return offset;
        }


        /// <summary>
        /// Base sections do not vary along the member, so every length and length type returns this
        /// same object.
        /// </summary>
        public virtual GeometricSection GetSection(double framelength, double length, VariableSections.VariableSectionlengthType lengthtype)
        {
            return this;


        }

        /// <summary>
        /// Modeling ekranında kesitin gösterilmek için
        /// The picture is an ImageSource; the property is typed object so section types also load
        /// where WPF is absent (the screen binds to it the same way).
        /// </summary>

        [Browsable(false)]
        public virtual object Image

        {
            // Asks GetSectionImage for a 400 × 400 picture at angle 0.
            get
            {
                return GetSectionImage(400, 400, 0);
            }
        }

        #region Section Metodları
        /// <summary>
        /// Base has no finite-element mesh info.
        /// </summary>
        public virtual SectionFeMeshInfo[] GetFeMeshInfos()
        {
            return null;

        }
        #endregion


        /// <summary>
        /// Base gives no copy; derived types such as GeneralShapeSection override it.
        /// </summary>
        public override AnalysisSection CreateCopy()
        {
            return null;
        }


        //Bu metodlar otomatik türeyen sınıflar tarafından kullanılıcak sadece

        public virtual string ConvertToString()
        {
            // Base has no string form; derived types supply it.
            return null;
        }

        public virtual float GetMinThicknes()
        {
            // Base thickness limits are 0 and 0; derived types report real plate thicknesses.
            return 0;
        }
        public virtual float GetMaxThicknes()
        {
            return 0;
        }




        /// <summary>
        /// Builds a single planar face from the chosen outline variant in the plane spanned by v1
        /// and v2 at origin. Holes are always cut out because isaddhole is passed as true.
        /// </summary>
        public ZENTEZO.SolidL.SolidFaceBrep[] CreateBrepSolidFace(Vector3d origin, Vector3d v1, Vector3d v2, double v2scale, double v3scale, SectionPolygonPointsType edgetype)
        {
            //Dışsal kesit
            var data = GetSectionShapeData(edgetype);
            var solidface = data.CreateSolidFace(origin, v1, v2, v2scale, v3scale, true);

            return new SolidFaceBrep[] { solidface };

        }

        /// <param name="isaxis2"></param>
        /// <returns></returns>
        public bool IsSymetric(bool isaxis2)
        {
            // Symmetry is judged on the high-quality outline; isaxis2 selects which axis is
            // tested.
            var data = GetSectionShapeData(SectionPolygonPointsType.HighQuality);
            return data.IsVerticalSymetric(isaxis2);
        }

        /// <summary>
        /// Ec3 ait singat burkulma katsayılarını çağırır.
        /// </summary>
        /// <returns></returns>
        public virtual Ec3_ctpair[] GetEc3_ctpairs()
        {
            // Base returns one fixed pair of type Inner.
            return new Ec3_ctpair[] { new Ec3_ctpair(10, 10, Ec3pairthicknesstype.Inner) };
        }

        /// <summary>
        /// Aisc e göre sınıfı belirlenmesi için
        /// </summary>
        public virtual AiscSectionClass GetAiscSectionClass(FrameMaterial material)
        {
            // Base gives no AISC class.
            return null;
        }

        /// <summary>
        /// Aday burkuluma değerine 
        /// </summary>
        /// <param name="material"></param>
        /// <param name="Fcr">Aday 
        /// </param>
        /// <returns></returns>
        public virtual double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr)
        {
            // Base effective area is 0 for any material and Fcr.
            return 0;
        }

        /// <summary>
        /// Aisc buyru
        /// </summary>
        /// <param name="b"></param>
        /// <param name="material"></param>
        /// <param name="Fcr">Aday burkulma gerilmesi</param>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <param name="sınırdeğer"></param>
        /// <param name="btoranı"></param>
        /// <returns></returns>
        protected double CalculateAisc_be(double b, FrameMaterial material, double Fcr, double c1, double c2, double sınırdeğer, double btoranı)
        {
            // Base gives 0 whatever the arguments.
            return 0;
        }


        
        /// <summary>
        /// Malzeme bilgisi yoksa ya da akma gerilmesi yoksa burkulma e çizgilerine ilişkin curve değeri verilmez.
        /// </summary>
        /// <param name="material"></param>
        /// <param name="eksen2"></param>
        /// <param name="eksen3"></param>
        public virtual void GetEcBucklingCurve(FrameSteelMaterial material, out BucklingCurveEc eksen2, out BucklingCurveEc eksen3)
        {
            // Both outputs start as Zero, so they stay Zero on every early return.
            eksen2 = BucklingCurveEc.Zero;
            eksen3 = BucklingCurveEc.Zero;


            // A null material returns with both curves Zero.
            if (material == null)
                return;

            // Any non-zero Fy sets both axes to curve A. A Fy of 0 keeps both at Zero.
            if (material.Fy != 0)
                eksen2 = eksen3 = BucklingCurveEc.A;
        }


    }

}
