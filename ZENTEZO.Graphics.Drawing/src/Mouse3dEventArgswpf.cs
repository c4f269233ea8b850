/*
 * WPF-side event data carrying both ray precisions together with System.Windows.Input mouse data.
 */
using System;
using System.Windows.Input;

namespace ZENTEZO.Graphics.Drawing
{
    public class Mouse3dEventArgswpf : EventArgs
    {

        MouseEventArgs privMouseInfo;
        bool collisionoccurs;

        public Ray Ray { get; set; }

        public RayD Ray_double { get; set; }

        /// <summary>
        /// Always yields null, and assignments are dropped.
        /// </summary>
        public MouseEventArgs MouseInfo
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Always reports true and ignores assignment, so handlers cannot use it to tell a single
        /// click from a double click.
        /// </summary>
        public bool DoubleClick
        {
            get
            {
                return true;
            }

            set
            {
            }
        }

    }
}
