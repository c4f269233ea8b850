/*
 * Holds one process-wide colour that any code can read or replace, starting as red when the class
 * is first used.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using OpenTK;
using Color = System.Drawing.Color;

namespace Drawing
{
    public static class SelectingSettings
    {
        /// <summary>
        /// Shared by every caller; the static constructor sets it before SelectingColor is first
        /// read or written.
        /// </summary>
        private static Color selectingcolor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SelectingSettings()
        {
            SelectingSettings.selectingcolor = Color.Red;
        }


        public static Color SelectingColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return selectingcolor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A set replaces the colour for all later readers, with no locking or validation.
                selectingcolor = value;
            }
        }
    }
}
