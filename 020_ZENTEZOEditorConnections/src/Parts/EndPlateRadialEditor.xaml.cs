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
        /// Only the plates become the DataContext. A null array leaves the bindings without a
        /// source.
        /// </summary>
        public void SetData(PartPlateFrameEndRadial[] plate, object[] parentobjects = null)
        {
            this.plate = plate;
            this.DataContext = plate;
        }



    }
}
