using Genel;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using ActiproRibbon = ActiproSoftware.Windows.Controls.Ribbon;
using UserControl = System.Windows.Controls.UserControl;
using Vec3 = Genel.Vec3;

namespace YapiCizim.Forms
{
    public partial class WPFDrawer
    {
        /// <summary>
        /// Caches frame and other draw data for a structure. LastState records the structure's
        /// currState so later checks can compare against it.
        /// </summary>
        internal class StrctDataHolder
        {
            internal System.Collections.Generic.List<GenelCizim.FrameCizimYN>     HazirFrm;
            internal System.Collections.Generic.List<GenelCizim.FrameDrawData>    HazirFrm2;
            internal System.Collections.Generic.List<GenelCizim.OtherDrawData>    HazirOther2;
            private int LastState;
            private int[] GbCollChk;

            internal StrctDataHolder() { }

            /// <summary>
            /// Clears the cache with the unloaded flag set when the structure is unloading, so no
            /// draw data outlives its structure.
            /// </summary>
            private void UnloadEvent_Unloading(ZENTEZO.Structures.Structure structure)
            {
                Clear(true);
            }

            internal void Changed(ZENTEZO.Structures.Structure str)
            {
                LastState = str.currState;
            }

            /// <summary>
            /// As shown, this always reports a change, so callers always rebuild rather than reuse
            /// cached data.
            /// </summary>
            internal bool CheckApplyChanged()
            {
                return true;
            }

            internal void Clear4Debug()
            {
            }

            private void Clear(bool Unloaded)
            {
            }

            internal void CheckGC(int MinElmSa)
            {
            }

        }
    }
}
