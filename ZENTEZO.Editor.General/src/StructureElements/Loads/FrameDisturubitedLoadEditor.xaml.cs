/*
 * Edits a single YayılıLoadsFrame. STElemenetLoadEditor creates one for each such load on the
 * first selected element. The load-taking constructor exposes each field of the load as a
 * MultiValueProperty. It binds the four distance and value fields to text boxes, and binds
 * Direction, LoadType and DistType to enum editors through BindEnum. The parameterless constructor
 * only loads the XAML, so every wrapper property stays null and Load stays unset.
 */
using ZENTEZO.Editor.General;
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
            // Must run first so that the boxes and enum editors exist before their DataContext and
            // bindings are assigned.
            InitializeComponent();

            this.Load = load;

            // MultiValueProperty takes an array, so the single load is wrapped. Every wrapper
            // below shares this one-element array.
            var loads = new YayılıLoadsFrame[] { load };
            D1Value = new MultiValueProperty(nameof(YayılıLoadsFrame.LoadDistance1), loads);
            box_d1value.DataContext = D1Value;
            D2Value = new MultiValueProperty(nameof(YayılıLoadsFrame.LoadDistance2), loads);
            box_d2value.DataContext = D2Value;
            P1Value = new MultiValueProperty(nameof(YayılıLoadsFrame.LoadValue1), loads);
            box_p1value.DataContext = P1Value;
            P2Value = new MultiValueProperty(nameof(YayılıLoadsFrame.LoadValue2), loads);
            box_p2value.DataContext = P2Value;
            DirectionValue = new MultiValueProperty(nameof(YayılıLoadsFrame.Direction), loads);
            LoadTypeValue = new MultiValueProperty(nameof(YayılıLoadsFrame.LoadType), loads);

            editor_loaddirection.BindEnum(DirectionValue);
            editor_loadtype.BindEnum(LoadTypeValue);
            // The DistType wrapper goes straight to BindEnum and is not kept in a property, unlike
            // the others.
            combo_disttype.BindEnum(new MultiValueProperty(nameof(YayılıLoadsFrame.DistType), loads));
        }

        void SetPropValue()
        {

        }
    }
}
