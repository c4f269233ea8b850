/*
 * Edits one linear anchor bolt group. The constructor loads the XAML, opens the first accordion
 * item and sets the expander header. SetSource passes the anchor to the nested anchor editor, and
 * Header gives this editor's fixed title.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Structure;
using ZENTEZO.Editor.Usermakros;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.ConnectionParts.Anchors;
using ZENTEZO.Structures.Connections.ConnectionParts.PartSizeModes;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.AnchorsGeneralEditors
{
    [EditorType(typeof(AnchorBoltLinear))]
    public partial class AnchorGeneralEditor : UserControl, ZENTEZO.Editor.General.IEditorControl
    {
        public AnchorGeneralEditor()
        {
            InitializeComponent();

            explorer.ExpandedIndex = 0;
            expander_diziliz.Header = "Montaj Kodları";
        }

        public void SetSource(params object[] objects)
        {
            // Only calls with at most one object are handled, and with two or more the editor is
            // left as it was. The `as` cast sets the anchor to null for anything that is not an
            // AnchorBoltLinear.
            if (objects.Length <= 1)
            {
                //anchor
                editor_anchor.Anchor = objects[0] as AnchorBoltLinear;
            }
        }
        public string Header => $"Kolon Ayağı Bulonlar";
    }
}
