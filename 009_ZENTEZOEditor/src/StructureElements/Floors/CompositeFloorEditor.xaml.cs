using ZENTEZO.Editor.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Windows.Controls;
using System.Windows.Markup;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Editor.General;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace ZENTEZO.Editor.StructureElements.Floors
{
    [EditorType(typeof(ZENTEZO.Structures.StructureElements.Floors.FloorKompozit))]
    public partial class CompositeFloorEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Filled by SetSource with every selected object cast to FloorKompozit; null after a null
        /// call.
        /// </summary>
        private ZENTEZO.Structures.StructureElements.Floors.FloorKompozit[] floors;


        public CompositeFloorEditor()
        {
            InitializeComponent();
        }

     

        /// <summary>
        /// A null argument clears the selection and leaves the controls unchanged. Otherwise the
        /// checkbox and load editor show the first floor, even when several are selected.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            if (objects == null)
            { floors = null; return; }
            floors = new ZENTEZO.Structures.StructureElements.Floors.FloorKompozit[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                // A direct cast, not 'as': an object of another type throws InvalidCastException
                // here instead of leaving a null slot.
                floors[i] = (ZENTEZO.Structures.StructureElements.Floors.FloorKompozit)objects[i];
            }
            if (floors != null)
            {
                checkbox_autodeadload.IsChecked = floors[0].AutoDeadLoad;
                this.editor_load.setdata(floors);
                // Hands the Section property to the deck editor, which subscribes to its
                // PropertyChanged and binds its grids from the value.
                this.editor_decksection.SetData(Section);
            }

        }

        /// <summary>
        /// Reads and writes MultiProperty directly; it has no storage of its own.
        /// </summary>
        public MultiValueProperty HProperty
        {
            set
            {
                MultiProperty = value;
            }
            get
            {
                return MultiProperty;
            }
        }

        public MultiValueProperty Section { get; set; } = new MultiValueProperty("FLOORsection", "FLOOR Section Selector", AktarPanelCategoryNames.Onc);

        public MultiValueProperty Dir { get; set; } = new MultiValueProperty("FLOORdir", "Fori Direction", AktarPanelCategoryNames.Statik);

        public string Header { get { return Localizator.GetString(LocalizationCategory.Edit, "Surface element"); } }
    }

    [EditorType(typeof(ZENTEZO.Structures.StructureElements.Floors.FloorConcrete), typeof(ZENTEZO.Structures.StructureElements.Foundation.MatSlab))]
    public partial class ConcreteFloorEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Also serves MatSlab, per the EditorType attribute. SetSource passes the selection
        /// through uncast.
        /// </summary>
        private object[] selectobjects;

        public ConcreteFloorEditor()
        {
            InitializeComponent();
        }



        public void SetSource(params object[] objects)
        {
            selectobjects = objects;
            this.loadeditor.setdata(objects);




        }

        public string Header { get { return Localizator.GetString(LocalizationCategory.Edit, "Surface element"); } }
    }

    public partial class DeckSectionEditor : UserControl
    {
        public DeckSectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each assignment subscribes OnSectionValueChanged. The grids and material editor are
        /// rebound only when the value is a DeckPlateSection; a null or other value leaves the
        /// earlier bindings in place.
        /// </summary>
        public MultiValueProperty Sectionproperty
        {
            set
            {
                sectionpropert = value;
                if (value != null)
                {
                    value.PropertyChanged += OnSectionValueChanged;
                    var val = value.Value as DeckPlateSection;
                    if (val != null)
                    {
                        // DirAngle reads this face back from the grid's DataContext.
                        grid_floatdeckplate.DataContext = val.Floatdeckface;
                        grid_deckplate.DataContext = val;
                        editor_material.Setobject = val.Material;
                        // Runs after both data contexts and the material are set, so the view
                        // draws the new section.
                        RefreshDeckView();
                    }

                }
            }

            get
            {
                return sectionpropert;
            }
        }

        public void SetData(MultiValueProperty sectionpropert)
        {
            Sectionproperty = sectionpropert;
        }

        /// <summary>
        /// Returns 0 while no deck face is bound. Otherwise the result is -Angle, and a further 90
        /// is subtracted when Isvertical. Example: Angle 30 gives -30, or -120 when vertical.
        /// </summary>
        public double DirAngle
        {
            get
            {
                if (grid_floatdeckplate.DataContext == null)
                    return 0;
                var val = grid_floatdeckplate.DataContext as FloatingDeckface;
                var angle = val.Angle;
                var need = -angle + 90;
                if (val.Isvertical)
                {
                    need -= 90;
                }
                need -= 90;
                return need;
            }
        }
    }

    [EditorType(typeof(ZENTEZO.Structures.StructureElements.GeneralShapeElements.ConcreteGeneralShape))]
    public partial class GeneralShapeEditor : UserControl, IEditorControl
    {
        private object[] selectobjects;

        public GeneralShapeEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            selectobjects = objects;
            this.loadeditor.setdata(objects);
        }

        public string Header { get { return Localizator.GetString(LocalizationCategory.Edit, "Surface element"); } }
    }

    [EditorType(typeof(ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate))]

    public partial class SteelPlateEditor : UserControl, IEditorControl
    {
        private ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate[] floors;

        public SteelPlateEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (objects == null)
            { floors = null; return; }
            floors = new ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                floors[i] = (ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate)objects[i];
            }
            if (floors != null)
            {
                // The first plate's type alone chooses the combo entry. SteelPlate types other
                // than cover and manhole leave the current selection as it was.
                var firstFloor = floors[0] as ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate;
                if (firstFloor is SteelPlateCover)
                {
                    combo_levhatürü.SelectedValue = "Kaplama Levha";
                }
                else if (firstFloor is SteelPlateManhole)
                {
                    combo_levhatürü.SelectedValue = "Mazgal Levhası";
                }
            }
        }
        public string Header { get { return Localizator.GetString(LocalizationCategory.Edit, "Surface element"); } }
    }

    public partial class SurfaceElementLoadEditor : UserControl
    {


        public static readonly DependencyProperty DisableDeadLoadProperty =
   DependencyProperty.Register("DisableDeadLoad", typeof(bool), typeof(SurfaceElementLoadEditor),
       new PropertyMetadata(default(bool)));

        public SurfaceElementLoadEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null or empty input does nothing. Only the first element is bound and subscribed, and
        /// each call adds another subscription.
        /// </summary>
        public void setdata(SurfaceElement[] elements)
        {
            if (elements == null || elements.Length == 0)
                return;

            this.check_snowload.DataContext = elements[0];
            this.check_windload.DataContext = elements[0];

            elements[0].PropertyChanged += OnElementPropertyChanged;
        }

        /// <summary>
        /// Reacts only to the snow and wind flags. The checkbox state is recomputed through the
        /// load commands rather than read from the event.
        /// </summary>
        private void OnElementPropertyChanged(PropertyCahngedInfo o)
        {
            if (o.PropertyName == paramname.issnowload)
            {
                check_snowload.IsChecked = ZENTEZO.Structures.Settings.Comands.CommandLoad.CommandSnowLoad.issnowload(o.Element as SteelPlate);
            }
            if (o.PropertyName == paramname.iswindload)
            {
                check_windload.IsChecked = ZENTEZO.Structures.Settings.Comands.CommandLoad.CommandWindLoad.iswindload(o.Element as SteelPlate);
            }
        }

        public bool DisableDeadLoad
        {
            get { return true; }
            set { SetValue(DisableDeadLoadProperty, value); }
        }
    }

    /// <summary>
    /// The same inversion works in both directions. Values that are not bool, null included, pass
    /// through unchanged.
    /// </summary>
    public class BoolInvertConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool b)
                return !b;
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool b)
                return !b;
            return value;
        }
    }
}
