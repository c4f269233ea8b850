/*
 * Edits a selection of rectangular gusset plates at once. SetData reads width B, height H,
 * thickness and plate material from all the given gussets into multi-value properties. It binds
 * the text boxes, thickness editor and material editor to those properties, and hands the same
 * array to the two chamfer editors and the enable check box. A null or empty array is stored but
 * leaves the controls as they were.
 */
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Materials;


namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for RectangleGussetEditor.xaml
    /// </summary>
    public partial class RectangleGussetEditor : UserControl
    {
        public RectangleGussetEditor()
        {
            InitializeComponent();
            this.Loaded += UserControl_Loaded;
        }


        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }


        PartGussetRectangle[] found_gusset;
        public void SetData(PartGussetRectangle[] found_gusset, object[] parentobject = null)
        {
            this.found_gusset = found_gusset;
            // Returning here keeps B, H, Thickness and Material at whatever they held from an
            // earlier call.
            if (found_gusset == null || found_gusset.Length == 0)
                return;
            B = this.GetPropertyValue<PartGussetRectangle, float>(found_gusset, a => a.B);
            H = this.GetPropertyValue<PartGussetRectangle, float>(found_gusset, a => a.H);
            Thickness = this.GetPropertyValue<PartGussetRectangle, float>(found_gusset, a => a.Thickness);
            Material = this.GetPropertyValue<PartGussetRectangle, FrameSteelMaterial>(found_gusset, a => a.PlateMaterial);
            editor_B.SetBinding(TextBox.TextProperty, B.ToBinding());
            editor_H.SetBinding(TextBox.TextProperty, H.ToBinding());
            // Thickness is bound to the thickness editor's own dependency property, not to a text
            // box's Text.
            editor_thisckness.SetBinding(ThicknessEditor.ThicknessProperty, Thickness.ToBinding());
            editor_material.setdata(Material);
            // The inner corner is the first chamfer, the outer corner the second.
            editor_C1.SetData(found_gusset, nameof(PartGussetRectangle.InnerCornerChamfer));
            // The chamfer editors get the property name as a string through nameof, so renaming
            // the gusset property keeps these calls in step.
            editor_C2.SetData(found_gusset, nameof(PartGussetRectangle.OuterCornerChamfer));
            // The enable check box edits IsEnableUserOptional of every gusset through a property
            // object that is not stored in a member.
            checkbox_oluştur.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PartGussetRectangle, bool>(found_gusset, a => a.IsEnableUserOptional).ToBinding());
        }


        bool isshownenablemenu;
        public bool IsShownEnablemenu { get => true; set => isshownenablemenu = value; }

        public MultiValueProperty B { get; set; }
        public MultiValueProperty H { get; set; }
        public MultiValueProperty C1 { get; set; }
        public MultiValueProperty C2 { get; set; }

        public MultiValueProperty Material { get; set; }
        public MultiValueProperty Thickness { get; set; }

        public Visibility PictureVisibilty { get; set; }

    }
}
