using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Usermakros;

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

    public void SetData(PartClipAngle[] angle)
    {















        return;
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
            editor_topofsetfix.IsChecked = value.Value.Value<bool>();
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
            editor_bottomofsetfix.IsChecked = value.Value.Value<bool>();
        }
    }

    /// <summary>
    /// Section, L and Material pass straight to child editors; this control keeps no copy.
    /// </summary>
    public MultiValueProperty Section
    {
        set { editor_section.Section = value; }
        get { return editor_section.Section; }
    }
    public MultiValueProperty L
    {
        get { return editor_partsizemode.L; }
        set { editor_partsizemode.L = value; }
    }

    public MultiValueProperty Material { set { editor_material.SetMaterialValue(value); } get { return editor_material.GetMaterialValue(); } }

}
