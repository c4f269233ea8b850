/*
 * Links a surface to the frames under it and passes its loads on to them. CollectSurfaceFrames
 * fills SurfaceFrames with the model's frame groups that lie on the surface or cross its bound in
 * its plane. DistributeLoadsToFrames reads that array, so collecting must come first. Each surface
 * or group load then goes through LoadDistributer, and the resulting frame loads are split onto
 * their frames. AddDistributedFrameLoad instead puts one uniform load straight on a frame element;
 * ResolveFrameLoadDirection turns a local surface direction into a frame direction and a start
 * rate, from the frame's node order and axis rotation.
 */
using MathNet.Numerics.LinearAlgebra.Double.Factorization;
using System;
using System.Linq;

using ZENTEZO.Graphics;


using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics.LinearAlgebra;

using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;

using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.ShapeLoad;
using LoadAddType = ZENTEZO.FiniteElements.Loads.LoadAddType;

namespace ZENTEZO.FiniteElements.Shapes;
public partial class SurfaceShape : Shape
{
    public double karbirikimtoleransı = 0.0001;
    public bool HatakontrolVar = true;
    public float windx, windeksix, windy, windeksiy;
    public bool iswindx, iswindeksix, iswindy, iswindeksiy;
    FrameGroup[] fz;
    float ga;
    public ShellUserGroup usershell;
    
    public bool OnlyFrameConnectetNode=false;
    LoadCreationMode loaddistrubutionmode = LoadCreationMode.Distributed;
    
    bool gb, gc, gd, ge;
  
    
    /// <summary>
    /// The frame groups of the model lying on the surface (both ends in its plane, on or inside
    /// its bound, to a thousandth of its size), or running in its plane across its bound (a beam
    /// going on past its corners, whose part under it carries it): the frames its loads go to.
    /// </summary>
    void CollectSurfaceFrames() {
        // The plane test measures the offset from the first bound point along the normal. Its
        // tolerance is a thousandth of the largest distance from that point to another bound
        // point, so a size of 10 gives a tolerance of 0.01.
        var normal = BestFitPlane.Normal;
        var size = BoundPoints.Max(p => (p - BoundPoints[0]).Length);
        bool inplane(Vector3d p) => Math.Abs((p - BoundPoints[0]).Dot(normal)) < size * 1e-3;
        // A point counts as on the surface when it is in the plane and either inside the bound or
        // within the same tolerance of one of its sides, so points on edges and corners are kept.
        bool on(Vector3d p) => inplane(p)
            && (LoadDistributer.Inside(BoundPoints, normal, p) || Enumerable.Range(0, EdgeCount).Any(i => DistanceToSegment(p, BoundPoints[i], BoundPoints[(i + 1) % EdgeCount]) < size * 1e-3));
        // Where the frame's axis a-b crosses the line of a side of the bound (t along a-b).
        bool crosses(Vector3d a, Vector3d b) => inplane(a) && inplane(b) && Enumerable.Range(0, EdgeCount).Select(i => (p: BoundPoints[i], d: BoundPoints[(i + 1) % EdgeCount] - BoundPoints[i]))
            .Select(e => (e.p - a).Cross(e.d).Dot(normal) / (b - a).Cross(e.d).Dot(normal)).Any(t => t >= 0 && t <= 1 && on(a + (b - a) * t));
        // && binds tighter than ||, so a frame is kept when both ends are on the surface, or when
        // its axis crosses a side at a point on the bound. A side parallel to the frame makes the
        // denominator zero, and the resulting infinite or NaN t fails the range test. With no
        // Parent the array is empty.
        SurfaceFrames = (Parent?.grouplist.OfType<FrameGroup>() ?? new FrameGroup[0]).Where(f => on(f.Node1.Position) && on(f.Node2.Position) || crosses(f.Node1.Position, f.Node2.Position)).ToArray();
    }

    static double DistanceToSegment(Vector3d p, Vector3d a, Vector3d b)
    {
        var ab = b - a;
        // The projection of p onto a-b is clamped to 0..1 so the nearest point stays on the
        // segment. For p=(1,1,0), a=(0,0,0) and b=(2,0,0) the projection is 0.5, the point is
        // (1,0,0) and the distance is 1.
        return (p - (a + ab * Math.Max(0, Math.Min(1, (p - a).Dot(ab) / ab.Dot(ab))))).Length;
    }

    /// <summary>
    /// Shares the surface loads among the frames under it (SurfaceFrames), each frame taking the
    /// load of the part of the surface nearest to it, as loads of the load's case
    /// (LoadDistrubutionMode).
    /// </summary>
    public void DistributeLoadsToFrames() {
        // Until CollectSurfaceFrames has filled SurfaceFrames, or when no frame lies on the
        // surface, nothing is distributed.
        if (SurfaceFrames == null || SurfaceFrames.Length == 0) return;
        // Each load is first opened into its inner layers, and only the surface loads and group
        // loads among them are shared out.
        foreach (var load in Loads.SelectMany(l => l.GetInlayers).Where(l => l is SurfaceLoad || l is YayılıGroupLoad))
        {
            // Surface loads are converted so the distributer always works on a group load; a group
            // load passes through as it is.
            var main = AsGroupLoad(load);
            // A load given over points acts on their polygon (a zone of the surface).
            var result = new LoadDistributer(BoundPoints, HolePoints, main.Points ?? BoundPoints, SurfaceFrames, main, PhysicalElement?.Id ?? 0).Calculate();
            // Each frame result turns into loads of the chosen mode under the original load's
            // pattern, and each of these is split onto that frame.
            foreach (var frame in result.FrameResults)
                foreach (var frameload in frame.CreateLoads(LoadDistrubutionMode, load.LoadPattern))
                    frameload.SplitLoadToFrames(frame.Frame);
        }
    }
    /// <summary>
    /// A surface load as a group load (a varying one, given at points, as it is).
    /// </summary>
    static YayılıGroupLoad AsGroupLoad(Load load)
    {
        // The filter in DistributeLoadsToFrames lets through only group and surface loads, so the
        // cast succeeds there. The new group load takes the pattern, add type, value and direction
        // of the surface load.
        return load as YayılıGroupLoad ?? new YayılıGroupLoad(load.LoadPattern, load.LoadAddType) { Load = ((SurfaceLoad)load).Load, Direction = ((SurfaceLoad)load).Direction };
    }
    void CollectSurfaceFramesByFaces() {
    }
    void AddDistributedFrameLoad(YayılıGroupLoad a) {
        // One uniform frame load is built from the group load: both end values equal its value.
        var dis = new DisRatesLoad();
      
        dis.SelfWeight = a.SelfWeight;
        dis.DeleteNextLoadsIfLoadsAreSame = a.DeleteNextLoadsIfLoadsAreSame;
        
        dis.LoadPattern = a.LoadPattern;
        dis.AddMeshFrameMode = LoadAddMeshFrameMode.Ignore;
        
        dis.FirstNodeLoad =a.Load;
        dis.SecondNodeLoad = a.Load;
        dis.YüklemeTipi = YüklemeTipiEnum.KütleŞaşmayanYerindeYükLineerDeğişen;

        double rate1;
       
        // Global directions come back unchanged with rate 0.5; Local1 gets a rate of 0 or 1 from
        // the frame's node order.
        var dir = ResolveFrameLoadDirection(a.ParentObject as FrameGroup, a.Direction, out rate1);

        // The global flags are cleared first, so only the one for the resolved direction ends up
        // set; Local1 and any other direction set none.
        dis.DirectionX = false;
        dis.DirectionY = false;
        dis.DirectionZ = false;
        if (dir == YayılıLoadDirection.X)
            dis.DirectionX = true;
        else if (dir == YayılıLoadDirection.Y)
            dis.DirectionY = true;
        else if (dir == YayılıLoadDirection.Z)
            dis.DirectionZ = true;
        else if (dir == YayılıLoadDirection.Local2)
            dis.DirectionYLocal = true;
        else if (dir == YayılıLoadDirection.Local3)
            dis.DirectionZLocal = true;
        else if (dir == YayılıLoadDirection.Gravity)
            dis.DirectionG = true;

        dis.LoadAlignment = a.LoadAlignment;
        dis.
            OnlyFrameConnectetNode = a.OnlyFrameConnectetNode;
        dis.StartRate = rate1;
        dis.EndRate = rate1;
        var a1 = a.ParentObject as FrameFE;
        // Rate 0 starts the load at the first node; any other rate, 0.5 included, starts it at the
        // last node.
        if (rate1 == 0)
            dis.StartNode = a1.Nodes[0];
        else
            dis.StartNode = a1.Nodes.Last();
       

        // usershell must be set, because its first border is cast to GenericFace and flagged after
        // the load is added.
        a1.AddLoad(dis);
        
        ((GenericFace)usershell.Borders[0]).KaldırılmasıÖnerilenYüklerdenMi = true;


    }
    YayılıLoadDirection ResolveFrameLoadDirection(FrameGroup a, YayılıLoadDirection b,out double c) {
        // c stays 0.5 unless the direction is Local1.
        c = 0.5;
        if (!LoadDirectionHelper.IsLocalDirection(b)) {
            c= 0.5;
            return b;
        }

       
        // For Local1, c is 0 when the first node's X is below the last node's X, and 1 otherwise,
        // equal X included. The axis rotation then maps Local1 to Local3 at ±90 or ±270, and to
        // Local2 at 0, ±180 or 360.
        if (a.Nodes[0].Position.X < a.Nodes.Last().Position.X)
        {
            if (b == YayılıLoadDirection.Local1)
            {
                {
                    c = 0;

                    if (a.FirstElement.AxisRotateAngle == 90 || a.FirstElement.AxisRotateAngle == -270 || a.FirstElement.AxisRotateAngle == -90 || a.FirstElement.AxisRotateAngle == 270)
                        return YayılıLoadDirection.Local3;
                    else if (a.FirstElement.AxisRotateAngle == 0 || a.FirstElement.AxisRotateAngle == 360 || a.FirstElement.AxisRotateAngle == 180 || a.FirstElement.AxisRotateAngle == -180)
                        return YayılıLoadDirection.Local2;
                }
            }
        }
        else
        {
            if (b == YayılıLoadDirection.Local1)
            {
                {
                    c = 1;

                    if (a.FirstElement.AxisRotateAngle == 90 || a.FirstElement.AxisRotateAngle == -270 || a.FirstElement.AxisRotateAngle == -90 || a.FirstElement.AxisRotateAngle == 270)
                        return YayılıLoadDirection.Local3;
                    else if (a.FirstElement.AxisRotateAngle == 0 || a.FirstElement.AxisRotateAngle == 360 || a.FirstElement.AxisRotateAngle == 180 || a.FirstElement.AxisRotateAngle == -180)
                        return YayılıLoadDirection.Local2;
                }
            }
        }
        // Local2 and Local3 map the same way whatever the node order. At ±90 or ±270 they stay as
        // they are; at 0, ±180 or 360 they swap, so Local2 at 0 becomes Local3.
        if (a.Nodes[0].Position.X < a.Nodes.Last().Position.X)
        {
            if (b == YayılıLoadDirection.Local2)
            {
                {
                    

                    if (a.FirstElement.AxisRotateAngle == 90 || a.FirstElement.AxisRotateAngle == -270 || a.FirstElement.AxisRotateAngle == -90 || a.FirstElement.AxisRotateAngle == 270)
                        return YayılıLoadDirection.Local2;
                    else if (a.FirstElement.AxisRotateAngle == 0 || a.FirstElement.AxisRotateAngle == 360 || a.FirstElement.AxisRotateAngle == 180 || a.FirstElement.AxisRotateAngle == -180)
                        return YayılıLoadDirection.Local3;
                }
            }
            else if (b == YayılıLoadDirection.Local3)
            {
                {
                   

                    if (a.FirstElement.AxisRotateAngle == 90 || a.FirstElement.AxisRotateAngle == -270 || a.FirstElement.AxisRotateAngle == -90 || a.FirstElement.AxisRotateAngle == 270)
                        return YayılıLoadDirection.Local3;
                    else if (a.FirstElement.AxisRotateAngle == 0 || a.FirstElement.AxisRotateAngle == 360 || a.FirstElement.AxisRotateAngle == 180 || a.FirstElement.AxisRotateAngle == -180)
                        return YayılıLoadDirection.Local2;
                }
            }
        }
        else
        {
            if (b == YayılıLoadDirection.Local2)
            {
                {
                    if (a.FirstElement.AxisRotateAngle == 90 || a.FirstElement.AxisRotateAngle == -270 || a.FirstElement.AxisRotateAngle == -90 || a.FirstElement.AxisRotateAngle == 270)
                        return YayılıLoadDirection.Local2;
                    else if (a.FirstElement.AxisRotateAngle == 0 || a.FirstElement.AxisRotateAngle == 360 || a.FirstElement.AxisRotateAngle == 180 || a.FirstElement.AxisRotateAngle == -180)
                        return YayılıLoadDirection.Local3;
                }
            }
            else if (b == YayılıLoadDirection.Local3)
            {
                {
                    

                    if (a.FirstElement.AxisRotateAngle == 90 || a.FirstElement.AxisRotateAngle == -270 || a.FirstElement.AxisRotateAngle == -90 || a.FirstElement.AxisRotateAngle == 270)
                        return YayılıLoadDirection.Local3;
                    else if (a.FirstElement.AxisRotateAngle == 0 || a.FirstElement.AxisRotateAngle == 360 || a.FirstElement.AxisRotateAngle == 180 || a.FirstElement.AxisRotateAngle == -180)
                        return YayılıLoadDirection.Local2;
                }
            }
        }
        // Angles are compared exactly, so any other angle, such as 45, ends here as Gravity, with
        // c as set above. So does a Local1 that was not mapped.
        return YayılıLoadDirection.Gravity;
    }

}
