using ZENTEZO.Graphics;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Preferences of the model for placing connections.
    /// </summary>
    public static class StructurePreferences
    {
        /// <summary>
        /// The normals a connection plane takes by preference, in order: global Z, Y, X.
        /// </summary>
        public static Vector3d[] Preferences { get; } = { Vector3d.ZAxis, Vector3d.YAxis, Vector3d.XAxis };
    }
}
