/*
 * Declares a WPF UserControl whose only member is an empty parameterless constructor, so it adds
 * no behaviour or state beyond UserControl itself.
 */
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Structures.DesingCodes.Editors
{
    /// <summary>
    /// Interaction logic for FrameRebarDesigneditor.xaml
    /// </summary>
    public class FrameRebarDesigneditor : UserControl
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameRebarDesigneditor()
        {
        }


    }
}
