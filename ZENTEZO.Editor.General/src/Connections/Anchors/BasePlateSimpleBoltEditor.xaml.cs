/*
 * Binds the linear pattern, mixed-delete and static pattern editors to the property addresses of
 * the first bolt anchor in the array only.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors;

namespace ZENTEZO.Editor.Connections.Anchors
{
    /// <summary>
    /// Interaction logic for BasePlateSimpleBoltEditor.xaml
    /// </summary>
    public partial class BasePlateSimpleBoltEditor : System.Windows.Controls.UserControl
    {
        public BasePlateSimpleBoltEditor()
        {
            InitializeComponent();
        }
        #region Method
        /// <summary>
        /// FirstOrDefault binds only the first anchor's address, so other anchors in the array are
        /// not edited here. An empty array sets each DataContext to the default value.
        /// </summary>
        public void SetData(ILinearBoltAnchor[] boltanchor)
        {

            this.editor_patterV.DataContext = boltanchor.Select(param => param.LinearPatternPropertyAdr).FirstOrDefault();
            this.editor_deletebolt.DataContext = boltanchor.Select(param => param.IsMixedDeletePropertyAdr).FirstOrDefault();
            this.editor_patterH.DataContext = boltanchor.Select(param => param.StaticPatternPropertyAdr).FirstOrDefault();

    
        }
        #endregion
    }
}
