/*
 * A WPF user control for editing rectangular edge plates. The constructor builds the layout
 * declared in its XAML, and SetData is the entry point through which callers hand it the selected
 * PartPlatePlateEdgeRectanglePlate array.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// PartPlateEdgeRectanglePlateEditor.xaml için etkileşim mantığı
    /// </summary>
    public partial class PartPlateEdgeRectanglePlateEditor : UserControl
    {
        #region Ctor
        public PartPlateEdgeRectanglePlateEditor()
        {
            InitializeComponent();
        }

        #endregion Ctor

        #region Functions


        #endregion

        #region Fuctions
        public void SetData(PartPlatePlateEdgeRectanglePlate[] plates)
        {

        }
        #endregion Fuctions

    }
}
