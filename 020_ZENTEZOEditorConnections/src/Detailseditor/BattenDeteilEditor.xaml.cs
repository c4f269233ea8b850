using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Details;

namespace ZENTEZO.Editor.Connections.Detailseditor
{
    /// <summary>
    /// Interaction logic for BattenDeteilEditor.xaml
    /// </summary>
    public partial class BattenDeteilEditor : UserControl
    {
        public BattenDeteilEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Leaves the batten fields unfilled.
        /// </summary>
        public void SetData(GroupBattenSetting[] battens, object[] objectparent)
        {
         
        }
    }
}
