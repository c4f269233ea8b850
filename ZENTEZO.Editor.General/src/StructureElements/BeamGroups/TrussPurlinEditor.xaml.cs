/*
 * Fills the truss purlin panel by passing one TrussPurlin array to the truss section, truss,
 * spacing, offset, size, sheeting and design editors.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    public partial class TrussPurlinEditor : UserControl, IEditorControl
    {
        public TrussPurlinEditor()
        {
            InitializeComponent();

        }

        private void sectionSelector_PropertyChanged(object sender, RoutedEventArgs e)
        {

        }
        public void SetSource(params object[] objects)
        {
            // Unlike OfType, Cast throws InvalidCastException if any object is not a TrussPurlin,
            // so the selection must hold truss purlins only.
            TrussPurlin[] purlins = objects.Cast<TrussPurlin>().ToArray();
            editor_trusssection.SetSource(purlins);
            generaltrusseditor.Trusses = purlins;
            editor_aralık.SetData(purlins);
            editor_ofset.SetData(purlins);
            editor_spacepurlinsize.SetData(purlins);
            editor_sheetingsec.SetData(purlins);
            // The design editor's second argument is SpacePurlin.RollProperty, not a wrapper built
            // over these purlins.
            editor_design.SetData(purlins, SpacePurlin.RollProperty);
        }
        public string Header => "Truss Purlin";
    }
}
