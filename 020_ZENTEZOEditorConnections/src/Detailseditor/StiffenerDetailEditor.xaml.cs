using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Details;
using ZENTEZO.Editor.Connections.Cuts;

namespace ZENTEZO.Editor.Connections.Detailseditor
{
    /// <summary>
    /// StiffenerDetailEditor.xaml etkileşim mantığı
    /// </summary>
    public partial class StiffenerDetailEditor : UserControl, IEditorControl
    {
        public StiffenerDetailEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing unless exactly one object is passed; with none or several, the DataContext
        /// and sub-editors keep what they showed before.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            if (objects.Length == 1)
            {
                // The 'as' cast yields null for any other type, and the next lines dereference
                // detail, so a non-StiffenerDetail throws.
                StiffenerDetail detail = objects[0] as StiffenerDetail;
                DataContext = detail;
                // The stiffener editor gets only a setter callback, so edits write straight to
                // this detail's Thickness.
                editor_stiffeners.SetData(d => detail.Thickness = d);
                editor_partvisiblty.SetData(detail.Visibities, detail);
            }
        }

        public string Header => "Stiffener Editor";
    }

    [EditorType(typeof(GroupFrameBattens))]
    public partial class BattenPlateDetailEditor : UserControl, IEditorControl
    {
        public BattenPlateDetailEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds only when exactly one object is passed; a non-GroupFrameBattens gives a null
        /// DataContext.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            if (objects.Length == 1)
            {
                GroupFrameBattens plate = objects[0] as GroupFrameBattens;
                DataContext = plate;

            }
        }

        public string Header => "Batten Editor";
    }
}
