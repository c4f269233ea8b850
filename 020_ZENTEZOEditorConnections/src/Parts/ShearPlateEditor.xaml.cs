using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for ShearPlateEditor.xaml
    /// </summary>
    public partial class ShearPlateEditor : UserControl
    {
        public ShearPlateEditor()
        {
            InitializeComponent();
            this.Loaded += UserControl_Loaded_1;
        }

        private void MultiValueProperty_PropertyChangedEvent(PropertyCahngedInfo info)
        {
           
        }




        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }







        public void SetData(PartShearPlate[] plate)
        {


        

        }

        /// <summary>
        /// The compiler picks this overload or the one above from the static type of the array
        /// passed.
        /// </summary>
        public void SetData(PartShearPlateFullDepth[] plate)
        {




        }



        /// <summary>
        /// Registered under the name "imageoption". Bindings and styles call SetValue directly, so
        /// the CLR setter below must stay a plain pass-through.
        /// </summary>
        public static readonly DependencyProperty ImageOptionProperty =
            DependencyProperty.Register("imageoption", typeof(ShearPlateImageOption), typeof(ShearPlateEditor));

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
