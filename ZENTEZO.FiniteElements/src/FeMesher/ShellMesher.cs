namespace FeMesher
{
    /// <summary>
    /// Settings of the shell mesher.
    /// </summary>
    public static class ShellMesher
    {
        /// <summary>
        /// The direction the mesh lines of a shell (or of a chord laid as one) run in.
        /// </summary>
        public enum MeshingDirections
        {
            mesh_x,
            mesh_y
        }
    }
}
