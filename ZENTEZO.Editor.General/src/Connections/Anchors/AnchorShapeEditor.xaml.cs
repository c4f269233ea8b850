/*
 * Lets the user pick one of four anchor shapes with toggle buttons and shows the input grid that
 * belongs to each checked button. Every Checked handler calls UpdateShapeGrids. That method reads
 * all four buttons again, so the grids always match the current check states. GetShapeType turns
 * the checked button into a shape type for callers, testing tied, straight, L and L-rounded in
 * that order. SetData only stores the anchors and parent objects and binds nothing, so the visible
 * grid depends only on the buttons.
 */
using ZENTEZO.Base.Forms.MessageForms;
using ZENTEZO.FacadeProperty;
using ZENTEZO.FiniteElements;
using ZENTEZO.Java;
using ZENTEZO.Java.DLL_s;
using ZENTEZO.Operations.SectionOperations;
using ZENTEZO.Output.Forms;
using ZENTEZO.Output.Tabulator;
using ZENTEZO.Result;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Database.Sections;
using System;
using System.ComponentModel;
using ZENTEZO.Editor.History;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes.AnchorL;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes.AnchorLRouned;

namespace ZENTEZO.Editor.Connections.Anchors
{
    /// <summary>
    /// Interaction logic for AnchorShapeEditor.xaml
    /// </summary>
    public partial class AnchorShapeEditor : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Set by SetData and not read anywhere in this class.
        /// </summary>
        AnchorBolt[] Anchors;
        AnchorShapeBase[] shapes;
        /// <summary>
        /// May be null, because SetData's parentobjects defaults to null.
        /// </summary>
        object[] ParentObjects;
        public AnchorShapeEditor()
        {
            InitializeComponent();
        }

        #region Method


        /// <summary>
        /// Stores the arrays without copying them and changes no grid or button, so the current
        /// shape selection stays as it was.
        /// </summary>
        public void SetData(AnchorBolt[] anchors, object[] parentobjects = null)
        {

            Anchors = anchors;
            ParentObjects = parentobjects;

        }
        #endregion

        /// <summary>
        /// In this class only Checked events call UpdateShapeGrids, so the grids are refreshed when
        /// some button becomes checked. Unchecking alone does not refresh them here.
        /// </summary>
        private void button_anchorsade_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            UpdateShapeGrids();
        }
        private void button_anchordüz_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            UpdateShapeGrids();
        }
        private void button_L_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            UpdateShapeGrids();
        }
        private void button_Lround_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            UpdateShapeGrids();
        }
        #region Method
        /// <summary>
        /// If several buttons are checked, the first in the tested order wins. For example, with
        /// both button_L and button_Lround checked, the method returns AnchorShapeL.
        /// </summary>
        public Type GetShapeType()
        {
            if (button_anchorsade.IsChecked == true)
            {
                return typeof(AnchorShapeTied);
            }
            else if (button_anchordüz.IsChecked == true)
            {
                return typeof(AnchorShapeStraight);
            }
            else if (button_L.IsChecked == true)
            {
                return typeof(AnchorShapeL);
            }
            else if (button_Lround.IsChecked == true)
            {
                return typeof(AnchorShapeLRounded);
            }
            // Reached when no button is checked or all are indeterminate, so callers must handle a
            // null type.
            return null;
        }

        /// <summary>
        /// Each button controls only its own grid, so more than one grid can be visible if more
        /// than one button is checked.
        /// </summary>
        void UpdateShapeGrids()
        {
            switch (button_anchordüz.IsChecked)
            {
                case true:
                    grid_düz.Visibility = System.Windows.Visibility.Visible;
                    break;
                case false:
                    // Hidden keeps the grid's layout space, unlike Collapsed, so the panel does
                    // not resize when the shape changes.
                    grid_düz.Visibility = System.Windows.Visibility.Hidden;
                    break;
                // A null IsChecked (indeterminate) leaves the grid's visibility unchanged. The
                // same rule applies in the three switches below.
                default:
                    break;
            }
            switch (button_anchorsade.IsChecked)
            {
                case true:
                    grid_editor_tip1.Visibility = System.Windows.Visibility.Visible;
                    break;
                case false:
                    grid_editor_tip1.Visibility = System.Windows.Visibility.Hidden;
                    break;
                default:
                    break;
            }
            switch (button_L.IsChecked)
            {
                case true:
                    grid_L.Visibility = System.Windows.Visibility.Visible;
                    break;
                case false:
                    grid_L.Visibility = System.Windows.Visibility.Hidden;
                    break;
                default:
                    break;
            }

            switch (button_Lround.IsChecked)
            {
                case true:
                    grid_Lround.Visibility = System.Windows.Visibility.Visible;
                    break;
                case false:
                    grid_Lround.Visibility = System.Windows.Visibility.Hidden;
                    break;
                default:
                    break;
            }

        }
        #endregion
    }
}
