using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Materials;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for StiffenerEditor.xaml
    /// </summary>
    public partial class StiffenerEditor : UserControl
    {

        /// <summary>
        /// Stiffeners last passed to setdata.
        /// </summary>
        PartStiffener[] stiffeners;

        public StiffenerEditor()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Thickness, material and chamfer are loaded once. The two checkboxes are bound instead,
        /// so they follow the MultiValueProperty bindings. checkbox_enableconstaint is bound to
        /// the stiffeners' constraint, checkbox_visible to whether the user keeps them.
        /// </summary>
        public void setdata(PartStiffener[] stiffeners)
        {
            this.stiffeners = stiffeners;

            Thickness = this.GetPropertyValue<PartStiffener, float>(stiffeners, a => a.Thickness);
            Material = this.GetPropertyValue<PartStiffener, FrameSteelMaterial>(stiffeners, a => a.PlateMaterial);
            editor_chamfer.SetData(stiffeners, "C1");
            checkbox_enableconstaint.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PartStiffener, bool>(stiffeners, a => a.IsConstraintAvaible).ToBinding());
            checkbox_visible.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PartStiffener, bool>(stiffeners, a => a.IsEnableUserOptional).ToBinding());
        }

        public void SetData(PartStiffener stiffener)
        {
            setdata(new[] { stiffener });
        }

        public void SetSource(PartStiffener stiffener)
        {
            setdata(new[] { stiffener });
        }

        /// <summary>
        /// The stiffener of each connection, read with the selector: editor.SetSource(c => c.Stiffener, connections).
        /// </summary>
        public void SetSource<T>(Func<T, PartStiffener> stiffener, params T[] connections)
        {
            setdata(connections.Select(stiffener).ToArray());
        }

        /// <summary>
        /// The column stiffeners that the web plates hold at the beam's top (0) or bottom (1)
        /// flange, or at a haunch the haunch's flange (2); nothing when no plate has made them.
        /// </summary>
        public void SetSource(WebPlate[] webplates, int flange)
        {
            var found = webplates.Where(p => p != null && p.Stiffeners.Count > flange).Select(p => p.Stiffeners[flange]).ToArray();
            if (found.Length > 0)
                setdata(found);
        }

        MultiValueProperty material, thickness;
        public MultiValueProperty Material { get => material; set { material = value; editor_material.setdata(value); } }
        public MultiValueProperty Thickness { get => thickness; set { thickness = value; editor_thisckness.SetBinding(ThicknessEditor.ThicknessProperty, value.ToBinding()); } }
    }
}
