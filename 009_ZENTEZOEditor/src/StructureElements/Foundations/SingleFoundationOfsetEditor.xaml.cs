using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Foundations;
/// <summary>
/// Interaction logic for SingleFoundationOfsetEditor.xaml
/// </summary>
public partial class SingleFoundationOfsetEditor : UserControl
{
    public SingleFoundationOfsetEditor()
    {
        InitializeComponent();
    }
    public void SetSource(params object[] objects)
    {
    }
    /// <summary>
    /// These have no initializer, so they stay null until a caller assigns them.
    /// </summary>
    public MultiValueProperty angle { get; set; }
    public MultiValueProperty shapex { get; set; }
    public MultiValueProperty shapey { get; set; }
}
