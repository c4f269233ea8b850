/*
 * Lets the user choose and edit the shape kind of the selected anchor bolts: plate, L or rounded.
 * SetData stores the anchors and their shapes and calls SetMode. SetMode binds the shared length
 * fields, checks the button of the kind all shapes share and binds that kind's own fields.
 * Clicking a kind button switches which field grids are visible and, through ChangeShapeKind,
 * gives every anchor a new shape of that kind, asks for a redraw and runs SetMode again. SetMode
 * calls the same click handlers with a null sender, so that only the grids change.
 */
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.Anchors
{
    /// <summary>
    /// Interaction logic for AnchorShapeEditor.xaml
    /// </summary>
    public partial class AnchorShapeEditor : UserControl
    {
        #region Fields
        /// <summary>
        /// The anchors last given to SetData; ChangeShapeKind writes the new shapes to them, so it
        /// does nothing until SetData has had a non-empty array.
        /// </summary>
        private AnchorBolt[] Anchors;
        /// <summary>
        /// One entry per anchor, in the order of Anchors, with nulls kept; SetMode filters out the
        /// nulls.
        /// </summary>
        private AnchorShapeBase[] shapes;
        /// <summary>
        /// Passed to RequestRedraw; when it is null the anchors themselves are redrawn.
        /// </summary>
        private object[] ParentObjects;
        #endregion
        #region Ctor 
        public AnchorShapeEditor()
        {
            this.InitializeComponent();
        }
        #endregion
        #region Methods 
        /// <summary>
        /// An empty array is ignored and earlier data is kept, so the panel keeps showing the
        /// previous selection.
        /// </summary>
        public void SetData(AnchorBolt[] anchors, object[] parentobjects = null)
        {
            if (anchors.Any())
            {
                this.Anchors = anchors;
                this.ParentObjects = parentobjects;
                this.shapes = anchors.Select(p => p.Shape).ToArray();
                this.SetMode();
            }
        }

        /// <summary>
        /// The button of the selected shapes' kind is checked (none when their kinds differ) and
        /// its fields edit every selected shape; the other kinds' buttons change the shapes' kind.
        /// No part holds a straight anchor, so its button stays hidden.
        /// </summary>
        private void SetMode()
        {
            var all = this.shapes.Where(p => p != null).ToArray();
            if (all.Length == 0)
                return;
            // L and LTop reach their editors as data contexts built from all the shapes, not as
            // bindings like the other fields.
            this.editor_L.DataContext = all.GetElementObjects(p => p.L);
            this.editor_Ltop.DataContext = all.GetElementObjects(p => p.LTop);
            this.checkBox.SetBinding(ToggleButton.IsCheckedProperty, this.GetPropertyValue<AnchorShapeBase, bool>(all, p => p.IsAutoTopLength).ToBinding());
            this.textbox_autotoplength.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeBase, float>(all, p => p.MinBoltOfsetLength).ToBinding());
            this.button_anchordüz.Visibility = Visibility.Hidden;
            // All three buttons are cleared first, so a kind checked for an earlier selection does
            // not stay checked when the new shapes have mixed kinds.
            this.button_anchorsade.IsChecked = this.button_L.IsChecked = this.button_Lround.IsChecked = false;

            var plate = all.OfType<AnchorShapeFlootBolt>().ToArray();
            // Since all is not empty here, equal lengths mean every non-null shape is a plate
            // anchor. With mixed kinds none of the three blocks runs, and the grids keep their
            // last visibility.
            if (plate.Length == all.Length)
            {
                this.button_anchorsade.IsChecked = true;
                // The null sender makes the handler only switch grids; ChangeShapeKind returns at
                // once.
                this.button_anchorsade_Click(null, null);
                this.editor_altlevhadist.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeFlootBolt, float>(plate, p => p.e).ToBinding());
                this.editor_bottomplateD.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeFlootBolt, float>(plate, p => p.BottomPlateD).ToBinding());
                this.editor_bottomplateT.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeFlootBolt, float>(plate, p => p.BottomPlateT).ToBinding());
            }
            var l = all.OfType<AnchorShapeL>().ToArray();
            if (l.Length == all.Length)
            {
                this.button_L.IsChecked = true;
                this.button_L_Click(null, null);
                this.editor_Lradius.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeL, float>(l, p => p.a).ToBinding());
                this.editor_Lwidth.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeL, float>(l, p => p.b).ToBinding());
            }
            var radius = all.OfType<AnchorShapeRadius>().ToArray();
            if (radius.Length == all.Length)
            {
                this.button_Lround.IsChecked = true;
                this.button_Lround_Click(null, null);
                this.editor_radiusradius.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeRadius, float>(radius, p => p.a).ToBinding());
                this.editor_radiuswidth.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeRadius, float>(radius, p => p.b).ToBinding());
                this.editor_radiusheight.SetBinding(TextBox.TextProperty, this.GetPropertyValue<AnchorShapeRadius, float>(radius, p => p.c).ToBinding());
            }
        }

        /// <summary>
        /// The shape kind of the checked button; null when nothing is checked.
        /// </summary>
        public System.Type GetShapeType()
        {
            if (this.button_anchorsade.IsChecked == true)
            {
                return typeof(AnchorShapeFlootBolt);
            }
            else if (this.button_L.IsChecked == true)
            {
                return typeof(AnchorShapeL);
            }
            else if (this.button_Lround.IsChecked == true)
            {
                return typeof(AnchorShapeRadius);
            }
            else
                return null;
        }
        /// <summary>
        /// Only switches the visible grid; unlike the other kind buttons it does not call
        /// ChangeShapeKind.
        /// </summary>
        private void button_anchordüz_Click(object sender, RoutedEventArgs e)
        {
            this.grid_düz.Visibility = Visibility.Visible;
            this.grid_L.Visibility = Visibility.Collapsed;
            this.grid_Lround.Visibility = Visibility.Collapsed;
        }

        private void button_L_Click(object sender, RoutedEventArgs e)
        {
            this.grid_düz.Visibility = Visibility.Collapsed;
            this.grid_L.Visibility = Visibility.Visible;
            this.grid_Lround.Visibility = Visibility.Collapsed;
            // grid_L is shared with the plate kind: tip2 holds the L fields and tip1 the plate
            // fields, so each of the two handlers shows one of them and hides the other.
            this.grid_editor_tip1.Visibility = Visibility.Collapsed;
            this.grid_editor_tip2.Visibility = Visibility.Visible;
            this.ChangeShapeKind(sender);
        }

        private void button_Lround_Click(object sender, RoutedEventArgs e)
        {
            this.grid_düz.Visibility = Visibility.Collapsed;
            this.grid_L.Visibility = Visibility.Collapsed;
            this.grid_Lround.Visibility = Visibility.Visible;
            this.ChangeShapeKind(sender);
        }

        /// <summary>
        /// The plate anchor shows the lengths with its bottom plate fields.
        /// </summary>
        private void button_anchorsade_Click(object sender, RoutedEventArgs e)
        {
            this.grid_düz.Visibility = Visibility.Collapsed;
            this.grid_L.Visibility = Visibility.Visible;
            this.grid_Lround.Visibility = Visibility.Collapsed;
            this.grid_editor_tip1.Visibility = Visibility.Visible;
            this.grid_editor_tip2.Visibility = Visibility.Collapsed;
            this.ChangeShapeKind(sender);
        }

        /// <summary>
        /// A kind chosen by the user: each selected anchor takes a new shape of that kind holding
        /// the sizes its old shape had, as the chamfer editor gives each part a new cut of the
        /// chosen kind. Calls from SetMode (no sender) change nothing.
        /// </summary>
        private void ChangeShapeKind(object sender)
        {
            var type = this.GetShapeType();
            // A null shape fails the type test, so an anchor without a shape still gets one even
            // when every other shape already has the chosen kind.
            if (sender == null || this.Anchors == null || type == null || this.shapes.All(p => p?.GetType() == type))
                return;
            var newshapes = this.Anchors.Select(a =>
            {
                // Each shape kind needs a public parameterless constructor for this call.
                var shape = (AnchorShapeBase)Activator.CreateInstance(type);
                // DeclaredOnly copies only the writable properties declared on AnchorShapeBase,
                // such as D or L. Kind-specific values like a, b, c or e keep the new shape's
                // defaults. For example, an L shape turned rounded keeps its D but not its a and
                // b. When the old shape is null, nothing is copied.
                foreach (var property in typeof(AnchorShapeBase).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly).Where(p => p.CanWrite && a.Shape != null))
                    property.SetValue(shape, property.GetValue(a.Shape));
                return shape;
            }).ToArray();
            // newshapes is built in the same order as Anchors, so each anchor gets the shape made
            // from its own old one.
            new MultiValueProperty(nameof(AnchorBolt.Shape), this.Anchors).SetPropertyValues(newshapes);
            EditorServises.RequestRedraw(this, this.ParentObjects ?? this.Anchors);
            // shapes is replaced before SetMode runs, so the fields bind to the new shapes and not
            // to the discarded ones. SetMode calls the click handlers with a null sender, which
            // keeps this method from running again.
            this.shapes = newshapes;
            this.SetMode();
        }
        #endregion
    }
}
