/*
 * Edits one or more shear stud details at once. SetSource keeps only the ShearStudsDetail objects
 * from the selection and binds each text box to one of their properties through GetPropertyValue.
 * It also passes all their welds to the embedded weld editor. The class is registered as the
 * editor type for ShearStudsDetail and shows a fixed header.
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Details;
using System.Linq;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Detailseditor
{
    /// <summary>
    /// Interaction logic for ShearStudDetail.xaml
    /// </summary>
    [General.EditorType(typeof(ShearStudsDetail))]
    public partial class ShearStudDetail : UserControl , General.IEditorControl
    {
        public void SetSource(params object[] objects)
        {
            // The selected stud details are edited together; the weld editor gets their welds.
            var c = objects.OfType<ShearStudsDetail>().ToArray();
            // With no stud details in the selection, the method returns before any binding is set,
            // so the controls keep whatever they were bound to before.
            if (c.Length == 0) return;
            // Each binding spans the whole array c, not a single detail. The second type argument
            // gives the property's type.
            textbox_l1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearStudsDetail, float>(c, o => o.StartOfset).ToBinding());
            textbox_l2.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearStudsDetail, float>(c, o => o.EndOfset).ToBinding());
            textbox_l.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearStudsDetail, float>(c, o => o.Distance).ToBinding());
            textbox_sideofset1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearStudsDetail, float>(c, o => o.StartOfsetSide).ToBinding());
            textbox_sideofset2.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearStudsDetail, float>(c, o => o.EndOfsetSide).ToBinding());
            // The side split count is read as int, unlike the other fields, which are all float.
            textbox_sidesplitcount.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearStudsDetail, int>(c, o => o.SplitCountSide).ToBinding());
            textbox_studL.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearStudsDetail, float>(c, o => o.Studh).ToBinding());
            textbox_studD.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearStudsDetail, float>(c, o => o.StudD).ToBinding());
            textbox_studHT.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearStudsDetail, float>(c, o => o.Studtvida).ToBinding());
            textbox_studHD.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ShearStudsDetail, float>(c, o => o.StudDvida).ToBinding());
            // The welds of all selected details are flattened into one array. OfType drops any
            // entry that is not a Weld.
            this.editor_weld.SetData(c.SelectMany(o => o.Welds).OfType<Weld>().ToArray());
        }
        public ShearStudDetail()
        {
            InitializeComponent();
         
        }

        /// <summary>
        /// The header is a constant and does not depend on which details are selected.
        /// </summary>
        public string Header => "Foundation Details";
    }
}
