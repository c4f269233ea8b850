using System;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// Connection planes found from a member's axis.
    /// </summary>
    public static class ModelUtilities
    {
        /// <summary>
        /// The plane through the origin square to the axis.
        /// </summary>
        public static PlaneD GetConnectionPlanePerpendicularToAxis(Vector3d axis)
        {
            return new PlaneD(Vector3d.Zero, axis.Normalize());
        }

        /// <summary>
        /// The plane through the origin whose normal is the first preferred normal square to the
        /// axis (a zero plane when none is); no connection surface is known from an axis alone.
        /// </summary>
        public static PlaneD GetConnectionPlaneByPreferences(Vector3d axis, Vector3d[] preferences, out ConnectionSurface surf)
        {
            surf = null;
            var normal = preferences.FirstOrDefault(p => Math.Abs(p.Dot(axis.Normalize())) < 1e-6);
            return normal == Vector3d.Zero ? default : new PlaneD(Vector3d.Zero, normal);
        }
    }
}
