using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace ZENTEZO.Editor.Connections.Anchors
{
    /// <summary>
    /// Interaction logic for AnchorShapeEditor.xaml
    /// </summary>
    public partial class AnchorShapeEditor : UserControl
    {
        #region Fields
        private AnchorBolt[] Anchors;
        private AnchorShapeBase[] shapes;
        private object[] ParentObjects;
        private MultiValueProperty setproinner;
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
        /// Only selections where every shape is straight get any button; otherwise all the buttons
        /// keep their previous visibility.
        /// </summary>
        private void SetMode()
        {
            // Several of these checks can be true together because of inheritance. Each one that
            // holds checks its own button, so the last matching group stays selected and visible.
            if (this.shapes.All(p => p is AnchorStraightShapeBase))
            {
                var src = this.shapes.Cast<AnchorStraightShapeBase>().ToArray();
                
                if (this.shapes.All(p => p is FlangePlateAnchorSade))
                {
                    this.button_anchorsade.Visibility = Visibility.Visible;
                    this.button_anchorsade.IsChecked = true;
                    this.button_anchorsade_Click(null, null);

                    // These grids get the raw ProAutoSize arrays rather than a MultiValueProperty,
                    // and their text boxes have no bindings.
                    this.grid_editor_tip1.DataContext = src.Cast<FlangePlateAnchorSade>().Select(p => p.ProAutoSize).ToArray();
                    this.grid_editor_tip2.DataContext = src.Cast<FlangePlateAnchorSade>().Select(p => p.ProAutoSize).ToArray();
                    this.grid_editor_tip3.DataContext = src.Cast<FlangePlateAnchorSade>().Select(p => p.ProAutoSize).ToArray();
                }
                else
                {
                    this.button_anchorsade.Visibility = Visibility.Hidden;
                }
                if (this.shapes.All(p => p is AnchorDüz_ShapeBase))
                {
                    this.button_anchordüz.Visibility = Visibility.Visible;
                    this.button_anchordüz.IsChecked = true;
                    this.button_anchordüz_Click(null, null);

                    var mult = this.shapes.Cast<AnchorDüz_ShapeBase>().ToArray();

                    // The grid binds {Binding Value}, so the wrapper is what spreads one edited
                    // length to every selected shape.
                    var setpro = new MultiValueProperty(mult, this,
                        p=>p.SectiontLength,
                        (p,v)=>p.SectiontLength=(double)v);

                    this.grid_düz.DataContext = setpro;
                }
                else
                {
                    this.button_anchordüz.Visibility = Visibility.Hidden;
                }
                if (this.shapes.All(p => p is AnchorL_ShapeBase))
                {
                    this.button_L.Visibility = Visibility.Visible;
                    this.button_L.IsChecked = true;
                    this.button_L_Click(null, null);

                    {
                        var setpro = new MultiValueProperty(this.shapes.Cast<AnchorL_ShapeBase>().ToArray(), this, p => p.L,
                           (p, v) => p.L = (double)v);
                        this.editor_L.DataContext = setpro;
                    }
                    {
                        var setpro = new MultiValueProperty(this.shapes.Cast<AnchorL_ShapeBase>().ToArray(), this, p => p.Ltop,
                          (p, v) => p.Ltop = (double)v);
                        this.editor_Ltop.DataContext = setpro;
                        // Only the Ltop wrapper is kept; setpro_PropertyChangedsingle works on
                        // this field alone.
                        this.setproinner = setpro;
                    }
                }
                else
                {
                    this.button_L.Visibility = Visibility.Hidden;
                }
                if (this.shapes.All(p => p is AnchorRadius_ShapeBase))
                {
                    this.button_Lround.Visibility = Visibility.Visible;
                    this.button_Lround.IsChecked = true;
                    this.button_Lround_Click(null, null);

                    {
                        var setpro = new MultiValueProperty(this.shapes.Cast<AnchorRadius_ShapeBase>().ToArray(), this, p => p.Radius,
                          (p, v) => p.Radius = (double)v);
                        this.editor_radiusradius.DataContext = setpro;
                    }
                    {
                        var setpro = new MultiValueProperty(this.shapes.Cast<AnchorRadius_ShapeBase>().ToArray(), this, p => p.Width,
                          (p, v) => p.Width = (double)v);
                        this.editor_radiuswidth.DataContext = setpro;

                    }
                    {
                        var setpro = new MultiValueProperty(this.shapes.Cast<AnchorRadius_ShapeBase>().ToArray(), this, p => p.Height,
                          (p, v) => p.Height = (double)v);
                        this.editor_radiusheight.DataContext = setpro;
                    }

                }
                else
                {
                    this.button_Lround.Visibility = Visibility.Hidden;
                }
            }

        }

        /// <summary>
        /// The checks run in a fixed order, so the Straight button wins over the others. The Plain
        /// button maps to AnchorStrarightSade_Shape, not to FlangePlateAnchorSade. Null is returned
        /// when nothing is checked.
        /// </summary>
        public System.Type GetShapeType()
        {
            // IsChecked.Value throws if a button is in the indeterminate state.
            if (this.button_anchordüz.IsChecked.Value)
            {
                return typeof(AnchorDüz_ShapeBase);
            }
            else if (this.button_anchorsade.IsChecked.Value)
            {
                return typeof(AnchorStrarightSade_Shape);
            }
            else if (this.button_L.IsChecked.Value)
            {
                return typeof(AnchorL_ShapeBase);
            }
            else if (this.button_Lround.IsChecked.Value)
            {
                return typeof(AnchorRadius_ShapeBase);
            }
            else
                return null;
        }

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
        }

        private void button_Lround_Click(object sender, RoutedEventArgs e)
        {
            this.grid_düz.Visibility = Visibility.Collapsed;
            this.grid_L.Visibility = Visibility.Collapsed;
            this.grid_Lround.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The handler rolls back the last Ltop change and applies the new value again through the
        /// wrapper, so every shape receives it. Changes to any other property are ignored.
        /// </summary>
        private void setpro_PropertyChangedsingle(PropertyCahngedInfo info)
        {
            switch (info.PropertyName)
            {
                case nameof(this.setproinner.Value):
                    this.setproinner.Undo();
                    this.setproinner.ChangeValue(info.NewValue);
                    break;
                default:
                    break;
            }
        }

        private void button_anchorsade_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion
    }
}
