using System.Linq;
using System;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Foundations;
/// <summary>
/// Interaction logic for FoundationBEditor.xaml
/// </summary>
public partial class FoundationBEditor : UserControl
{
    public FoundationBEditor()
    {
        InitializeComponent();
    }
    public void SetSource(params object[] objects)
    {
        var foundations = objects.OfType<FoundationSingle>().ToArray();
        if (foundations.Length == 0) return;
        // The bottom sizes of the footings and the top sizes they follow.
        this.OffsetX = new MultiValueProperty(nameof(FoundationSingle.Bx), foundations);
        this.OffsetY = new MultiValueProperty(nameof(FoundationSingle.By), foundations);
        this.OffsetXTarget = new MultiValueProperty(nameof(FoundationSingle.BxT), foundations);
        this.OffsetYTarget = new MultiValueProperty(nameof(FoundationSingle.ByT), foundations);
        // Auto Size: the footings' top size follows their bearing area.
        this.checkbıx_enableautosize.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty(nameof(FoundationSingle.IsSetAutomaticTopSize), foundations) { UserdefaultValue = true } });
        this.OffsetX.ValueChanged += bxChanged;
        this.OffsetY.ValueChanged += byChanged;
        this.UpdateSelection();
    }
    /// <summary>
    /// The boxes show the four sizes.
    /// </summary>
    void UpdateSelection()
    {
        box_x.DataContext = OffsetX;
        box_y.DataContext = OffsetY;
        box_xt.DataContext = OffsetXTarget;
        box_yt.DataContext = OffsetYTarget;
    }
    public MultiValueProperty OffsetX { get; set; }
    public MultiValueProperty OffsetY { get; set; }
    public MultiValueProperty OffsetXTarget { get; set; }
    public MultiValueProperty OffsetYTarget { get; set; }
    /// <summary>
    /// With auto-size checked, OffsetY follows OffsetX in the ratio of the two targets. For
    /// example, X=120 with targets 100 and 80 gives Y = 120/100*80 = 96.
    /// </summary>
    void bxChanged(PropertyCahngedInfo o)
    {
        // IsChecked is a nullable bool, so an indeterminate box counts as off.
        if (this.checkbıx_enableautosize.IsChecked == true)
        {
            // A zero target (a new footing's) gives no ratio, so OffsetY is left as it is. Only a
            // changed size is written, so the two sizes do not set each other again.
            var y = Convert.ToDouble(this.OffsetX.Values[0]) / Convert.ToDouble(this.OffsetXTarget.Values[0]) * Convert.ToDouble(this.OffsetYTarget.Values[0]);
            if (Convert.ToDouble(this.OffsetXTarget.Values[0]) != 0 && Convert.ToDouble(this.OffsetYTarget.Values[0]) != 0 && Math.Abs(Convert.ToDouble(this.OffsetY.Values[0]) - y) > 1e-6)
                this.OffsetY.Value = y;
        }
    }
    void byChanged(PropertyCahngedInfo o)
    {
        if (this.checkbıx_enableautosize.IsChecked == true)
        {
            // Mirror of bxChanged: X = Y / YTarget * XTarget.
            var x = Convert.ToDouble(this.OffsetY.Values[0]) / Convert.ToDouble(this.OffsetYTarget.Values[0]) * Convert.ToDouble(this.OffsetXTarget.Values[0]);
            if (Convert.ToDouble(this.OffsetXTarget.Values[0]) != 0 && Convert.ToDouble(this.OffsetYTarget.Values[0]) != 0 && Math.Abs(Convert.ToDouble(this.OffsetX.Values[0]) - x) > 1e-6)
                this.OffsetX.Value = x;
        }
    }
}
