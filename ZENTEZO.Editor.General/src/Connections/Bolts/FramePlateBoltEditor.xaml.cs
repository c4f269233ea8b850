/*
 * Passes one array of frame-plate bolts to two child editors, once with Direction.X and once with
 * Direction.Y, so both work on the same bolt objects along different axes. The control keeps no
 * reference to the bolts itself.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for FramePlateBoltEditor.xaml
    /// </summary>
    public partial class FramePlateBoltEditor : UserControl
    {
        #region Constructors
        
        public FramePlateBoltEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public void SetData(BoltFramePlate[] bolt)
        {
            editor_patterH.SetData(bolt, Direction.X);
            editor_patterV.SetData(bolt, Direction.Y);
        }
        #endregion
    }
}
