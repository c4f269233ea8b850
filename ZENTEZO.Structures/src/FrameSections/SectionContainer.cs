/*
 * Wraps one GeometricSection held in BaseSection: the section constants (area, shear areas,
 * inertias, radii, moduli, warping and torsion constants) are read straight from it, and
 * CreateFeSection packs a scaled subset into the FrameSectionFE kept in FeSection. The image
 * methods draw with GDI+ on a bitmap: the outline path is shifted and drawn, the dimension path is
 * halved and shifted by offsets taken from the already-moved outline, and dock markers go on top.
 * When the container is not focused, they set the shared GlobalPresentationObjects.IsSectionPage
 * to false before fetching the outline and to true before fetching the dimension path.
 */
using CoreApi.Alingment;
using CoreApi.AutoSaving;
using CoreApi.Design.SectionClass;
using FeMesher;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements.Frames;
using SectionDesigner;
using SectionDesigner.ModelingInfo;

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ZENTEZO.FiniteElements;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.FrameSections.PolygonConverter;
using RectangleF = System.Drawing.RectangleF;
using HorizontalDock = CoreApi.Alingment.FrameHorizontalDock;
using VerticalDock = CoreApi.Alingment.FrameVerticalDock;

namespace ZENTEZO.Structures.FrameSections;

/// <summary>
/// Kesit . 
///  Bu sinifi uygulama genelinde bir kez new lemelisin.
/// Her kesit aracı o sınıftan bir referans alır.
/// Ekranda gördügümüz kesit bu sınıftan bir referans alır.
/// Aynı seçimlerde bu sinif kullanılarak kesit olusturulabilir
/// </summary>
public partial class SectionContainer : AutoSavable
{
    #region ---> Constructor(s)
    /// <summary>
    /// tek kesit
    /// </summary>
    /// <param name="section"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SectionContainer(GeometricSection section)
    {
        // The container keeps the reference it is given, so later changes made through that
        // GeometricSection object show up here too.
        this.BaseSection = section;
    }

    #endregion

    #region ---> Properties
    /// <summary>
    /// Equality is delegated entirely to GeometricSection.IsEqual, so other, other.BaseSection and
    /// this BaseSection must all be non-null or the call throws.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool IsEqualSection(SectionContainer other)
    {
        #region ---> new code

        // Only the wrapped sections are compared; FlipX, FlipY and FeSection play no part.
        return BaseSection.IsEqual(other.BaseSection);
        #endregion
    }

    /// <summary>
    /// kesit varyabl mi degilmi onu kontrol eder. 
    /// </summary>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool IsVaribleSection()
    {
        return false;
    }
    #endregion

    #region ---> Interface Methods
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool Equals(object obj)
    {
        return false;
    }

    /// <summary>
    /// Clone comes from the base class and returns object; the cast throws InvalidCastException if
    /// it ever yields something that is not a SectionContainer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SectionContainer CreateCopy()
    {
        return (SectionContainer)Clone();
    }
    #endregion

    #region ---> Getters & Setters
    /// <summary>
    /// Backing field for BaseSection; the getters that forward section constants below read it
    /// without a null check.
    /// </summary>
    private GeometricSection basesection;

    public GeometricSection BaseSection
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return basesection;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { basesection = value; }
    }

    public bool FlipX
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return flipx;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { flipx = value; }
    }
    public bool FlipY
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return flipy;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { flipy = value; }
    }
    #endregion
    #region ---> Methodes

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Vector2d[] GetConnectivtyTestBound(double sectionboundofset)
    {
        #region ---> sweeping method
        return null;
        #endregion

    }

    /// <summary>
    /// Asks the wrapped section for its bound; with no BaseSection the null-conditional yields
    /// default(SectionBound) instead of throwing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SectionBound GetBound()
    {
        return BaseSection?.GetBound() ?? default;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SectionBound GetBound(FrameEndAxis axis)
    {
        return default;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public GraphicsPath GetGeometricPath(out RectangleF Bound)
    {
        Bound = default;
        return null;
    }

    /// <summary>
    /// Converts section points to GDI+ points by narrowing each double coordinate to float, so
    /// digits past float precision (about 7 significant digits) are lost; a null array makes Select
    /// throw ArgumentNullException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private PointF[] ConvertVector2dToPointf(Vector2d[] vectors)
    {
        return vectors.Select(x => new PointF((float)x.X, (float)x.Y)).ToArray();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
    {
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SolidFaceBrep[] CreateBrepSolidFace(Vector3d origin, Vector3d v1, Vector3d v2,
        double v2scale, double v3scale, SectionPolygonPointsType edgetype, bool isaddhole = true)
    {
        return null;
    }

    /// <summary>
    /// Passes the flag straight through to the wrapped section and returns null when BaseSection is
    /// null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SectionConectionPlaneInfo[] GetConnectionPlanesInfo(bool isherşeyial = false)
    {
        return BaseSection?.GetConnectionPlanesInfo(isherşeyial);

    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual SectionBoltConnecttablePlaneInfo[][] GetBoltConnectablePlanesInfo(bool useroundingcorner)
    {
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual SectionWeldConnecttablePlaneInfo[] GetWeldConnectablePlanesInfo()
    {
        return null;
    }
    /// <summary>
    /// Same null rule as GetConnectionPlanesInfo: null when there is no BaseSection, otherwise
    /// whatever the section reports.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual SectionWeldSectionInfo[] GetWeldSectionInfo()
    {
        return BaseSection?.GetWeldSectionInfo();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual SectionWeldInfo[] GetWeldInfo()
    {
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal SectionFeMeshInfo[] GetFeMeshInfos()
    {
        return null;
    }
    # endregion
    #region ---> Image methods
    /// <summary>
    /// GDI+-only variant of GetSectionImage: the same outline, dimension path and dock markers,
    /// returned as a System.Drawing.Bitmap, with the Graphics released by the using block and only
    /// anti-aliasing set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Bitmap GetSectionImageOld(int witdh, int height, float angle)
    {
        // A third of the control size is reserved; the remaining width and height drive both the
        // fixed shift and the per-point scalers below.
        float cwitdh = GeneralSettings.ControlWidth / 3.0f;
        float cheight = GeneralSettings.ControlHeight / 3.0f;
        focusedanimationcomplated = false;
        Bitmap _Image = new Bitmap(witdh, height);
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(_Image))
        {
            // Diagonal of the target image, e.g. 300 by 200 gives sqrt(90000 + 40000) ≈ 360.6.
            var value_a = Math.Sqrt(Math.Pow(witdh, 2) + Math.Pow(height, 2));

            #region --> draw normal image
            // Cleared before the outline is fetched and set again before the dimension path, so
            // the shared flag is in the right state for each path request; in focus the flag is
            // left as it is.
            if (this.isfocused == false) GlobalPresentationObjects.IsSectionPage = false;

            var path = GetGeometricPath(out var bound);
            // focusedanimationcomplated was set to false a few lines above and nothing in between
            // changes it, so here the bound is scaled by 1.0, not by ImageScale.
            bound.Scale(this.focusedanimationcomplated == true ? GlobalPresentationObjects.ImageScale : 1.0f);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Example: a 300 by 200 image with a control width of 600 gives cwitdh 200, xsfixer
            // 100 and xscaler 100 / 360.6 ≈ 0.277.
            float xscaler = (float)((witdh - cwitdh) / value_a);
            float yscaler = (float)((height - cheight) / value_a);
            float xsfixer = (float)(witdh - cwitdh);
            float ysfixer = (float)(height - cheight);
            System.Drawing.Drawing2D.Matrix matrix
                   = new System.Drawing.Drawing2D.Matrix();
            // First shift moves the bound's right-bottom corner to the point (xsfixer, ysfixer).
            matrix.Translate(xsfixer - (float)(bound.Right), ysfixer - (float)(bound.Bottom));
            // Second shift uses the outline's own extreme points: its largest X times xscaler and
            // its smallest Y times yscaler.
            matrix.Translate(path.PathPoints.Max((x) => x.X) * (xscaler), path.PathPoints.Min((x) => x.Y) * yscaler);

            // Transform changes the path's points in place, so every later read of path.PathPoints
            // sees the moved outline.
            path.Transform(matrix);

            g.DrawPath(GlobalPresentationObjects.NormalPen, path);
            g.FillPath(GlobalPresentationObjects.NormalBrush, path);
            #endregion

            #region --> draw dashed image

            if (this.isfocused == false) GlobalPresentationObjects.IsSectionPage = true;
            // The dimension-points path comes from the section's shape data and is transformed
            // separately from the outline.
            var pathdash =GetSectionShapeData(SectionPolygonPointsType.DimensionPoints).GetGeometricPath(out _);

            matrix = new System.Drawing.Drawing2D.Matrix();
            matrix.Translate(xsfixer - (float)(bound.Right), ysfixer - (float)(bound.Bottom));
            // path has already been transformed, so this second shift is computed from the moved
            // outline and is not the same offset as the outline's.
            matrix.Translate(path.PathPoints.Max((x) => x.X) * (xscaler), path.PathPoints.Min((x) => x.Y) *(yscaler));
            // Matrix.Scale prepends by default, so the dimension path is halved about the origin
            // first and then moved by the two translations.
            matrix.Scale(1f / 2f, 1f / 2f);
            pathdash.Transform(matrix);

            // In focus the dimension path is closed and stroked with the dash pen; out of focus it
            // is filled with the dash brush instead.
            if (this.isfocused == true)
            {

                pathdash.CloseFigure();

                g.DrawPath(GlobalPresentationObjects.DashPen, pathdash);



            }
            else
            {
                g.FillPath(GlobalPresentationObjects.DashBrush, pathdash);

            }




            // The markers use the container's own dock settings and a radius of 236.
            this.drawdockpoint(g, HorizontalDock, VerticalDock, RotateDock, angle, 236);

            #endregion
        }

        return _Image;

    }

    /// <summary>
    /// Draws with GDI+ into a temporary Bitmap at high smoothing, interpolation, compositing and
    /// pixel-offset quality, then copies the pixels into the interop BitmapSource it returns; the
    /// drawing steps match GetSectionImageOld.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BitmapSource GetSectionImage(int witdh, int height, float angle)
    {
        // While widtherrorcorrecting is set, no drawing happens and the cached _currentImage is
        // returned, cast to BitmapSource.
        if (widtherrorcorrecting == true) return (BitmapSource)_currentImage;

        focusedanimationcomplated = false;
        var _Image = witdh.GetInteropBitmap(height);
        System.Drawing.Bitmap bmp = new Bitmap(witdh, height);
        var g = System.Drawing.Graphics.FromImage(bmp);
        var value_a = Math.Sqrt(Math.Pow(witdh, 2) + Math.Pow(height, 2));
        float cwitdh = GeneralSettings.ControlWidth / 3.0f;
        float cheight = GeneralSettings.ControlHeight / 3.0f;

        #region --> draw normal image
        if (this.isfocused == false) GlobalPresentationObjects.IsSectionPage = false;

        var path = GetGeometricPath(out var bound);
        bound.Scale(this.focusedanimationcomplated == true ? GlobalPresentationObjects.ImageScale : 1.0f);
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.InterpolationMode = InterpolationMode.High;
        g.CompositingQuality = CompositingQuality.HighQuality;
        g.PixelOffsetMode = PixelOffsetMode.HighQuality;

        float xscaler = (float)((witdh - cwitdh) / value_a);
        float yscaler = (float)((height - cheight) / value_a);
        float xsfixer = (float)(witdh - cwitdh);
        float ysfixer = (float)(height - cheight);
        System.Drawing.Drawing2D.Matrix matrix
               = new System.Drawing.Drawing2D.Matrix();
        matrix.Translate(xsfixer - (float)(bound.Right), ysfixer - (float)(bound.Bottom));
        // Same two-step shift as the old variant: first to (xsfixer, ysfixer) minus the bound's
        // right-bottom, then by the scaled extreme points of the outline.
        matrix.Translate(path.PathPoints.Max((x) => x.X) * (xscaler), path.PathPoints.Min((x) => x.Y) * (yscaler));



        path.Transform(matrix);

        g.DrawPath(GlobalPresentationObjects.NormalPen, path);
        g.FillPath(GlobalPresentationObjects.NormalBrush, path);
        #endregion

        #region --> draw dashed image

        if (this.isfocused == false) GlobalPresentationObjects.IsSectionPage = true;
        var pathdash = this.GetSectionShapeData(SectionPolygonPointsType.DimensionPoints).GetGeometricPath(out _);

        matrix = new System.Drawing.Drawing2D.Matrix();
        matrix.Translate(xsfixer - (float)(bound.Right), ysfixer - (float)(bound.Bottom));
        // Taken from the already-transformed outline, as in GetSectionImageOld.
        matrix.Translate(path.PathPoints.Max((x) => x.X) * (xscaler), path.PathPoints.Min((x) => x.Y) * (yscaler));
        // Prepended scale: the dimension path is halved in its own coordinates before the
        // translations.
        matrix.Scale(1f / 2f, 1f / 2f);
        pathdash.Transform(matrix);

        if (this.isfocused == true)
        {

            pathdash.CloseFigure();

            g.DrawPath(GlobalPresentationObjects.DashPen, pathdash);



        }
        else
        {
            g.FillPath(GlobalPresentationObjects.DashBrush, pathdash);

        }




        this.drawdockpoint(g, HorizontalDock, VerticalDock, RotateDock, angle, 236);

        #endregion


        // Only after every GDI+ draw is finished are the pixels copied into the returned image, so
        // the markers drawn last are included.
        _Image.DrawFrom(bmp);
        return _Image;



    }
    /// <summary>
    /// Like GetSectionImage, but it positions both paths for the given docks and draws the markers
    /// for those docks, not the container's own settings.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BitmapSource GetSectionImageDock(int witdh, int height, FrameVerticalDock verticaldock, FrameHorizontalDock horizontaldock, FrameRotateDock rotatedock, float rotateangle = 0)
    {
        // Same shortcut as GetSectionImage: the cached image comes back while widtherrorcorrecting
        // is set.
        if (widtherrorcorrecting == true) return (BitmapSource)_currentImage;

        focusedanimationcomplated = false;
        var _Image = witdh.GetInteropBitmap(height);
        System.Drawing.Bitmap bmp = new Bitmap(witdh, height);
        var g = System.Drawing.Graphics.FromImage(bmp);
        var value_a = Math.Sqrt(Math.Pow(witdh, 2) + Math.Pow(height, 2));
        float cwitdh = GeneralSettings.ControlWidth / 3.0f;
        float cheight = GeneralSettings.ControlHeight / 3.0f;

        #region --> draw normal image
        if (this.isfocused == false) GlobalPresentationObjects.IsSectionPage = false;

        var path = GetGeometricPath(out var bound);
        bound.Scale(this.focusedanimationcomplated == true ? GlobalPresentationObjects.ImageScale : 1.0f);
        g.SmoothingMode = SmoothingMode.AntiAlias;

        float xscaler = (float)((witdh - cwitdh) / value_a);
        float yscaler = (float)((height - cheight) / value_a);
        float xsfixer = (float)(witdh - cwitdh);
        float ysfixer = (float)(height - cheight);

        //dock ayarlamaları
        Vector2d doff = CalculateDockOfset(horizontaldock, verticaldock, rotatedock);
        // The dock offset is published to shared state, so other code reading DockCenter sees the
        // offset from the latest call.
        GlobalPresentationObjects.DockCenter = doff;
        // The outline is shifted in three steps: bound corner to (xsfixer, ysfixer), then by its
        // scaled extreme points, then by the dock offset.
        path.TranslateBounding(xsfixer - (float)(bound.Right), ysfixer - (float)(bound.Bottom));
        // The extremes are read after the first shift has been applied to the path.
        path.TranslateBounding(path.PathPoints.Max((x) => x.X) * (xscaler), path.PathPoints.Min((x) => x.Y) * (yscaler));
        path.TranslateBounding((float)doff.X, (float)doff.Y);


        g.DrawPath(GlobalPresentationObjects.NormalPen, path);
        g.FillPath(GlobalPresentationObjects.NormalBrush, path);
        #endregion

        #region --> draw dashed image

        if (this.isfocused == false) GlobalPresentationObjects.IsSectionPage = true;
        var pathdash = this.GetSectionShapeData(SectionPolygonPointsType.DimensionPoints).GetGeometricPath(out _);

        // The dimension path takes the same three shifts, with the middle one still read from the
        // already-shifted outline.
        pathdash.TranslateBounding(xsfixer - (float)(bound.Right), ysfixer - (float)(bound.Bottom));
        pathdash.TranslateBounding(path.PathPoints.Max((x) => x.X) * (xscaler), path.PathPoints.Min((x) => x.Y) * (yscaler));
        pathdash.TranslateBounding((float)doff.X, (float)doff.Y);
        // The halving is applied here, after the three shifts.
        pathdash.Scale(1f / 2f, 1f / 2f);


        if (this.isfocused == true)
        {

            pathdash.CloseFigure();

            g.DrawPath(GlobalPresentationObjects.DashPen, pathdash);



        }
        else
        {
            g.FillPath(GlobalPresentationObjects.DashBrush, pathdash);

        }


        // Markers reflect the requested docks and rotateangle.
        this.drawdockpoint(g, horizontaldock, verticaldock, rotatedock, rotateangle, 236);

        #endregion

        _Image.DrawFrom(bmp);
        return _Image;



    }

    /// <summary>
    /// Draws five dot markers in bitmap pixel space: right and left horizontal docks, bottom and
    /// top vertical docks, and the rotation centre; a selected horizontal or rotate dock is drawn
    /// red.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void drawdockpoint(System.Drawing.Graphics g, FrameHorizontalDock hdock, FrameVerticalDock vdock, FrameRotateDock RotateDock, float angle, float r)
    {
        // Marker colours: right is red when selected, otherwise BlueViolet; left is red or Brown;
        // centre is red when RotateDock is Center, otherwise Aqua. Bottom is always CadetBlue and
        // top Ivory.
        System.Drawing.Brush normalbrush = new SolidBrush(System.Drawing.Color.CadetBlue);
        System.Drawing.Color cright = hdock == FrameHorizontalDock.Right ? System.Drawing.Color.Red : System.Drawing.Color.BlueViolet;
        System.Drawing.Color cleft = hdock == FrameHorizontalDock.Left ? System.Drawing.Color.Red : System.Drawing.Color.Brown;
        System.Drawing.Color ccenter = RotateDock == FrameRotateDock.Center ? System.Drawing.Color.Red : System.Drawing.Color.Aqua;
        // Clearing the world transform places the markers in raw bitmap coordinates, independent
        // of any transform on g.
        g.ResetTransform();
        g.SmoothingMode = SmoothingMode.HighQuality;
        g.FillEllipse(new SolidBrush(cright), ConvHP(HorizontalDock.Right, angle, r));
        g.FillEllipse(new SolidBrush(cleft), ConvHP(HorizontalDock.Left, angle, r));
        // Vertical markers are placed at angle + 90, a quarter turn from the horizontal ones, at
        // the same radius r.
        g.FillEllipse(normalbrush, ConvHP(VerticalDock.BOTTOM, angle + 90, r));
        g.FillEllipse(new SolidBrush(System.Drawing.Color.Ivory), ConvHP(VerticalDock.TOP, angle + 90, r));
        g.FillEllipse(new SolidBrush(ccenter), ConvHP(FrameRotateDock.Center, angle, r));

    }

    /// <summary>
    /// Returns the shift that brings the chosen dock point to its place on the control. The
    /// horizontal dock sets X, the vertical dock sets Y, and a Center rotate dock then overrides
    /// both.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private Vector2d CalculateDockOfset(FrameHorizontalDock hdock, FrameVerticalDock vdock, FrameRotateDock RotateDock)
    {
        // Uses the container's RotationAngle, not an angle passed in, and the same radius 236 as
        // the markers.
        var angle = RotationAngle;
        float xfixer = 0, yfixer = 0;
        float r = 236;
        Vector2d point = new Vector2d(0, 0);
        #region ---> préof for rotate 0

        // Example: Right dock with a control width of 800 and a dock point at X = 150 gives xfixer
        // = 800 / 4 - 150 = 50.
        switch (hdock)
        {
            case FrameHorizontalDock.Right:
                point = ConvHP(HorizontalDock.Right, angle, r);
                xfixer = GeneralSettings.ControlWidth / 4 - (float)point.X;
                break;
            case FrameHorizontalDock.Left:
                point = ConvHP(HorizontalDock.Left, angle, r);

                xfixer = -GeneralSettings.ControlWidth / 4 - (float)point.X;
                break;
            // Centre horizontal dock takes the Left point and cancels its X, so that point ends up
            // at X = 0.
            case FrameHorizontalDock.Center:
                point = ConvHP(HorizontalDock.Left, angle, r);

                xfixer = -(float)point.X;
                break;
            default:
                break;
        }

        // TOP targets plus a quarter of the control height, BOTTOM minus a quarter; CENTER cancels
        // the BOTTOM point's Y.
        switch (vdock)
        {
            case FrameVerticalDock.TOP:
                point = ConvHP(VerticalDock.TOP, angle + 90, r);

                yfixer = GeneralSettings.ControlHeight / 4 - (float)point.Y;
                break;
            case FrameVerticalDock.CENTER:
                point = ConvHP(VerticalDock.BOTTOM, angle + 90, r);
                yfixer = -(float)point.Y;
                break;

            case FrameVerticalDock.BOTTOM:
                point = ConvHP(VerticalDock.BOTTOM, angle + 90, r);
                yfixer = -GeneralSettings.ControlHeight / 4 - (float)point.Y;
                break;



            default:
                break;
        }
        // Runs last, so with FrameRotateDock.Center the horizontal and vertical results above are
        // discarded and the centre point's X and Y are cancelled instead.
        switch (RotateDock)
        {

            case FrameRotateDock.Center:
                point = ConvHP(FrameRotateDock.Center, angle, r);
                xfixer = -(float)point.X;
                yfixer = -(float)point.Y;
                break;
            default:
                break;
        }

        #endregion
        // Dock values not handled by a case leave their component at 0.
        return new Vector2d(xfixer, yfixer);


    }
    #endregion
    #region ---> members

    public System.Windows.Media.ImageSource Image
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return null;
        }
    }

    /// <summary>
    /// These forwarding getters, unlike GetBound and ToString, don't guard against a null
    /// BaseSection and throw NullReferenceException when none is set.
    /// </summary>
    public float A
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.Area;
        }
    }

    /// <summary>
    /// The section area (A), under the name the quantity take-off reads.
    /// </summary>
    public float CrossSectionArea => A;
    public float WeightScaler
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.WeightScaler;
        }
    }
    /// <summary>
    /// Av2 and Av3 are the shear areas along section Y and Z, matching As2 and As3 in
    /// CreateFeSection.
    /// </summary>
    public float Av2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.ShearAreaY;
        }
    }

    public float Av3
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.ShearAreaZ;
        }
    }
    public float AL
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.LocalBucklingArea;
        }
    }
    public float Cw
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {

            return BaseSection.WarpingConstant;
        }
    }
    public float It
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {

            return BaseSection.TorsionConstant;
        }
    }
    /// <summary>
    /// I2 maps to MomentOfInertiaY and I3 to MomentOfInertiaZ, the same pairing CreateFeSection
    /// uses.
    /// </summary>
    public float I2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.MomentOfInertiaY;
        }
    }
    public float I3
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.MomentOfInertiaZ;
        }
    }

    public float I23
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.ProductOfInertia;
        }
    }

    public float i2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.RadiusOfGyrationY;
        }
    }

    public float i3
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.RadiusOfGyrationZ;
        }
    }

    /// <summary>
    /// Elastic and plastic section moduli, suffix 2 for section Y and 3 for section Z.
    /// </summary>
    public float Wel_2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.ElasticModulusY;
        }
    }

    public float Wel_3
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.ElasticModulusZ;
        }
    }

    public float Wpl_2
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.PlasticModulusY;
        }
    }

    public float Wpl_3
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return BaseSection.PlasticModulusZ;
        }
    }

    /// <summary>
    /// Empty until CreateFeSection runs; each call replaces it with a new object.
    /// </summary>
    public FrameSectionFE FeSection
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set;
    }
    # endregion

    #region ---> fe mesh creation

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CreateFeSection(double scale = 1)
    {
        // The section values the frame elements take: I2 about the major axis (MomentOfInertiaY, bending
        // in the 1-3 plane), I3 about the minor axis, I1 the torsion constant; As2 and As3 the shear
        // areas along the local 2 (section Y) and 3 (section Z) axes; lengths times scale (the
        // model's mm to the analysis' m).
        var s = BaseSection;
        // Areas scale by scale² and inertias by scale⁴; with scale 0.001, a = 1e-6 and i = 1e-12,
        // so 5000 mm² becomes 0.005 m² and 8.356e7 mm⁴ becomes 8.356e-5 m⁴.
        double a = scale * scale, i = a * a;
        // Both I1 and IT get the scaled torsion constant. The default scale of 1 copies the values
        // unchanged.
        FeSection = new FrameSectionFE
        {
            Name = s.SectionName,
            A = s.Area * a,
            I2 = s.MomentOfInertiaY * i,
            I3 = s.MomentOfInertiaZ * i,
            I1 = s.TorsionConstant * i,
            IT = s.TorsionConstant * i,
            As2 = s.ShearAreaY * a,
            As3 = s.ShearAreaZ * a,
        };
    }
    #endregion
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string ToString()
    {
        // The section's name, or null when there is no BaseSection.
        return BaseSection?.SectionName;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TestDirection[] TestPolytoWall()
    {
        return null;
    }
}
