/*
 * Binds the control to an anonymous object that holds the first part's AutoSize as Mode and the
 * whole array as parts; an empty array makes First throw.
 */
using DevExpress.Xpf.Core;

using ZENTEZO.Structures.Connections.ConnectionParts;

using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for PartSizeModeEditor.xaml
    /// </summary>
    public partial class PartSizeModeEditor : UserControl
    {
        public PartSizeModeEditor()
        {
            InitializeComponent();
        }


        public void SetData(Part[] parts)
        {
        

            this.DataContext = new { Mode = parts.First().AutoSize, parts=parts };
        }

    }
}
