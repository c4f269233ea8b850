using MathNet.Numerics.LinearAlgebra.Double.Factorization;
using System;
using System.Linq;

using System.Reflection.Metadata;
using Color = ZENTEZO.Graphics.Color;
using ZENTEZO.Graphics;


using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics.LinearAlgebra;

using Line3D = ZENTEZO.Graphics.Line3D;
using STAAISettings;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Rebars;

using ZENTEZO.FiniteElements.Postprocess;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Groups.GroupTypes;
using ZENTEZO.FiniteElements.Loads.ShapeLoad;
using LoadAddType = ZENTEZO.FiniteElements.Loads.LoadAddType;
using static System.Formats.Asn1.AsnWriter;
using ZENTEZO.FiniteElements.Combinations;
using ZENTEZO.FiniteElements.Modifiers;

namespace ZENTEZO.FiniteElements.Shapes;
public class SurfaceShape : Shape
{
    public double karbirikimtoleransı = 0.0001;
    public bool HatakontrolVar = true;
    public float windx, windeksix, windy, windeksiy;
    public bool iswindx, iswindeksix, iswindy, iswindeksiy;
    FrameGroup[] fz;
    float ga;
    public ShellUserGroup usershell;
    
    public bool OnlyFrameConnectetNode=false;
    LoadCreationMode loaddistrubutionmode = LoadCreationMode.HavuzMantığı;
    internal SurfaceShape() : base()
    {
       
    }
    
    bool gb, gc, gd, ge;
    public SurfaceShape(IPhysicalElement fizikseleleman, bool yükkatarımuyarısıversinmi = true) : base(fizikseleleman)
    {
        
    }
    public FrameGroup[] SurfaceFrames { get { return null; } set { } }

    public float BirimAlanAgırlıgı { get { return 0; } set { } }
   

    public override Load CreateSelfWeightLoad(LoadCaseStatic pattern, float scale) {

        return null;
      
    }
    /// <summary>
    /// Returns the plain average of the corner points, so for points (0,0,0), (2,0,0) and (2,2,0)
    /// the center is (4/3, 2/3, 0).
    /// </summary>
    public Vector3d CalculateCenter() {

        // Every assembled element is cast to ShellUserGroup, so any other kind of element here
        // throws an invalid cast exception.
        foreach (var item in AssembledElements)
        {
            // Once any assembled group is meshed, the default vector is returned instead of an
            // average.
            if (((ShellUserGroup)item).IsMeshed)
                return default;
        }
        // Points must hold at least one point; an empty array throws before the division below.
        Vector3d center = Points[0];

        for (int i = 1; i < Points.Length; i++)
        {
            center += Points[i];
        }
        center /= Points.Length;
        return center;

        }
    
    public override void AddLoad(params Load[] loads)
    {
    }

    internal override void CreateMesh()
    {
    }
  
    
    void CollectSurfaceFrames() {
    }
    void CollectSurfaceFramesByFaces() {
    }
    public LoadCreationMode LoadDistrubutionMode {
        get {
            return default;
        }
        set {
        }
    }
    /// <summary>
    /// Turns a group line load into a constant line load on one frame, with the same value at both
    /// ends.
    /// </summary>
    void AddDistributedFrameLoad(YayılıGroupLoad a) {
        var dis = new DisRatesLoad();
      
        dis.SelfWeight = a.SelfWeight;
        dis.DeleteNextLoadsIfLoadsAreSame = a.DeleteNextLoadsIfLoadsAreSame;
        
        dis.LoadPattern = a.LoadPattern;
        dis.AddMeshFrameMode = LoadAddMeshFrameMode.Ignore;
        
        // Both end loads take the same value, so the linearly varying load type acts here as a
        // uniform load.
        dis.FirstNodeLoad =a.Load;
        dis.SecondNodeLoad = a.Load;
        dis.YüklemeTipi = YüklemeTipiEnum.KütleŞaşmayanYerindeYükLineerDeğişen;

        double rate1;
       
        // rate1 comes back as 0, 0.5 or 1 and is used below for both the start and end rates.
        var dir = ResolveFrameLoadDirection(a.ParentObject as FrameGroup, a.Direction, out rate1);

        // All three global flags are cleared first so that only the resolved direction is set.
        dis.DirectionX = false;
        dis.DirectionY = false;
        dis.DirectionZ = false;
        if (dir == YayılıLoadDirection.GlobalX)
            dis.DirectionX = true;
        else if (dir == YayılıLoadDirection.GlobalY)
            dis.DirectionY = true;
        else if (dir == YayılıLoadDirection.GlobalZ)
            dis.DirectionZ = true;
        else if (dir == YayılıLoadDirection.LocalY)
            dis.DirectionYLocal = true;
        else if (dir == YayılıLoadDirection.LocalZ)
            dis.DirectionZLocal = true;
        else if (dir == YayılıLoadDirection.Gravity)
            dis.DirectionG = true;

        dis.LoadAlignment = a.LoadAlignment;
        dis.
            OnlyFrameConnectetNode = a.OnlyFrameConnectetNode;
        dis.StartRate = rate1;
        dis.EndRate = rate1;
        // ParentObject must be a FrameFE here, otherwise a1 is null and the next access throws.
        var a1 = a.ParentObject as FrameFE;
        // A rate of 0 anchors the load at the first node; 0.5 and 1 both anchor it at the last
        // node.
        if (rate1 == 0)
            dis.StartNode = a1.Fes[0];
        else
            dis.StartNode = a1.Fes.Last();
       

        a1.AddLoad(dis);
        
        ((GenericFace)usershell.Borders[0]).KaldırılmasıÖnerilenYüklerdenMi = true;


    }
    /// <summary>
    /// Maps a requested direction to the one used on frame a, and sets c to the relative position
    /// along the frame (0, 0.5 or 1).
    /// </summary>
    YayılıLoadDirection ResolveFrameLoadDirection(FrameGroup a, YayılıLoadDirection b,out double c) {
        c = 0.5;
        // Non-local directions pass through unchanged with c left at 0.5.
        if (!LoadDirectionHelper.IsLocalDirection(b)) {
            c= 0.5;
            return b;
        }

       
        // The frame's orientation is judged only by whether its first node lies at a smaller X
        // than its last node.
        if (a.Fes[0].Cord.X < a.Fes.Last().Cord.X)
        {
            if (b == YayılıLoadDirection.LocalX)
            {
                {
                    c = 0;

                    // Section angles are compared exactly, so an angle such as 45 matches neither
                    // group and falls through to the checks below.
                    if (a.SectionAngle == 90 || a.SectionAngle == -270 || a.SectionAngle == -90 || a.SectionAngle == 270)
                        return YayılıLoadDirection.LocalZ;
                    else if (a.SectionAngle == 0 || a.SectionAngle == 360 || a.SectionAngle == 180 || a.SectionAngle == -180)
                        return YayılıLoadDirection.LocalY;
                }
            }
        }
        else
        {
            if (b == YayılıLoadDirection.LocalX)
            {
                {
                    c = 1;

                    if (a.SectionAngle == 90 || a.SectionAngle == -270 || a.SectionAngle == -90 || a.SectionAngle == 270)
                        return YayılıLoadDirection.LocalZ;
                    else if (a.SectionAngle == 0 || a.SectionAngle == 360 || a.SectionAngle == 180 || a.SectionAngle == -180)
                        return YayılıLoadDirection.LocalY;
                }
            }
        }
        // Reached for LocalY and LocalZ, and for LocalX at angles that are not multiples of 90.
        if (a.Fes[0].Cord.X < a.Fes.Last().Cord.X)
        {
            if (b == YayılıLoadDirection.LocalY)
            {
                {
                    

                    // At a quarter-turn section angle LocalY stays LocalY; at a half-turn angle
                    // LocalY and LocalZ swap.
                    if (a.SectionAngle == 90 || a.SectionAngle == -270 || a.SectionAngle == -90 || a.SectionAngle == 270)
                        return YayılıLoadDirection.LocalY;
                    else if (a.SectionAngle == 0 || a.SectionAngle == 360 || a.SectionAngle == 180 || a.SectionAngle == -180)
                        return YayılıLoadDirection.LocalZ;
                }
            }
            else if (b == YayılıLoadDirection.LocalZ)
            {
                {
                   

                    if (a.SectionAngle == 90 || a.SectionAngle == -270 || a.SectionAngle == -90 || a.SectionAngle == 270)
                        return YayılıLoadDirection.LocalZ;
                    else if (a.SectionAngle == 0 || a.SectionAngle == 360 || a.SectionAngle == 180 || a.SectionAngle == -180)
                        return YayılıLoadDirection.LocalY;
                }
            }
        }
        else
        {
            if (b == YayılıLoadDirection.LocalY)
            {
                {
                    if (a.SectionAngle == 90 || a.SectionAngle == -270 || a.SectionAngle == -90 || a.SectionAngle == 270)
                        return YayılıLoadDirection.LocalY;
                    else if (a.SectionAngle == 0 || a.SectionAngle == 360 || a.SectionAngle == 180 || a.SectionAngle == -180)
                        return YayılıLoadDirection.LocalZ;
                }
            }
            else if (b == YayılıLoadDirection.LocalZ)
            {
                {
                    

                    if (a.SectionAngle == 90 || a.SectionAngle == -270 || a.SectionAngle == -90 || a.SectionAngle == 270)
                        return YayılıLoadDirection.LocalZ;
                    else if (a.SectionAngle == 0 || a.SectionAngle == 360 || a.SectionAngle == 180 || a.SectionAngle == -180)
                        return YayılıLoadDirection.LocalY;
                }
            }
        }
        // Any combination not matched above falls back to gravity.
        return YayılıLoadDirection.Gravity;
    }
    /// <summary>
    /// Returns -999 when no surface frame lies parallel to the plane normal.
    /// </summary>
    public double calculateangle(Vector3d planenormal)
    {
        var xlocal = planenormal.Cross(Vector3d.UnitZ).Unit;

        FrameGroup[] Frames = SurfaceFrames;
        // The section arrays are filled for every frame visited, but only the value for the first
        // matching frame is returned.
        var xsections = new Vector3d[Frames.Length];
        var ysections = new Vector3d[Frames.Length];
        for (int i = 0; i < Frames.Length; i++)
        {
            var f = Frames[i];

            // Ãerçevenin yöneliminde (x) axsis (normal) ne seviyede
            var xsection = (f.Fes[1].Cord - f.Fes[0].Cord).Unit;
            xsections[i] = xsection;
            var ysection = (-f.Section.Tw * f.Section.Height * xsection.Cross(planenormal.Unit)
                - f.Section.Tw * f.Section.Height * f.Section.Width * planenormal) / (f.Section.Inertia());
            ysections[i] = ysection;
            var x_ = xsection.Dot(planenormal);
            // Only frames whose axis is within about 1e-6 of the unit normal go on to the angle
            // step.
            if (x_ < 0.999999) continue;

            var y_ = Math.Acos(ysection.Dot(xlocal));
            y_ = y_ * (360 / (Math.PI * 2));
            y_ = Math.Acos(-1 - 1e-8);
            y_ = y_ * (360 / (Math.PI * 2));

            return y_;
        }
        return -999;
    }

    internal override void ClearMesh()
    {
    }
   
    public bool AutomaticDetectionSnow
    {
        get
        {
            return true;
        }
        set
        {
        }
    }

    public bool ContainSnowLoad
    {
        get
        {
            return true;
        }
        set
        {
        }
    }

    public bool AutomaticDetectionWind
    {
        get
        {
            return true;
        }
        set
        {
        }
    }

    public bool ContainWindLoad
    {
        get
        {
            return true;
        }
        set
        {
        }
    }
    public PlaneD LoadSurface
    {
        get
        {
            var plane = (Plane)MeshedShape;
            var mac = plane.OpeningFaces[0] as MultiArcFace;
            var x = new Vector3d(mac.ArcList[1].Center - mac.ArcList[0].Center);
            // A null first area point gives a zero y axis, and its Unit is then taken as it
            // stands.
            var y = Area()[0] == null ? new Vector3d() : new Vector3d(Area()[0] - mac.ArcList[0].Center);

            return new PlaneD(mac.ArcList[0].Center, x.Unit, y.Unit);
        }
    }

    public void GetMeshInfo(out Vector3d[] points,out int[] triangleindex)
    { 
        var vertices = MeshedShape.Points;
        var EdgeArcIndices = MeshedShape.EdgeArcIndices;
       
        var PolyCurveType = MeshedShape.PolycurveType;

        ZENTEZO3D.PolycurveMesher(vertices, EdgeArcIndices, PolyCurveType, out var vert, out var index, out var pro);

        points = vert;
        // Each mesh triangle fills three consecutive slots, so n triangles give 3n indices in X,
        // Y, Z order.
        triangleindex = new int[index.Length * 3];
        for (var i = 0; i < index.Length; i++)
        {
            triangleindex[i * 3] = index[i].X;
            triangleindex[i * 3 + 1] = index[i].Y;
            triangleindex[i * 3 + 2] = index[i].Z;
        }

      
    }

}
