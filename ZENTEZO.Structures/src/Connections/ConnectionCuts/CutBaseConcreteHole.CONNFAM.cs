namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Members the column base connections use on their concrete holes.
    public partial class CutBaseConcreteHole
    {
        /// <summary>
        /// Where the hole is, relative to the column axis.
        /// </summary>
        public Foundations.Point CordinatesWRTColumn { get; private set; }

        public void SetCordinatesWRTColumn(Foundations.Point point)
        {
            CordinatesWRTColumn = point;
        }
    }
}
