/*
 * Edits a single TekilLoadsFrame. STElemenetLoadEditor creates one for each such load on the first
 * selected element. The load-taking constructor exposes LoadDistance and LoadValue as
 * MultiValueProperty objects bound to two text boxes, and binds Direction, LoadType and DistType
 * to enum editors through BindEnum. The parameterless constructor only loads the XAML.
 */
using ZENTEZO.Editor.General;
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
            // Runs before any binding so that the named boxes and enum editors exist.
            InitializeComponent();

            this.Load = load;

            // All the wrappers share this one-element array, so every box reads and writes the
            // same load.
            var loads = new TekilLoadsFrame[] { load };
            DValue = new MultiValueProperty(nameof(TekilLoadsFrame.LoadDistance), loads);
            box_dvalue.DataContext = DValue;
            PValue = new MultiValueProperty(nameof(TekilLoadsFrame.LoadValue), loads);
            box_pvalue.DataContext = PValue;
            DirectionValue = new MultiValueProperty(nameof(TekilLoadsFrame.Direction), loads);
            LoadTypeValue = new MultiValueProperty(nameof(TekilLoadsFrame.LoadType), loads);

            editor_loaddirection.BindEnum(DirectionValue);
            editor_loadtype.BindEnum(LoadTypeValue);
            // The DistType wrapper goes straight to BindEnum and is not stored in a property.
            combo_disttype.BindEnum(new MultiValueProperty(nameof(TekilLoadsFrame.DistType), loads));
        }
    }
}
