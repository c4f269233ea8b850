using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Materials;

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
