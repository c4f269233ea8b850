/*
 * Panel for the bolt layout of linear anchors. SetData gives the same array to the delete-bolt
 * control and to the horizontal and vertical pattern controls, which read it through their
 * DataContext.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Usermakros;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Anchors
{
    /// <summary>
    /// Interaction logic for BasePlateSimpleBoltEditor.xaml
    /// </summary>
    public partial class BasePlateSimpleBoltEditor : UserControl
    {
        #region Ctor
        public BasePlateSimpleBoltEditor()
        {
            this.InitializeComponent();
        }

        #endregion
        #region Methods 
        /// <summary>
        /// The array is assigned as DataContext and is not copied, so all three controls see the
        /// same anchors.
        /// </summary>
        public void SetData(ILinearBoltAnchor[] boltanchor)
        {
            this.editor_deletebolt.DataContext = boltanchor;
            this.editor_patterH.DataContext = boltanchor;
            this.editor_patterV.DataContext = boltanchor;
        }
        #endregion
    }
}
