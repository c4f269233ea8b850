namespace ZENTEZO.Structures
{
    /// <summary>
    /// Class contains default materials.
    /// </summary>
    public static partial class DefaultMaterials
    {
        /// <summary>
        /// Represents default steel material.
        /// </summary>
        public static ZENTEZO.Structures.Materials.FrameSteelMaterial defaultsteelmaterial;
        /// <summary>
        /// Represents default concrete material.
        /// </summary>
        public static ZENTEZO.Structures.Materials.FrameConcreteMaterial defaultconcretematerial;
        /// <summary>
        /// Represents default weld material.
        /// </summary>
        public static ZENTEZO.Structures.Materials.WeldMaterial defaultweldmaterial;

        /// <summary>
        /// Updates materials according to given <see cref="Structure"/>'s code settings (the
        /// structure's material databases are the program's).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Updatematrials(ZENTEZO.Structures.Structure yapı)
        {
            // Indexes are fixed: group 0 is read as steel and group 2 as concrete. The casts throw
            // InvalidCastException if the database orders its groups differently, and
            // an empty group throws when Materials[0] is read.
            defaultsteelmaterial = (ZENTEZO.Structures.Materials.FrameSteelMaterial)ZENTEZO.Structures.DataBases.FrameMaterialDataBase.Groups[0].Materials[0];
            defaultconcretematerial = (ZENTEZO.Structures.Materials.FrameConcreteMaterial)ZENTEZO.Structures.DataBases.FrameMaterialDataBase.Groups[2].Materials[0];
            defaultweldmaterial = ZENTEZO.Structures.DataBases.WeldMaterialDataBase.Groups[0].Materials[0];
        }

        /// <summary>
        /// Runs once, on first use of the class, so the three fields are filled before any
        /// Updatematrials call. Later calls with a structure replace these values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DefaultMaterials()
        {
            // Seeds from the shared static databases using the same group indexes as
            // Updatematrials, so both paths must agree on the group order.
            defaultsteelmaterial = (ZENTEZO.Structures.Materials.FrameSteelMaterial)ZENTEZO.Structures.DataBases.FrameMaterialDataBase.Groups[0].Materials[0];
            defaultconcretematerial = (ZENTEZO.Structures.Materials.FrameConcreteMaterial)ZENTEZO.Structures.DataBases.FrameMaterialDataBase.Groups[2].Materials[0];
            defaultweldmaterial = ZENTEZO.Structures.DataBases.WeldMaterialDataBase.Groups[0].Materials[0];
        }
    }
}
