using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class EndPlateRadialEditor : UserControl
    {
        /// <summary>
        /// Same array reference that SetData makes the DataContext.
        /// </summary>
        PartPlateFrameEndRadial[] plate;
        public EndPlateRadialEditor()
        {
            InitializeComponent();
        }



        private void MultiValueProperty_PropertyChangedEvent(PropertyCahngedInfo info)
        {
        }



        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Each box shows the plates' value and writes an edit to all of them; a null or empty
        /// array leaves the boxes as they were.
        /// </summary>
        public void SetData(PartPlateFrameEndRadial[] plate, object[] parentobjects = null)
        {
            this.plate = plate;
            this.DataContext = plate;
            if (plate == null || plate.Length == 0)
                return;
            // The plates' thickness and radius.
            editor_t.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartPlateFrameEndRadial, float>(plate, p => p.Thickness).ToBinding());
            editor_R.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartPlateFrameEndRadial, float>(plate, p => p.R).ToBinding());
        }



    }
}
