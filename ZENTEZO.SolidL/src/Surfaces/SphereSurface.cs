/*
 * A sphere built from a center, handed to the inherited Center property, and a radius kept in the
 * public field r. Move and Transform run the base versions first and then call
 * CalculateDataRadius, whose body is empty, so only the base state changes. The point, normal and
 * UV mapping overrides all return the default vector, Intersect and GetBound return null, and
 * Expand does nothing.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL.Surfaces;

public class SphereSurface : RevolvedSurface
{
   
    public double r;

    public SphereSurface(Vector3d center, double radius)
    {
        this.Center=(center);
        // The radius is stored as given; zero and negative values are not rejected.
        this.r = radius;
    }

    private void CalculateDataRadius()
    {
       
    }

   

    public override void Expand(double value)
    {
    }

    public override void Move(Vector3d direction)
    {
        base.Move(direction);
    
        CalculateDataRadius();
        
    }

    public override void Transform(MatrixDG matrix)
    {
        base.Transform(matrix);
        CalculateDataRadius();
    }
    
    public override Vector3d GetCoord(double u, double v)
    {
        return default;
    }
    
    protected override Vector2d UVToScaledUV(Vector2d uvcoord)
    {
        return default;
    }
    
    protected override Vector2d ScaledUVToUV(Vector2d uvcoord)
    {
        return default;
    }
    
    public override Vector2d FeaMeshPointToScaledCoord(Vector2d pnt)
    {
        return default;
    }
    
    public override Vector2d GetFeaMeshPointFromScaledCoord(Vector2d uvcoord)
    {
        return default;
    }
    
    
    public override Vector3d GetNormal(Vector2d uvcoord)
    {
        return default;
    }
    
    public override Vector2d GetCoordUv(Vector3d coord)
    {
        return default;
    }
    
    public override Curves3dBase[] Intersect(SurfaceBase surf)
    {
        return null;
    }


    public override SurfaceBound GetBound()
    {
        return null;
    }
}
