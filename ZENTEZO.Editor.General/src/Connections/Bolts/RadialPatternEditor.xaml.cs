/*
 * Holds the circular bolts of a radial pattern and, when parent objects are given, passes them on
 * to a child split editor. SetData stores the bolts through the BoltLinears property.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for RadialPatternEditor.xaml
    /// </summary>
    public partial class RadialPatternEditor : UserControl
    {
        #region Private Fields

        private ICircleBoltAnchor[] _boltLinears;

        #endregion


        #region Constructors
       
        public RadialPatternEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods


        private void _Click(object sender, RoutedEventArgs e)
        {
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Without parentobjects the split editor is not called at all, so it keeps whatever data
        /// it had before.
        /// </summary>
        public void SetData(ICircleBoltAnchor[] bolts, object[] parentobjects = null)
        {
            BoltLinears = bolts;

            if (parentobjects != null)
                editor_split.SetData(parentobjects);
        }

        private void _OnUserEditorDataChanged(PropertyCahngedInfo o)
        {
        }

        /// <summary>
        /// This is a plain property with no change notification, so replacing the array later does
        /// not update any bindings.
        /// </summary>
        public ICircleBoltAnchor[] BoltLinears
        {
            get => _boltLinears;
            set => _boltLinears = value;
        } 
        #endregion
    }
}
