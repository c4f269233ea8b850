/*
 * Static overloads that take a ZENTEZO graphics vector, plane, node, or a list or array of them,
 * or a Genel Vec2, Vec3 or list of Vec3, each return the other library's type. Every overload
 * ignores its argument and returns the default value of its result type. They share no state and
 * may be called in any order.
 */
using System.Collections.Generic;






using Genel;

namespace Metraj
{
    /// <summary>
    /// The compiler picks an overload by the argument's static type. A Vector2d[] binds to the
    /// array overload rather than the IList&lt;Vector2d&gt; one, because the array overload is the
    /// better conversion. A List&lt;Vector3d&gt; binds to its own List overload.
    /// </summary>
    public static class ProjBridge
    {
        /// <summary>
        /// NoInlining, here and on every overload, keeps the JIT from inlining the call, so each
        /// conversion stays a separate frame in stack traces and profiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2 Conv(ZENTEZO.Graphics.Vector2d Seed) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2 Conv(ZENTEZO.Graphics.Vector2f Seed) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2 Vec2Y(ZENTEZO.Graphics.Vector3d Seed) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2 Vec2Z(ZENTEZO.Graphics.Vector3d Seed) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec3 Conv(ZENTEZO.Graphics.Vector3d Seed) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec3 Conv(ZENTEZO.Graphics.Vector3f Seed) { return default; }

        /// <summary>
        /// The list and array overloads return null, the default of an array type, so a caller must
        /// check for null before indexing or enumerating the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec3[] Conv(List<ZENTEZO.Graphics.Vector3d> Seed) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec3[] Conv(ZENTEZO.Graphics.Vector3d[] Seed) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2[] Conv(ZENTEZO.Graphics.Vector2d[] Seed) { return default; }

        /// <summary>
        /// Carp is never read, so the result is null for any factor, zero included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2[] Conv(ZENTEZO.Graphics.Vector2d[] Seed, double Carp) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2[] Conv(IList<ZENTEZO.Graphics.Vector2d> Seed) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2[] Conv(IList<ZENTEZO.Graphics.Vector2f> Seed) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2[] Conv(ZENTEZO.Graphics.Vector2f[] Seed, double Carp) { return default; }

        /// <summary>
        /// Both plane overloads return default(Plane) whatever plane they are given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Plane Conv(ZENTEZO.Graphics.Plane Seed) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Plane Conv(ZENTEZO.Graphics.PlaneD Seed) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2[][] Conv(ZENTEZO.Graphics.Vector2d[][] Seed, double Carp) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2[][] Conv(ZENTEZO.Graphics.Vector2d[][] Seed) { return default; }

        /// <summary>
        /// This overload and the ones below go back to ZENTEZO types, each returning that type's
        /// default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ZENTEZO.Graphics.Vector2d Conv(Vec2 v) { return default; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ZENTEZO.Graphics.Vector3d Conv(Vec3 v) { return default; }

        /// <summary>
        /// This overload takes a structure node rather than a vector, and returns default(Vec3)
        /// just as the vector overloads do.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec3 Conv(ZENTEZO.Structures.NodeSt nodeSt) { return default; }

        /// <summary>
        /// For any list, empty or not, the result is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ZENTEZO.Graphics.Vector3d[] Conv(IList<Vec3> list) { return default; }
    }
}
