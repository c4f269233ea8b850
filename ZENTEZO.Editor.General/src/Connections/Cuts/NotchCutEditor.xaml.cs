/*
 * Editor control tagged with EditorType for NotchCut, whose entire visual content comes from the
 * notchcuteditor XAML resource loaded into the instance on construction.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.ConstructionLineDescriptions;
using DevExpress.Xpf.Accordion;
using System.Windows.Forms.Integration;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Editor.Connections.Cuts
{    /// <summary>
    /// Interaction logic for NotchCutEditor.xaml
    /// </summary>
    [EditorType(typeof(NotchCut))]
    public class NotchCutEditor : UserControl, IEditorControl
    {
        public NotchCutEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
             

        }

        public string Header
        {
            get;
        }
        /// <summary>
        /// The relative URI points into the ZENTEZO.Editor assembly, and its lowercase path has to
        /// match the compiled resource or construction fails.
        /// </summary>
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/ZENTEZO.Editor;component/connections/cuts/notchcuteditor.xaml", System.UriKind.Relative));
        }
    }
}
