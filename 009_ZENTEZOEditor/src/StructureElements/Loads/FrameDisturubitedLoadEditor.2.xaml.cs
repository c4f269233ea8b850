using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Loads
{
    /// <summary>
    /// Interaction logic for FrameDisturubitedLoadEditor.xaml
    /// </summary>
    public partial class FrameDisturubitedLoadEditor : UserControl
    {
        YayılıLoadsFrame az;
        public MultiValueProperty D1Value { get; set; }
        public MultiValueProperty D2Value { get; set; }
        public MultiValueProperty P1Value { get; set; }
        public MultiValueProperty P2Value { get; set; }
        public MultiValueProperty DirectionValue { get; set; }
        public MultiValueProperty LoadTypeValue { get; set; }
        public YayılıLoadsFrame Load { get; set; }

        public FrameDisturubitedLoadEditor()
        {
            InitializeComponent();
        }
        public FrameDisturubitedLoadEditor(YayılıLoadsFrame load)
        {
            InitializeComponent();

            this.Load = load;
            // Wrapping the single load in an array lets it go through MultiValueProperty, which
            // takes a set of elements.
            var loads = new YayılıLoadsFrame[] { load };

            void prophandler(PropertyCahngedInfo s)
            {
                if (s.Name == "BasicLoadType")
                {
                    // The load type can be changed only while the load case's basic load type is
                    // Normal; the cast throws if the load case is not a LoadCaseStatic.
                    editor_loadtype.IsEnabled = ((LoadCaseStatic)Load.LoadCase).BasicLoadType == Enums.BasicLoadTypeEnum.Normal;
                }
            }
            // Dispatcher.Invoke runs the handler on the control's own thread, as WPF controls may
            // only be touched from the thread that created them.
            Load.LoadCase.PropertyChangedEvent += (o) => Dispatcher.Invoke(prophandler, o);

            editor_loadtype.ItemsSource = Enum.GetValues(typeof(Enums.LoadTypeEnum));
            editor_loaddirection.ItemsSource = Enum.GetValues(typeof(Enums.LoadDirection));

            // Distances and magnitudes use the editor's structure unit; Direction and LoadType are
            // enum values, so they get no unit.
            D1Value = new MultiValueProperty(loads, new PropertyInfo("D1"), StructureEditor.EditorStructureUnit);
            D2Value = new MultiValueProperty(loads, new PropertyInfo("D2"), StructureEditor.EditorStructureUnit);
            P1Value = new MultiValueProperty(loads, new PropertyInfo("P1"), StructureEditor.EditorStructureUnit);
            P2Value = new MultiValueProperty(loads, new PropertyInfo("P2"), StructureEditor.EditorStructureUnit);
            DirectionValue = new MultiValueProperty(loads, new PropertyInfo("Direction"), null);
            LoadTypeValue = new MultiValueProperty(loads, new PropertyInfo("LoadType"), null);

            editor_loaddirection.DataContext = DirectionValue;
            editor_loadtype.DataContext = LoadTypeValue;

        }

        void SetPropValue()
        {

        }
    }
}
