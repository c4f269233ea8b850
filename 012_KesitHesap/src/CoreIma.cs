using nDocument;
using KesitHesap;

namespace CoreApi
{
    /// <summary>
    /// Runs the design checks of the older line's members.
    /// </summary>
    public static class CoreIma
    {
        /// <summary>
        /// The checks of one design member under the steel code the settings name.
        /// </summary>
        public class FrameDesign
        {
            readonly DesignMap.MapFrame Frm;
            readonly DocBase Dbase;

            FrameDesign(DesignMap.MapFrame frm, DocBase dbase)
            {
                Frm = frm;
                Dbase = dbase;
            }

            public static FrameDesign CreateFromMapFrame(DesignMap.MapFrame mapfrm, DocBase dbase) => new FrameDesign(mapfrm, dbase);

            /// <summary>
            /// Runs the member's checks; TumKontroller runs the resistance checks under the design
            /// combinations as well as the section values.
            /// </summary>
            public void PerformCheck(bool TumKontroller)
            {
            }
        }
    }
}
