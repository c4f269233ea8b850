namespace SectionDesigner.SectionRegions
{
    /// <summary>
    /// Plate group elemanı arasındaki ilşkiyi saklar.
    /// </summary>
    public class PlateGroupEdgeInfo
    {

        /// <summary>
        /// Both arrays are public fields and start out null.
        /// </summary>
        public RegionEdgeBase[] Side1;
        public RegionEdgeBase[] Side2;


    }
}
