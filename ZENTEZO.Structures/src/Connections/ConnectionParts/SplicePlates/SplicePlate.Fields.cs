/*
 * Holds SplicePlate's private and internal state: the two joined frames, its place on the panel,
 * the end offset modes, sizes and fix flags, the side heights and the frame-end section data. The
 * matching public properties elsewhere in the class are auto-properties with their own storage, so
 * writing them does not reach these fields.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.SolidL;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Namings;
using UnitConversionLib;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.StructureElements;
namespace ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates
{
    /// <summary>
    /// Üst başlıktaki ekplaka.
    /// </summary>
    public partial class SplicePlate : PartPlate , IRectanglePlate
    {

        /// <summary>
        /// Birinci kiriş.. Hep Solda
        /// </summary>
        Frame firstframe;

        /// <summary>
        /// İkinci Kiriş . Hep sağda
        /// </summary>
        Frame secondframe;

        /// <summary>
        /// Bu plakanın panel üzerindeki konumu
        /// </summary>
        EkPlatePosition dock;

        EndPartOfsetMode topofsetmode;
        EndPartOfsetMode bottomofsetmode;
        internal float btopofset;
        internal float bbottomofset;
        bool istopofsetfix, isbottomofsetfix;

        internal float h_right;
        internal float h_left;

        internal FrameEndSectionInfo FrameEndSectionInfo;
        /// <summary>
        /// NoInlining keeps UpdateSize a separate call; its empty body leaves every field as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSize()
        {
           
        }










    }
}
