/*
 * Passes one anchor array to both the option editor and the shape editor, so both work on the same
 * anchors. It keeps no state of its own.
 */
using ZENTEZO.Structures;
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Anchors;
using ZENTEZO.Editor.Connections.Welds;
using ZENTEZO.Structures.Connections.Furring;
using ZENTEZO.Editor.Connections.Bolts.BoltPatternEditors;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.Connections.General;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for AnchorEditor.xaml
    /// </summary>
    public partial class AnchorEditor :UserControl
    { 
        public AnchorEditor()
        {
            InitializeComponent();
        }


        #region Method

        /// <summary>
        /// No parent objects are passed, so the option editor leaves its slot group's enabled state
        /// unchanged and the shape editor stores null.
        /// </summary>
        public void SetData(AnchorBolt[] anchors)
        {

            this.editor_option.SetData(anchors);
            this.editor_anchorshape.SetData(anchors);


        }
        #endregion
    }
}
