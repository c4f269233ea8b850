using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.AutoConnections
{
    /// <summary>
    /// Registers the column-to-beam connection type. Creating details returns null, so it
    /// contributes no details.
    /// </summary>
    public partial class ColumnToBeamAutoConnect : AutoConnectionCreaterBase
    {
        ConnectionTypeLinker? tipkolonkiriş;
        public ColumnToBeamAutoConnect()
        {
            createtips();
        }
        void createtips()
        {
            tipkolonkiriş = new ConnectionTypeLinker
            {
                Key = "a01",
                Name = "Kolon-Kiriş Birleşimi",
                ElementType = ConnectionElementType.Sabit| ConnectionElementType.Mafsallı | ConnectionElementType.TorpilKarsiAyak,
                ConnectionType = new Connections.BeamBeam.BeamBeamConnectionType(),
                FaceType = FaceType.Train,
            };
            // Table data is built from CTD and filled right after the linker exists. Moving this
            // ahead of the linker setup changes what the table can see.
            ConnectionTipTableData = new Connections.ConnectionTipTableData(CTD);
            ConnectionTipTableData.FillOrClear(true);
        }

        public override string Caption => "Kolon Kiriş Birleşimi Otomatik Bağlantı Üretme";

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            // RemoveNull drops the linker when it is unset, so the result may be empty but is
            // never null.
            return new ConnectionTypeLinker?[]
            {
                tipkolonkiriş
            }.RemoveNull();
        }
        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            return null; 
        }
    }
}
