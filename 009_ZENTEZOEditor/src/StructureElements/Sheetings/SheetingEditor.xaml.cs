using ZENTEZO.Editor.CoreWindow.ExplorerObjects;
using ZENTEZO.Editor.ElementEditor;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.GraphProvider;
using ZENTEZO.Editor.Publish;
using ZENTEZO.Editor.StructureElements.Internals;
using ZENTEZO.Editor.StructureElements.StructureBases.Controls;
using ZENTEZO.Structures.Planes;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Graphics;
using System;
using System.Windows.Controls;
using ZENTEZO.Editor.StructureElements.Extra;
using ZENTEZO.CAD.ExportAndImport;
using ZENTEZO.CAD.Structural;

namespace ZENTEZO.Editor.StructureElements.Sheetings
{
    /// <summary>
    /// SheetingEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(Sheeting))]
    public partial class SheetingEditor : UserControl, IEditorControl
    {
        public SheetingEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params Object[] objects)
        {

        }

        public string Header
        {
            get
            {
                return null;
            }
        }
    }
}
