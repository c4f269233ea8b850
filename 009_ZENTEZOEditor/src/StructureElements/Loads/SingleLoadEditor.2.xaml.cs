using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Loads
{
    /// <summary>
    /// Interaction logic for SingleLoadEditor.xaml
    /// </summary>
    public partial class SingleLoadEditor : UserControl
    {
        TekilLoadsFrame bg;

        public MultiValueProperty DValue { get; set; }
        public MultiValueProperty D2Value { get; set; }
        public MultiValueProperty PValue { get; set; }
        public MultiValueProperty P2Value { get; set; }
        public MultiValueProperty DirectionValue { get; set; }
        public MultiValueProperty LoadTypeValue { get; set; }
        public TekilLoadsFrame Load { get; set; }

        public SingleLoadEditor()
        {
            InitializeComponent();


        }
        public SingleLoadEditor(TekilLoadsFrame load)
        {


            InitializeComponent();

            this.Load = load;

            // A one-item array lets the single load go through MultiValueProperty, which works on
            // a set of loads.
            var loads = new TekilLoadsFrame[] { load };

            void prophandler(PropertyCahngedInfo s)
            {
                if (s.Name == "BasicLoadType")
                {
                    // The load type stays editable only for a Normal basic load type; the cast
                    // throws unless the load case is a LoadCaseStatic.
                    editor_loadtype.IsEnabled = ((LoadCaseStatic)Load.LoadCase).BasicLoadType == Enums.BasicLoadTypeEnum.Normal;
                }
            }
            // The handler is marshalled through Dispatcher.Invoke because only the control's own
            // thread may change editor_loadtype.
            Load.LoadCase.PropertyChangedEvent += (o) => Dispatcher.Invoke(prophandler, o);


            // D and P values use the editor's structure unit, while the enum-valued Direction and
            // LoadType take none.
            DValue = new MultiValueProperty(loads, new PropertyInfo("D1"), StructureEditor.EditorStructureUnit);
            D2Value = new MultiValueProperty(loads, new PropertyInfo("D2"), StructureEditor.EditorStructureUnit);
            PValue = new MultiValueProperty(loads, new PropertyInfo("P1"), StructureEditor.EditorStructureUnit);
            P2Value = new MultiValueProperty(loads, new PropertyInfo("P2"), StructureEditor.EditorStructureUnit);
            DirectionValue = new MultiValueProperty(loads, new PropertyInfo("Direction"), null);
            LoadTypeValue = new MultiValueProperty(loads, new PropertyInfo("LoadType"), null);


            editor_loaddirection.DataContext = DirectionValue;
            editor_loadtype.DataContext = LoadTypeValue;
        }
    }
}
