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
  
    
    void CollectSurfaceFrames() {
    }
    void CollectSurfaceFramesByFaces() {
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

}
