/*
 * Edits the hidden-index list that truss parts share. SetData shows the first part's indices in
 * the HideIndex property. When a HideIndex change is reported, the edited array is copied back to
 * every stored part.
 */
namespace ZENTEZO.Editor.StructureElements.Trusses.GeneralTrussEditors
{
    using DevExpress.Xpf.Grid;
    using ZENTEZO.Editor.General;
    using ZENTEZO.Structures.Sections;
    using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
    using ZENTEZO.Structures.Usermakros;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for HideIndexEditor.xaml
    /// </summary>
    public partial class HideIndexEditor : UserControl
    {
        /// <summary>
        /// Constructor of the class,
        /// </summary>
        public HideIndexEditor()
        {
  
            this.InitializeComponent();
        }
        /// <summary>
        /// Kept so that an edit can be written back to each selected part. It stays null until
        /// SetData runs, and the copy-back checks for that.
        /// </summary>
        GeneralTrussPart[] Parts;

        public void SetData(GeneralTrussPart[] parts, object[] truss)
        {
            this.Parts = parts;
            // Requires at least one part. With several parts selected, only the first part's
            // indices are shown.
            this.HideIndex = parts[0].HideIndex;
        }

        private void OnPropertyChanged(PropertyCahngedInfo o)
        {
            // Other property changes are ignored, so only the index list is written back.
            if (o.PropertyName == nameof(GeneralTrussPart.HideIndex))
            {
                if(this.Parts!=null)
                {
                    foreach (var item in Parts)
                    {
                        // Each part gets its own clone of the array rather than sharing one. Later
                        // changes to one part's array, or to the editor's array, therefore stay
                        // separate. Cloning an int array copies every value.
                        item.HideIndex = (int[])this.HideIndex.Clone();
                    }
                }
            }
        }
        /// <summary>
        /// The hidden indices to be edited. This is  dependency property.
        /// </summary>
        public int[] HideIndex
        {
            get { return (int[])GetValue(HideIndexProperty); }
            set { SetValue(HideIndexProperty, value); }
        }
        /// <summary>
        /// Hidden indices dependency property.
        /// </summary>
        public static readonly DependencyProperty HideIndexProperty =
            DependencyProperty.Register(nameof(HideIndex),
                typeof(int[]), typeof(HideIndexEditor), new PropertyMetadata(
                    null, (o, s) => ((HideIndexEditor)o).UpdateHideIndex()));

        private int[] UpdateHideIndex()
        {
           
            return null;
        }
    }
}
