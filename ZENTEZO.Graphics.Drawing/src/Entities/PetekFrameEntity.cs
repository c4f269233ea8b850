/*
 * Defines a SurfaceEntity built from two end points, eight float section sizes, three direction
 * vectors, optional start and end PlaneD planes and a colour. It also takes a Vector2f hole
 * pattern with a hole step length, start and end offsets, and an int count. Update takes the
 * geometry arguments again but not the hole data, offsets, count or colour, which have their own
 * properties. Private helpers produce SurfaceEntity pieces as a frame surface, sweep surfaces and
 * hole surfaces. Other private helpers project point arrays onto a Plane or intersect with one.
 */
using OpenTK.Graphics.OpenGL;
using System;
using System.Runtime.CompilerServices;
using Color = System.Drawing.Color;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

namespace ZENTEZO.Graphics.Drawing.Entities
{
    public class PetekFrameEntity : SurfaceEntity

    {

        /// <summary>
        /// The floats from b to h_ara appear in the same order in Update. CreateFrameSurface
        /// receives them in that order as width, height, webThickness, flangeThickness, flangeSize,
        /// radius1, radius2 and innerHeight, followed by dir1 to dir3 and the two planes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PetekFrameEntity(Vector3f point1, Vector3f point2, float b, float h, float tw, float tf, float fs, float r1, float r2, float h_ara, Vector3f v1, Vector3f v2, Vector3f v3, float holesteplenght, Vector2f[] holepoints, float startofset, float endofset,int bölümsayısı, Nullable<PlaneD> plane1, Nullable<PlaneD> plane2, Color renk)
        {
        }
        public int BölümSayısı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Starts at 0 until set.
        /// </summary>
        int bölümsayısı = 0;
        float startofset;
        float endofset;
        float holesteplenght;
        public float StartOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float EndOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// This overload has no hole step, hole pattern, offsets, count or colour. Changing those
        /// means using HoleSteplenght, HolePattern, StartOfset, EndOfset, BölümSayısı or SetColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(Vector3f point1, Vector3f point2, float b, float h, float tw, float tf, float fs, float r1, float r2, float h_ara, Vector3f v1, Vector3f v2, Vector3f v3, Nullable<PlaneD> plane1, Nullable<PlaneD> plane2)
        {
        }

        /// <summary>
        /// isInner becomes false when omitted. startPlane and endPlane are nullable, like plane1
        /// and plane2, so callers may pass null for either.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        SurfaceEntity CreateFrameSurface(Vector3f start, Vector3f end, float width, float height, float webThickness, float flangeThickness, float flangeSize, float radius1, float radius2, float innerHeight, Vector3f dir1, Vector3f dir2, Vector3f dir3, PlaneD? startPlane, PlaneD? endPlane,bool isInner=false)
        {
            return default;
        }

        /// <summary>
        /// Takes Plane rather than the PlaneD used by the constructor, so a PlaneD must be
        /// converted before it is passed. Results are written into the separate target array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProjectToPlane(Vector3f[] source, Vector3f[] target, Plane plane)
        {
        }
        /// <summary>
        /// Takes a point and a direction along with a Plane, and returns a single Vector3f.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Vector3f IntersectPlane(Vector3f point,Vector3f direction, Plane plane)
        {
            return default;
        }
        public float HoleSteplenght
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public Vector2f[] HolePattern
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        SurfaceEntity CreateSweepSurface(Vector3f start, Vector3f end, Vector3f axisX, Vector3f axisY, Vector3f axisZ, Vector3f origin, float radius, Vector3f normal, Vector3f offset)
        {
            return default;
        }

        /// <summary>
        /// Takes the same inputs as CreateSweepSurface, plus a depth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        SurfaceEntity CreateHoleSurface(Vector3f start,Vector3f end, Vector3f axisX, Vector3f axisY, Vector3f axisZ, Vector3f origin, float radius, float depth, Vector3f normal, Vector3f offset)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return default;
        }

        #region properties
        /// <summary>
        /// No member has an explicit value, so default(PetekTip) is Altıgen.
        /// </summary>
        public enum PetekTip
        {
            Altıgen, Dairesel, Eklevhalı
        }
        #endregion
    }
}
