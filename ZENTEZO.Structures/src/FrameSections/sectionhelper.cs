namespace ZENTEZO.Structures.FrameSections
{
    public class sectionhelper
    {
        /// <summary>method for get radius split count</summary>
        /// <param name="radius">The circle radius.</param>
        /// <returns>The result value.</returns>
        public static int GetRadiusSplitCount(double radius)
        {
           
           
            return 0;
        }
      
    }
}
