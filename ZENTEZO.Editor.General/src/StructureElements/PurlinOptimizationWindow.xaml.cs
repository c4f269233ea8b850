/*
 * Window for purlin optimization whose code-behind only loads its XAML; it holds no logic or state
 * of its own.
 */
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements
{
    /// <summary>
    /// Interaction logic for PurlinOptimizationWindow.xaml
    /// </summary>
    public partial class PurlinOptimizationWindow : Window
    {
        public PurlinOptimizationWindow()
        {
            InitializeComponent();
        }
    }
}
