/*
 * Declares a contract for supplying a Structure, exporting it, or importing with one, plus four
 * boolean option flags.
 */
using ZENTEZO.Structures;

namespace TeklaExportBase
{
    public interface ITeklaExport
    {
        void SetData(Structure structure);
        void Export();
        void Import(Structure yapı);

        bool IsExportBolt { get; set; }
        bool IsExportPlate { get; set; }
        bool IsExportFrameCut { get; set; }
        bool IsModifyExist { get; set; }
    }
}
