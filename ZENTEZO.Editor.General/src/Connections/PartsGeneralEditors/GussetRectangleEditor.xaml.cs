/*
 * WPF user control for a rectangular gusset part, joined to its XAML partial and implementing
 * IEditorControl. The EditorType attribute links it to PartGussetRectangle. The constructor loads
 * the markup, Header yields null and SetSource receives the objects to be edited.
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Combinations;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionDatas;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlates;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Guides;
using ZENTEZO.Structures.Sections;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Ekleme gusset rectangle parçası özellikleri girişi için kullanılan arayüz
    /// </summary>
    [EditorType(typeof(PartGussetRectangle))]
    public partial class GussetRectangleEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Evaluated on each read and always null, so a caller gets no title text from this
        /// control.
        /// </summary>
        public string Header => null;

        public GussetRectangleEditor()
        {
            // Loads the XAML; the elements it declares exist only after this call.
            InitializeComponent();
        }

        /// <summary>
        /// Accepts any number of objects, including none; the body reads none of them, so null or
        /// an empty array changes nothing.
        /// </summary>
        public void SetSource(params object[] objects)
        {
          
        }
    }
}
