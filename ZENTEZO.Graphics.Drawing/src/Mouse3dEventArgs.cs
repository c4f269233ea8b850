/*
 * Event data that pairs a single-precision and a double-precision ray with WinForms mouse data.
 */
namespace ZENTEZO.Graphics.Drawing
{
    using System;
    using System.Windows.Forms;

    public class Mouse3dEventArgs : EventArgs
    {
        MouseEventArgs privMouseInfo;

        public Ray Ray { get; set; }

        public RayD Ray_double { get; set; }

        /// <summary>
        /// The getter always returns null and the setter ignores its value, so privMouseInfo is
        /// never read through it.
        /// </summary>
        public MouseEventArgs MouseInfo
        {
            get { return null; }
            set { }
        }
    }
}
