using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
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
        public void SetData(StructureElement[] sheetings)
        {
            SetData(sheetings, null);
        }


        /// <summary>
        /// The parent objects may be null, as the one-argument overload always passes. The
        /// surfaces are sheetings or surface elements (both hold the wind and snow boxes' values).
        /// </summary>
        public void SetData(StructureElement[] sheetings, object[] parentobjects)
        {
            if (sheetings.Length == 0)
                return;
            // Each box turns that load on or off on every surface.
            checkbox_wind.SetBinding(CheckBox.IsCheckedProperty, Property(sheetings, nameof(SurfaceElement.IsWindLoad), parentobjects));
            checkbox_snow.SetBinding(CheckBox.IsCheckedProperty, Property(sheetings, nameof(SurfaceElement.IsSnowLoad), parentobjects));
            // The wind's sides are a surface element's own; a sheeting takes wind from every side.
            if (sheetings.All(s => s is SurfaceElement))
            {
                ApplyX.SetBinding(CheckBox.IsCheckedProperty, Property(sheetings, nameof(SurfaceElement.iswindx), parentobjects));
                ApplyNegativeX.SetBinding(CheckBox.IsCheckedProperty, Property(sheetings, nameof(SurfaceElement.iswindeksix), parentobjects));
                ApplyY.SetBinding(CheckBox.IsCheckedProperty, Property(sheetings, nameof(SurfaceElement.iswindy), parentobjects));
                ApplyNegativeY.SetBinding(CheckBox.IsCheckedProperty, Property(sheetings, nameof(SurfaceElement.iswindeksiy), parentobjects));
            }
            // The dead load the surfaces carry, one value or none when they differ.
            var deadloads = new MultiValueProperty(nameof(SurfaceElement.DeadLoad), sheetings).Values.Distinct().ToArray();
            label_birimağırlık.Content = deadloads.Length == 1 ? deadloads[0].ToString() : "";
        }

        static System.Windows.Data.Binding Property(StructureElement[] sheetings, string name, object[] parentobjects)
        {
            return new System.Windows.Data.Binding("Value") { Source = new MultiValueProperty(name, sheetings) { UserdefaultValue = true, ParentObjectForRefresh = parentobjects }, Mode = System.Windows.Data.BindingMode.TwoWay };
        }

        void Container_PropertyChanged(PropertyCahngedInfo o)
        {
        }
    }
    
}
