using System.Linq;
using System.Windows;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.Materials;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Welds
{
    /// <summary>
    /// Interaction logic for WeldEditor.xaml
    /// </summary>
    public partial class WeldEditor : UserControl
    {
        Weld[] welds;
        public WeldEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting the welds fills the fields, as SetData does.
        /// </summary>
        public Weld[] Welds { get{ return welds; } set{ SetData(value); } }

        /// <summary>
        /// Each field edits that value of every weld: position, type, throat a, how a full weld is
        /// made, material and whether the largest weld is set.
        /// </summary>
        public void SetData(Weld[] welds)
        {
            this.welds = welds;
            welds = welds?.Where(w => w != null).ToArray();
            if (welds == null || welds.Length == 0)
                return;
            combo_position.BindEnum(this.GetPropertyValue<Weld, WeldPositionType>(welds, w => w.PositionType));
            combo_type.BindEnum(this.GetPropertyValue<Weld, WeldType>(welds, w => w.WeldType1));
            textbox_a.SetBinding(TextBox.TextProperty, this.GetPropertyValue<Weld, float>(welds, w => w.a1main).ToBinding());
            combo_createlocation.BindEnum(this.GetPropertyValue<Weld, FullWeldMode>(welds, w => w.FullWeldMode));
            combo_material.ItemsSource = WeldMaterialDataBase.Groups?.SelectMany(g => g.Materials).ToArray();
            combo_material.DisplayMemberPath = "Name";
            combo_material.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, this.GetPropertyValue<Weld, WeldMaterial>(welds, w => w.WeldMaterial_Old).ToBinding());
            checkbox_maxweld.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<Weld, bool>(welds, w => w.IsSetmaxWeld).ToBinding());
        }

        private void promaxweld_PropertyChangedsingle(PropertyCahngedInfo info)
        {
          
        }
    }
}
