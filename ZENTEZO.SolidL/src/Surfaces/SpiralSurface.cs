/*
 * A surface type that keeps no geometry. The six-argument constructor stores none of its
 * arguments, so StartAngle, EndAngle and H stay at zero. UpdateSurface, Move, Transform and Expand
 * do nothing. Point, UV and normal queries return default vectors, and inherited members such as
 * Intersect and GetBound keep the SurfaceBase results.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.STEPRepresantation;
using verb.geom;

namespace ZENTEZO.SolidL.Surfaces;

public class SpiralSurface : SurfaceBase
{
    public  double StartAngle;
    public  double EndAngle;
    public  double H;


    public SpiralSurface()
    {
    }
    
    public SpiralSurface(Vector3d xaxis, Vector3d  yaxis, Vector3d zaxis, Vector3d origin,double StartAngle,double H)
    {
        
    }
    
    public void UpdateSurface()
    {
     
    }
    
    public override Vector3d GetCoord(double u, double v)
    {
        return default;
    }
    
    public override Vector2d GetCoordUv(Vector3d coord)
    {
        return default;
    }
    
    public override Vector3d GetNormal(Vector2d uvcoord)
    {
        return default;
    }
    
    public override void Move(Vector3d direction)
    {
       
    }
    
    public override void Transform(MatrixDG matrix)
    {
       
    }
    
    protected override Vector2d ScaledUVToUV(Vector2d uvcoord)
    {
        return default;
    }
    
    protected override Vector2d UVToScaledUV(Vector2d uvcoord)
    {
        return default;
    }


    public override void Expand(double value)
    {
    }
}
