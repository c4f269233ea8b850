/*
 * Forwards one array of frame-plate bolts to two child editors, one set to Direction.X and the
 * other to Direction.Y, so both axes are edited on the same bolt objects. No reference is kept
 * here.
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
    /// Interaction logic for PurlinShearPlateBoltEditor.xaml
    /// </summary>
    public partial class PurlinShearPlateBoltEditor : UserControl
    {
        #region Constructors
        
        public PurlinShearPlateBoltEditor()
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
