/*
 * A user control that edits several CAD objects at once by making a MultiValueProperty built from
 * them its data context.
 */
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.GeneralCadObjects
{
    /// <summary>
    /// Interaction logic for CadObjectGenelEditör.xaml
    /// </summary>
    public partial class CadObjectGenelEditör : UserControl
    {
        CadObjeBase[] cadobjects;
        public CadObjectGenelEditör()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call replaces the stored objects and builds a new data context, so the view
        /// switches to the new set; the params array itself is kept.
        /// </summary>
        public void SetData(params CadObjeBase[] objects)
        {
            cadobjects = objects;
            DataContext = new MultiValueProperty(cadobjects);
        }

        void OnEditClick(object o, RoutedEventArgs s)
        {
        }
    }
}
