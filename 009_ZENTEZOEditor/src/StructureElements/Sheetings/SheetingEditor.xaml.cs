using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Graphics;
using System;
using System.Windows.Controls;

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
