/*
 * A torus surface type whose two constructors have empty bodies, so riç, rdış and rtorus stay zero
 * and no axis or radius data is kept. GetCoord, GetNormal, GetCoordUv and both UV scale
 * conversions return default vectors, and GetBound returns null. Move and Transform do nothing.
 * Other members fall back to the SurfaceBase versions.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.STEPRepresantation;

namespace ZENTEZO.SolidL.Surfaces
{ 
    public class Torus : SurfaceBase
    {
        public double riç, rdış, rtorus;


        public Torus(Vector3d o, Vector3d vec, double DISCENTR,
            double dISCRAD) //o,vec = axis position&vector (BAŞLANGIÇ) DISCENTR = ortadaki halkanın merkeze olan uzaklığı, dISCRAD= ortadaki dairenin yarıçapı
        {
          
        }


        /// <summary>
        /// Like the other constructor, this one stores none of its arguments.
        /// </summary>
        public Torus(Vector3d o, Vector3d vec1, Vector3d vec2, double dISCENTR, double dISCRAD)
        {
         
        }

        public override Vector3d GetCoord(double u, double v)
        {
            return default;
        }

        public override Vector3d GetNormal(Vector2d uvcoord)
        {
            return default;
        }
    
        public override Vector2d GetCoordUv(Vector3d coordinat)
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

        public override void Move(Vector3d direction)
        {
           
        }

        public override SurfaceBound GetBound()
        {
            return null;
        }


        public override void Transform(MatrixDG matrix)
        {
            
        }
        
        
        
    }
}
