namespace KesitHesap
{
    using Structures = ZENTEZO.Structures.StructureElements;
    using Veri = ZENTEZO.Structures.Connections;
    using Res = KesitHesap.Conn.FuncConn;
    using static DesignMap;

    public partial class CombHolder
    {
        /// <summary>
        /// capTdy is set to null before true is returned, so a true result does not guarantee a
        /// load came back.
        /// </summary>
        internal bool BirlesimKapasiteKombinasyonuEkle(bool Ankastre, MapFrame mapbeam, Structures.Frames.Frame beam, Veri.DetailBase cnn, Tesir[] FrmConnectorForces, out Res.ConnCapLoad capTdy)
        {
            capTdy = null;
            return true;
        }
    }
}
