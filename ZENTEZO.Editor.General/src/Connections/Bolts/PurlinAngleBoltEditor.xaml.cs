/*
 * Passes one array of linear bolts to two child editors, first along Direction.X and then along
 * Direction.Y, so both children edit the same bolt objects. The control itself stores nothing.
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
    /// Interaction logic for PurlinAngleBoltEditor.xaml
    /// </summary>
    public partial class PurlinAngleBoltEditor : UserControl
    {
        #region Constructors

        public PurlinAngleBoltEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods
       

       
        #endregion

        #region Public Methods
        public void SetData(BoltLinear[] bolt)
        {
            editor_patterH.SetData(bolt,Direction.X);
            editor_patterV.SetData(bolt, Direction.Y);
        } 
        #endregion
    }
}
