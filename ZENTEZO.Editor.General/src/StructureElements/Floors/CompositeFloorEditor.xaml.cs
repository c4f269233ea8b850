/*
 * Supplies the property panels for surface elements: composite floors, concrete floors and mat
 * slabs, general concrete shapes and steel plates, together with the parts they reuse. The
 * composite floor editor keeps only its composite floors, wraps their automatic dead load flag and
 * deck section in multi-value properties, and hands these to a load editor and the deck section
 * editor. That deck section editor shows the section the floors share and edits its steel
 * material, refreshing whenever the section value changes. The concrete and general shape editors
 * only feed their load editor, and a converter negates booleans for bindings.
 */
using System.Linq;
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
        private ZENTEZO.Structures.StructureElements.Floors.FloorKompozit[] floors;


        public CompositeFloorEditor()
        {
            InitializeComponent();
        }

     

        public void SetSource(params object[] objects)
        {
            // A null selection clears floors and leaves every bound control as it was.
            if (objects == null)
            { floors = null; return; }
                        // OfType drops nulls and objects of other types, so a mixed selection
                        // edits only its composite floors.
                        floors = objects.OfType<ZENTEZO.Structures.StructureElements.Floors.FloorKompozit>().ToArray();
            if (floors != null)
            {
                checkbox_autodeadload.DataContext = new MultiValueProperty(nameof(FloorKompozit.UseAutomaticDeadLoad), floors);
                this.editor_load.setdata(floors);
                // Section is rebuilt on each call and handed to the deck section editor, which
                // subscribes to its changes.
                Section = new MultiValueProperty(nameof(FloorKompozit.Section), floors);
                this.editor_decksection.SetData(Section);
            }

        }

        public MultiValueProperty HProperty { get; set; }

        public MultiValueProperty Section { get; set; }

        public MultiValueProperty Dir { get; set; }

        public string Header { get { return "Surface element"; } }
    }

    [EditorType(typeof(ZENTEZO.Structures.StructureElements.Floors.FloorConcrete), typeof(ZENTEZO.Structures.StructureElements.Foundation.MatSlab))]
    public partial class ConcreteFloorEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Kept from the last SetSource call, including objects that are not surface elements.
        /// </summary>
        private object[] selectobjects;

        public ConcreteFloorEditor()
        {
            InitializeComponent();
        }



        public void SetSource(params object[] objects)
        {
            selectobjects = objects;
            // Floors and mat slabs alike reach the load editor as surface elements; other objects
            // are filtered out.
            this.loadeditor.setdata(objects.OfType<SurfaceElement>().ToArray());




        }

        public string Header { get { return "Surface element"; } }
    }

    public partial class DeckSectionEditor : UserControl
    {
        public DeckSectionEditor()
        {
            InitializeComponent();
        }

        MultiValueProperty sectionpropert;

        /// <summary>
        /// Each assignment subscribes OnSectionValueChanged. The grid and material editor are
        /// rebound only when the value is a deck section; a null or other value leaves the
        /// earlier bindings in place.
        /// </summary>
        public MultiValueProperty Sectionproperty
        {
            set
            {
                sectionpropert = value;
                if (value != null)
                {
                    value.ValueChanged += OnSectionValueChanged;
                    // The direct call fills the controls from the current values at once. The
                    // handler ignores its argument, so passing null is fine.
                    OnSectionValueChanged(null);
                }
            }

            get
            {
                return sectionpropert;
            }
        }

        /// <summary>
        /// The grid shows the deck section the floors share; the material editor edits its steel.
        /// </summary>
        void OnSectionValueChanged(PropertyCahngedInfo o)
        {
            // Distinct uses the sections' default equality. For example, three floors sharing
            // section A and one with section B give two entries, so the grid is cleared while the
            // material editor still covers both sections.
            var sections = sectionpropert.Values.OfType<DeckSection>().Distinct().ToArray();
            if (sections.Length == 0) return;
            grid_deckplate.DataContext = sections.Length == 1 ? sections[0] : null;
            editor_material.setdata(new MultiValueProperty(nameof(DeckSection.SteelMaterial), sections));
        }

        public void SetData(MultiValueProperty sectionpropert)
        {
            Sectionproperty = sectionpropert;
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
            // Only surface elements are passed on, as in the concrete floor editor.
            this.loadeditor.setdata(objects.OfType<SurfaceElement>().ToArray());
        }

        public string Header { get { return "Surface element"; } }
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
            // Unlike the composite floor editor, this casts every object, so a non-SteelPlate in
            // the selection throws InvalidCastException.
            floors = new ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                floors[i] = (ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate)objects[i];
            }
            // The plate's kind is not kept on the plate, so the combo keeps its selection.
        }

        public string Header { get { return "Surface element"; } }
    }

    public partial class SurfaceElementLoadEditor : UserControl
    {


        /// <summary>
        /// Registered as a dependency property with a default of false, so XAML can bind or style
        /// it.
        /// </summary>
        public static readonly DependencyProperty DisableDeadLoadProperty =
   DependencyProperty.Register("DisableDeadLoad", typeof(bool), typeof(SurfaceElementLoadEditor),
       new PropertyMetadata(default(bool)));

        public SurfaceElementLoadEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null or empty input does nothing. The boxes edit the snow and wind load flags of every
        /// element.
        /// </summary>
        public void setdata(SurfaceElement[] elements)
        {
            if (elements == null || elements.Length == 0)
                return;

            this.check_snowload.DataContext = new MultiValueProperty(nameof(SurfaceElement.IsSnowLoad), elements);
            this.check_windload.DataContext = new MultiValueProperty(nameof(SurfaceElement.IsWindLoad), elements);
        }

        public bool DisableDeadLoad
        {
            get { return (bool)GetValue(DisableDeadLoadProperty); }
            set { SetValue(DisableDeadLoadProperty, value); }
        }
    }

    /// <summary>
    /// Negates booleans in both directions, so a two-way binding round-trips: a true source shows
    /// as false, and a false written back stores true. Anything else, null included, passes through
    /// unchanged.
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
