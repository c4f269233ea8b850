/*
 * Code-behind for the space purlin size panel; it builds its XAML content and offers SetData,
 * which takes an array of SpacePurlin.
 */
using DevExpress.Xpf.Grid;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using System.Numerics;
using System.Windows;
using System.Windows.Controls;
using CheckBox = System.Windows.Controls.CheckBox;
using Grid = System.Windows.Controls.Grid;
using GroupBox = System.Windows.Controls.GroupBox;
using MessageBox = System.Windows.MessageBox;
using ProgressBar = System.Windows.Controls.ProgressBar;
using UserControl = System.Windows.Controls.UserControl;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    public partial class SpacePurlinSizeEditor : UserControl
    {
        public SpacePurlinSizeEditor()
        {
            InitializeComponent();
        }
        public void SetData(SpacePurlin[] purlins)
        {
            
        }
    }
}
