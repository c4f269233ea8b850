using Genel;

namespace nDocument
{
    public partial class DocBase
    {
        /// <summary>
        /// How the results this document explains are shown: MinMax is the range of the values.
        /// </summary>
        public class DocExpProp
        {
            public Vec2 MinMax;
        }

        public DocExpProp ExpProp = new DocExpProp();
    }
}
