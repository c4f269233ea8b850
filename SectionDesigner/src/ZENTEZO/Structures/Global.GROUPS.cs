using ZENTEZO.Structures.Document;

namespace ZENTEZO.Structures
{
    // The host program's services the structure groups reach through Global (stand-ins in
    // ZENTEZO.Structures src/StructureGroups/HostDocument.cs).
    public static partial class Global
    {
        /// <summary>
        /// Colour of selected objects.
        /// </summary>
        public static System.Drawing.Color SelectColor { get; set; } = System.Drawing.Color.Orange;

        public static TitleWindow BaslikPenceresi { get; } = new TitleWindow();

        public static ModelContainerCenter DegiskenlikMerkezi { get; } = new ModelContainerCenter();
    }
}
