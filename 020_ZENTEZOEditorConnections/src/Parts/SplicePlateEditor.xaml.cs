using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for SplicePlateEditor.xaml
    /// </summary>
    public partial class SplicePlateEditor : UserControl
    {
        public SplicePlateEditor()
        {
            InitializeComponent();
            this.Loaded += UserControl_Loaded_1;
        }

        /// <summary>
        /// Only a change to Bt or Bb refreshes the size-mode editor, because that editor is fed
        /// from those two values and the first plate's size mode.
        /// </summary>
        private void MultiValueProperty_PropertyChangedEvent(PropertyCahngedInfo info)
        {
            if (info.Name == "Bt" || info.Name == "Bb")
            {
                // This field stays null until InitializeComponent has run, so changes raised
                // before then are skipped.
                if (editor_partsizemode != null)
                {
                    // SetData must first be given a non-empty array. plate[0] throws on a null or
                    // empty array, and First() throws if Bt or Bb is null or empty.
                    editor_partsizemode.setdata(plate[0].PartSizeMode, Bt.First(), Bb.First());
                }
            }

        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }


        SplicePlate[] plate;
        public void SetData(SplicePlate[] plate)
        {
            this.plate = plate;





        }





        public MultiValueProperty B { get; set; }
        public MultiValueProperty H { get; set; }
        public MultiValueProperty Ho { get; set; }
        public MultiValueProperty Bt { get; set; }
        public MultiValueProperty Bb { get; set; }
        public MultiValueProperty Material { get; set; }
        public MultiValueProperty Thickness { get; set; }

        /// <summary>
        /// Same property type as in ShearPlateEditor, registered separately with this class as
        /// owner.
        /// </summary>
        public static readonly DependencyProperty ImageOptionProperty =
            DependencyProperty.Register("imageoption", typeof(ShearPlateImageOption), typeof(SplicePlateEditor));

        public ShearPlateImageOption ImageOption
        {
            get { return (ShearPlateImageOption)GetValue(ImageOptionProperty); }
            set
            {
                SetValue(ImageOptionProperty, value);
            }
        }



    }
}
