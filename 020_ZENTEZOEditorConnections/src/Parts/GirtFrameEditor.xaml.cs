using DevExpress.Xpf.Core;

using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for PurlinPartFrame.xaml
    /// </summary>
    public partial class PurlinPartFrame : UserControl
    {
        public PurlinPartFrame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first part drives the section editor and the displayed values. parts must be
        /// non-empty, or First throws.
        /// </summary>
        public void SetData(GirtFramePart[] parts)
        {

            var first = parts.First();

            section_editor.Part = first;

            var data = new { rotate = first.RotateParameter, 
                L=first.Size.ALength,
                active = first.Length.AutoMode
                };
            this.DataContext = data;


            // The rotate editor receives every selected part.
            rotateeditor.SetData(parts);
            
          

        }
    }
}
