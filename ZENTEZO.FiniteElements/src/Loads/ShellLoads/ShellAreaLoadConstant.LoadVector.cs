/*
 * Builds the global load vector of a uniform area load on a shell. CalculateDirectionalLoad picks
 * a direction vector from the load's direction: a column of the shell triad for X, Y and Z, or a
 * vector made from the element axis for the local directions. It then scales that vector by the
 * load value and applies the load orientation matrix; frame-line, gravity and any other directions
 * give null. CalculateLoadGlobal feeds it the shell's axis, triad and orientation matrix and flips
 * the sign for subtracting loads. Shell3AreaLoad also calls it with its summed corner values.
 */
using System;

using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Complex;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.LinearAlgebra.Solvers;
using MathNet.Numerics.Providers.LinearAlgebra;
using ZENTEZO.FiniteElements;

using System.Reflection.Emit;
using Vector = ZENTEZO.Numerics.LinearAlgebra.Vector;
using Matrix = ZENTEZO.Numerics.LinearAlgebra.Matrix;
using CoreApi.AutoSaving;

using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;

using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Shapes;

namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    public partial class ShellAreaLoadConstant : ShellLoad
    {

        #region Constructor
        #region Constructor
        #endregion
        #region Constructor
        #endregion
        #endregion



        #region Direction
        YayılıLoadDirection direction;

        #endregion
        public bool OnlyFrameConnectetNode=false;
        #region Load

        public float Load;
        #endregion

        #region Metotlar
        internal static Vector CalculateDirectionalLoad(YayılıLoadDirection direction, float load, Vector elementaxis, Matrix triad, Matrix loadtransformationmatrix, bool onlyframenode)
        {          

            Vector Load;
            if (direction == YayılıLoadDirection.X)
            {
                // Multiplying the triad by a unit vector picks its first column as the X
                // direction; the Y and Z branches take the second and third columns the same way.
                Load = new Vector(triad * new Vector(1, 0, 0));
            }
            else if (direction == YayılıLoadDirection.Y)
            {
                Load = new Vector(triad * new Vector(0, 1, 0));
            }

            else if (direction == YayılıLoadDirection.Z)
            {
                Load = new Vector(triad * new Vector(0, 0, 1));
            }
            else if (direction == YayılıLoadDirection.Local1)
            {
                Load = new Vector(elementaxis);
            }
            else if (direction == YayılıLoadDirection.Local2)
            {
                // Crossing the axis with its own components shifted one place, (x,y,z) with
                // (z,x,y), gives a vector perpendicular to the axis; for axis (1,0,0) that is
                // (1,0,0)×(0,1,0) = (0,0,1).
                Load = new Vector(elementaxis.Cross(new Vector(elementaxis.Z, elementaxis.X, elementaxis.Y)));
            }
            else if (direction == YayılıLoadDirection.Local3)
            {
                // Crossing the axis again with that perpendicular vector gives a third direction
                // at right angles to both; for axis (1,0,0) it is (1,0,0)×(0,0,1) = (0,-1,0).
                Load = new Vector(elementaxis).Cross(new Vector(elementaxis.Cross(new Vector(elementaxis.Z, elementaxis.X, elementaxis.Y))));
            }
            else if (direction < 0)
            {
                if (direction == YayılıLoadDirection.FrameLineGlobalX)
                {
                    return null;
                }
                else if (direction == YayılıLoadDirection.FrameLineGlobalY)
                {
                    return null;
                }
                else if (direction == YayılıLoadDirection.FrameLineGlobalZ)
                {
                    return null;
                }
                else if (direction == YayılıLoadDirection.FrameLineLocalX)
                {
                    return null;
                }
                else if (direction == YayılıLoadDirection.FrameLineEsnelOrt)
                {
                    return null;
                }
                else if (direction == YayılıLoadDirection.FrameLineEsnelDik)
                {
                    return null;
                }
                else if (direction == YayılıLoadDirection.FrameLineLocalY)
                {
                    return null;
                }
                else
                    return null;
            }
            else if (direction == YayılıLoadDirection.Gravity)
            {
                return null;
            }

            else
            {
                return null;
            }
            // Only the six vector branches reach here. A negative value reverses the vector and
            // its magnitude then scales it, so -5 gives the same as multiplying by -5; a value of
            // zero gives a zero vector.
            if (load<0)
            {
                Load = -Load;
               
            }
            return  (loadtransformationmatrix) * Load * Math.Abs(load);

        }
      
       

        internal override Vector CalculateLoadGlobal(object parantobject, LoadCaseBase stateparent)
        {
            if (IsHarmonicCreated) return null;
            var loadable = (iLoadableFE)parantobject;
            // The parent is passed as a SurfaceShape (null when it is not one) to
            // EnforcedFrameLocalLoadPartition before the vector is built.
            EnforcedFrameLocalLoadPartition.Load(parantobject as SurfaceShape, this, out var el);

            // Subtract gives -1, so a Load of 2 along Z returns -2 times the oriented Z column;
            // every other add type keeps the sign.
            var factor = LoadAddType == LoadAddType.Subtract ? -1 : 1;


            var forcv = CalculateDirectionalLoad(Direction, Load, (loadable as ShellFE).GetLocalAxis(),
                        (loadable as ShellFE).matTriad, loadable.LoadOrientationMatrix, OnlyFrameConnectetNode);

            return forcv * factor;
        }
        #endregion
    }

    
}
