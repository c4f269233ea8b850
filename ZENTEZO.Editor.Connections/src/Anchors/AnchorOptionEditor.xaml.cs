using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Editor.Connections.Anchors
{
    /// <summary>
    /// Interaction logic for AnchorOptionEditor.xaml
    /// </summary>
    public partial class AnchorOptionEditor : UserControl
    {
        #region Fields
        private AnchorBolt[] Anchors;
        private AnchorShapeBase[] shapes;
        #endregion
        #region Ctor 
        public AnchorOptionEditor()
        {
            this.InitializeComponent();
             
        }

        /// <summary>
        /// Each time the panel becomes visible the fields are read again from the anchors, so
        /// values changed elsewhere while it was hidden show up again.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible && this.Anchors != null)
            {
                SetData(this.Anchors);
            }
        }
        #endregion

        #region Methods 
        /// <summary>
        /// Each field edits that value of the shapes of every selected anchor; the material is the
        /// anchors' bolt material.
        /// </summary>
        public void SetData(AnchorBolt[] anchors, object[] parentobjects = null)
        {
            this.Anchors = anchors;
            // Each anchor's Shape is kept in the same order as the anchors.
            this.shapes = anchors.Select(p => p.Shape).Where(p => p != null).ToArray();
            // The slot group is shown only for anchors in a row, which have slotted holes.
            var linear = anchors.OfType<AnchorBoltLinear>().ToArray();
            this.group_slot.Visibility = linear.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
            if (linear.Length > 0)
                this.editor_slot.SetData(linear, linear.Select(p => p.BoltSlot).ToArray());

            this.editor_material.ItemsSource = BoltMaterialDataBase.Groups?.SelectMany(g => g.Materials).ToArray();
            this.editor_material.DisplayMemberPath = "Name";
            this.editor_material.SetBinding(Selector.SelectedItemProperty, this.GetPropertyValue<AnchorBolt, BoltMaterial>(anchors, p => p.BoltMaterial).ToBinding());
            if (shapes.Length == 0)
                return;

            // The size the shapes chose for themselves while sized automatically.
            this.combo_auto.ItemsSource = shapes.Select(p => p.BoltSizeAutomatic).Distinct().ToArray();
            this.combo_auto.SelectedIndex = 0;
            this.checkbox_isauto.SetBinding(ToggleButton.IsCheckedProperty, this.GetPropertyValue<AnchorShapeBase, bool>(shapes, p => p.IsAutoSize).ToBinding());
            this.editor_D.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeBase, float>(shapes, p => p.D).ToBinding());
            this.editor_boltN.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeBase, int>(shapes, p => p.BoltNumber).ToBinding());
            this.editor_bottomboltvisible.SetBinding(ToggleButton.IsCheckedProperty, this.GetPropertyValue<AnchorShapeBase, bool>(shapes, p => p.BottomBoltVisible).ToBinding());
            this.editor_bottomwashervisible.SetBinding(ToggleButton.IsCheckedProperty, this.GetPropertyValue<AnchorShapeBase, bool>(shapes, p => p.BottomWasherVisible).ToBinding());
            this.editor_washervisible.SetBinding(ToggleButton.IsCheckedProperty, this.GetPropertyValue<AnchorShapeBase, bool>(shapes, p => p.TopWasherVisible).ToBinding());
            this.editor_washerplatevisible.SetBinding(ToggleButton.IsCheckedProperty, this.GetPropertyValue<AnchorShapeBase, bool>(shapes, p => p.TopWasherPlateVisible).ToBinding());
            this.editor_boltt.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeBase, float>(shapes, p => p.BoltT).ToBinding());
            this.editor_boltD.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeBase, float>(shapes, p => p.BoltD).ToBinding());
            this.editor_washerD.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeBase, float>(shapes, p => p.WasherD).ToBinding());
            this.editor_washert.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeBase, float>(shapes, p => p.WasherT).ToBinding());
            this.editor_washerplateD.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeBase, float>(shapes, p => p.TopWasherPlateD).ToBinding());
            this.editor_washerplatrt.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeBase, float>(shapes, p => p.TopWasherPlateT).ToBinding());
        }
        #endregion
    }
}
