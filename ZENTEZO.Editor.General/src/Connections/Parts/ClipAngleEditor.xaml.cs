using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.Parts;
/// <summary>
/// Interaction logic for ClipAngleEditor.xaml
/// </summary>
public partial class ClipAngleEditor : UserControl
{
    PartClipAngle[] angle;

    public ClipAngleEditor()
    {
        InitializeComponent();

    }

    /// <summary>
    /// Wired from the XAML Loaded attribute; removing it breaks the build unless the attribute goes
    /// too.
    /// </summary>
    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
    }

    private void OnPropertyCahnged(PropertyCahngedInfo o)
    {





    }

    /// <summary>
    /// Each control shows the angles' value and writes an edit to all of them: material, section,
    /// which end offsets are fixed and the mode each fixed end keeps.
    /// </summary>
    public void SetData(PartClipAngle[] angle)
    {
        this.angle = angle;
        if (angle == null || angle.Length == 0)
            return;
        Material = angle.GetElementObjects(a => a.Material);
        Section = angle.GetElementObjects(a => a.Section);
        editor_topofsetfix.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PartClipAngle, bool>(angle, a => a.IsTopOfsetFix).ToBinding());
        editor_bottomofsetfix.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PartClipAngle, bool>(angle, a => a.IsBottomOfsetFix).ToBinding());
        editor_partsizemode.SetData(angle);
        editor_ofsettype_top.SetData(angle, nameof(PartClipAngle.TopOfsetMode));
        editor_ofsettype_bottom.SetData(angle, nameof(PartClipAngle.BottomOfsetMode));
    }

    public MultiValueProperty OfsetTop
    {
        get
        {
            return null;

        }
        set
        {
            // A null value throws here; checking the box also enables editor_ofsettype_top through
            // its IsChecked binding.
            editor_topofsetfix.IsChecked = value.Value as bool?;
        }
    }
    public MultiValueProperty OfsetBottom
    {
        get
        {
            return null;

        }
        set
        {
            // A null value throws here; checking the box also enables editor_ofsettype_bottom.
            editor_bottomofsetfix.IsChecked = value.Value as bool?;
        }
    }

    /// <summary>
    /// Section and Material pass straight to child editors; L is kept here.
    /// </summary>
    public MultiValueProperty Section
    {
        set { editor_section.SetData(value); }
        get { return editor_section.SectionProperty; }
    }
    public MultiValueProperty L { get; set; }
    MultiValueProperty material;
    public MultiValueProperty Material { set { material = value; editor_material.setdata(value); } get { return material; } }

}
