namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Members the column base connections use on their radial base plates.
    public partial class PartPlateColumnBaseRadial : Foundations.IColumnBasePart
    {
        public Foundations.Point CordinatesWRTColumn { get; private set; }

        public void SetCordinatesWRTColumn(Foundations.Point point)
        {
            CordinatesWRTColumn = point;
        }

        public void SetParents(DetailBase connection)
        {
            ParentConnection = connection;
        }
    }
}
