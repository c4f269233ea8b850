/*
 * Stores an array of shear-plate bolts and hands that same array to two child editors, one working
 * along Direction.X and one along Direction.Y. Because Bolt is set first, the property and both
 * children share one array.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Member.Beams;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for ShearPlateWebBoltEditor.xaml
    /// </summary>
    public partial class ShearplateWebBoltEditor : UserControl
    {
        #region Private Fields

        private BoltFrameShearPlate[] _bolt;
        #endregion


        #region Constructors
        
        public ShearplateWebBoltEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods

        public BoltFrameShearPlate[] Bolt
        {
            get => _bolt;
            set => _bolt = value;
        } 

        /// <summary>
        /// Each call replaces the stored array and passes the new one to both child editors.
        /// </summary>
        public void SetData(BoltFrameShearPlate[] bolt)
        {
            Bolt = bolt;
            editor_patterH.SetData(bolt, Direction.X);
            editor_patterV.SetData(bolt, Direction.Y);

        }
        private void _OnUserEditorDataChanged(PropertyCahngedInfo o)
        {

        }
        #endregion
    }
}
