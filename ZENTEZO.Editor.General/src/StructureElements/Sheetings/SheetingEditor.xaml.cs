using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Graphics;
using System;
using System.Linq;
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

        /// <summary>
        /// The load boxes edit the selected sheetings' snow and wind.
        /// </summary>
        public void SetSource(params Object[] objects)
        {
            editor_section.SetData(objects.OfType<Sheeting>().ToArray(), objects);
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
