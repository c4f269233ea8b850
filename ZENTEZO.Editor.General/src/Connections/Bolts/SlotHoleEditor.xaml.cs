/*
 * Stores a set of slots together with the bolts they belong to, as passed to SetData, and keeps
 * the two arrays independent of each other. The delete button clears the list box and drops the
 * stored bolts.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for SlotHoleEditor.xaml
    /// </summary>
    public partial class SlotHoleEditor : UserControl
    {
        #region Private Fields

        private BoltAnchorBase[] _bolt;
        #endregion

        #region Constructors
        
        public SlotHoleEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods
        private void xbiEdit_Click(object sender, RoutedEventArgs e)
        {

        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Both arrays are taken as given; nothing checks that they match in length or content.
        /// </summary>
        public void SetData(BoltAnchorBase[] parentbolts, BoltSlot[] slots)
        {
            Slots = slots;
            Bolts = parentbolts;
        }

        public BoltSlot[] Slots { get; set; }

        public BoltAnchorBase[] Bolts { get => _bolt; set => _bolt = value; }

        /// <summary>
        /// Slots is left untouched, so after a delete Bolts reads null while Slots still returns
        /// its array.
        /// </summary>
        private void btndelete_Click(object sender, RoutedEventArgs e)
        {
            listBox1.ItemsSource = null;
            _bolt = null;
        } 
        #endregion

      
    }
}
