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
        this.OffsetX.ValueChanged += bxChanged;
        this.OffsetY.ValueChanged += byChanged;
        this.OffsetXTarget.ValueChanged += (e => { this.UpdateSelection(); });
        this.OffsetYTarget.ValueChanged += (e => { this.UpdateSelection(); });
    }
    public void SetSource(params object[] objects)
    {
        this.UpdateSelection();
    }


    public MultiValueProperty OffsetX { get; set; } = new(0);
    public MultiValueProperty OffsetY { get; set; } = new(0);
    public MultiValueProperty OffsetXTarget { get; set; } = new(0);
    public MultiValueProperty OffsetYTarget { get; set; } = new(0);

    /// <summary>
    /// With auto-size checked, OffsetY follows OffsetX in the ratio of the two targets. For
    /// example, X=120 with targets 100 and 80 gives Y = 120/100*80 = 96.
    /// </summary>
    void bxChanged(PropertyCahngedInfo o)
    {
        if (o.IsChanged is false)
        {
            return;
        }
        // IsChecked is a nullable bool, so an indeterminate box counts as off.
        if (this.checkbıx_enableautosize.IsChecked == true)
        {
            // A zero OffsetXTarget divides by zero in double arithmetic, which gives Infinity or
            // NaN, not an exception.
            this.OffsetY.Value = (double)this.OffsetX.Value / (double)this.OffsetXTarget.Value * (double)this.OffsetYTarget.Value;
        }
    }
    void byChanged(PropertyCahngedInfo o)
    {
        if (o.IsChanged is false)
        {
            return;
        }
        if (this.checkbıx_enableautosize.IsChecked == true)
        {
            // Mirror of bxChanged: X = Y / YTarget * XTarget.
            this.OffsetX.Value = (double)this.OffsetY.Value / (double)this.OffsetYTarget.Value * (double)this.OffsetXTarget.Value;
        }
    }
}
