using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Usermakros;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Interaction logic for SurfaceLoadEditor.xaml
    /// </summary>
    public partial class SurfaceLoadEditor : UserControl
    {
        public SurfaceLoadEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards to the two-argument overload with no parent objects.
        /// </summary>
        public void SetData(SurfaceElement[] sheetings)
        {
            SetData(sheetings, null);
        }


        /// <summary>
        /// The parent objects may be null, as the one-argument overload always passes.
        /// </summary>
        public void SetData(SurfaceElement[] sheetings, object[] parentobjects)
        {
        }

        void Container_PropertyChanged(PropertyCahngedInfo o)
        {
        }
    }
    
}
