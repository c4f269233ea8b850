using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace ZENTEZO.Editor.Connections.Anchors
{
    /// <summary>
    /// Interaction logic for AnchorOptionEditor.xaml
    /// </summary>
    public partial class AnchorOptionEditor : UserControl
    {
        #region Fields
        private AnchorBolt[] Anchors;
        private AnchorShapeBase[] shapes;
        #endregion
        #region Ctor 
        public AnchorOptionEditor()
        {
            this.InitializeComponent();
             
        }

        /// <summary>
        /// Each time the panel becomes visible this reloads every field from the DataContext, so
        /// values changed elsewhere while it was hidden show up again.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible)
            {
                var source = this.DataContext as AnchorShapeBase;
                if (source != null)
                {
                    // The DataContext must be a FlangePlateAnchorSade; any other AnchorShapeBase
                    // throws an InvalidCastException here rather than being skipped.
                    var mult = ((FlangePlateAnchorSade)source).ProAutoSize;
                    // The handler is attached again on every show and never detached, so after
                    // several shows one change runs the handler several times.
                    mult.PropertyChangedsingle += Proautosize_PropertyChangedsingle;
                    this.checkbox_isauto.IsChecked = mult.IsAuto;
                    this.editor_D.Text = mult.D.ToString();
                    this.combo_auto.SelectedIndex = (int)mult.AutoType;
                    // This reads WasherMatName, while SetData fills the same box from
                    // WasherMaterial.
                    this.editor_material.Text = mult.WasherMatName;
                    this.editor_bottomboltvisible.IsChecked = mult.BottomBoltVisible;
                    this.editor_bottomwashervisible.IsChecked = mult.BottomWasherVisible;
                    this.editor_washervisible.IsChecked = mult.IsWasherVisible;
                    this.editor_washerplatevisible.IsChecked = mult.IsWasherPlateVisible;
                    this.editor_boltt.Text = mult.NutSqure.ToString();
                    this.editor_boltD.Text = mult.NutD.ToString();
                    this.editor_washerD.Text = mult.WasherD.ToString();
                    this.editor_washert.Text = mult.WasherT.ToString();
                    this.editor_washerplateD.Text = mult.WasherPlateD.ToString();
                    this.editor_washerplatrt.Text = mult.LevhaWasherT.ToString();
                }
            }
        }
        #endregion

        #region Methods 
        /// <summary>
        /// The fields show the values of the first anchor only; with a mixed selection the other
        /// anchors' differing values are not visible until one is edited.
        /// </summary>
        public void SetData(AnchorBolt[] anchors, object[] parentobjects = null)
        {
            this.Anchors = anchors;
            // Each anchor's Shape is kept in the same order as the anchors, and the change handler
            // writes to these shapes.
            this.shapes = anchors.Select(p => p.Shape).ToArray();
             

            // Every shape must be a FlangePlateAnchorSade, or Cast throws on enumeration; First
            // throws on an empty selection. Both happen before the type check further down.
            var src = shapes.Cast<FlangePlateAnchorSade>().ToList();
            var firstsource = src.First().ProAutoSize;

            // Every anchor must implement ISlotHoleable, or the cast throws even when no slotted
            // shape is selected.
            this.editor_slot.SetData(anchors.Cast<ISlotHoleable>().ToArray(), parentobjects);
            this.checkbox_isauto.IsChecked = firstsource.IsAuto;
            this.editor_D.Text = firstsource.D.ToString();
            // The combo index is the numeric value of AutoType, so the order of the combo items
            // must match the enum values.
            this.combo_auto.SelectedIndex = (int)firstsource.AutoType;
            this.editor_material.Text = firstsource.WasherMaterial.ToString();
            this.editor_bottomboltvisible.IsChecked = firstsource.BottomBoltVisible;
            this.editor_bottomwashervisible.IsChecked = firstsource.BottomWasherVisible;
            this.editor_washervisible.IsChecked = firstsource.IsWasherVisible;
            this.editor_washerplatevisible.IsChecked = firstsource.IsWasherPlateVisible;
            this.editor_boltt.Text = firstsource.NutSqure.ToString();
            this.editor_boltD.Text = firstsource.NutD.ToString();
            this.editor_washerD.Text = firstsource.WasherD.ToString();
            this.editor_washert.Text = firstsource.WasherT.ToString();
            this.editor_washerplateD.Text = firstsource.WasherPlateD.ToString();
            this.editor_washerplatrt.Text = firstsource.LevhaWasherT.ToString();

            // This check cannot be false once the cast above has succeeded, so the wrappers below
            // are always built.
            if (shapes.All(p => p is FlangePlateAnchorSade))
            {
                var source = shapes.Select(p => ((FlangePlateAnchorSade)p).ProAutoSize).ToArray();
                // Each MultiValueProperty couples a getter and a setter over all the ProAutoSize
                // objects, so one edit can apply to the whole selection.
                MultiValueProperty pdiamers = new MultiValueProperty(source, this,
                                                                p => p.D,
                                                                (p, v) => p.D = (double)v);
                var mult = new MultiValueProperty[]
               {
                    pdiamers,
                    new MultiValueProperty(source,this,
                                                                p => p.IsAuto,
                                                                (p, v) => p.IsAuto =(bool) v),
                    new MultiValueProperty(source,this,
                                                                p => p.Ltop,
                                                                (p, v) => p.Ltop = (double)v),
                    new MultiValueProperty(source,this,
                                                                p => p.L,
                                                                (p, v) => p.L = (double)v),
                     new MultiValueProperty(source,this,
                                                                p => p.AlttLevhaAralıkxBrut,
                                                                (p, v) => p.AlttLevhaAralıkxBrut = (int)v),
                     new MultiValueProperty(source,this,
                                                                p => p.IsUserSection,
                                                                (p, v) => p.IsUserSection = (bool)v),
                      new MultiValueProperty(source,this,
                                                                p => p.AlttPlakaT,
                                                                (p, v) => p.AlttPlakaT = (double)v),
                       new MultiValueProperty(source,this,
                                                                p => p.AlttPlakaD,
                                                                (p, v) => p.AlttPlakaD = (double)v),
                       new MultiValueProperty(source,this,
                                                                p => p.AutoType,
                                                                (p, v) => p.AutoType =(AutoMaticProType)v),
                       new MultiValueProperty(source,this,
                                                                p => p.WasherMatName,
                                                                (p, v) => p.WasherMatName = (string)v),
                       new MultiValueProperty(source,this,
                                                                p => p.BottomBoltVisible,
                                                                (p, v) => p.BottomBoltVisible = (bool)v),
                       new MultiValueProperty(source,this,
                                                                p => p.BottomWasherVisible,
                                                                (p, v) =>  p.BottomWasherVisible =(bool)v),
                       new MultiValueProperty(source,this,
                                                                p => p.IsWasherVisible,
                                                                (p, v) => p.IsWasherVisible = (bool)v),
                        new MultiValueProperty(source,this,
                                                                p => p.IsWasherPlateVisible,
                                                                (p, v) =>  p.IsWasherPlateVisible =(bool)v),
                        new MultiValueProperty(source,this,
                                                                p => p.NutSqure,
                                                                (p, v) => p.NutSqure = (double)v),
                        new MultiValueProperty(source,this,
                                                                p => p.NutD,
                                                                (p, v) => p.NutD = (double)v),
                        new MultiValueProperty(source,this,
                                                                p => p.WasherD,
                                                                (p, v) => p.WasherD = (double)v),
                        new MultiValueProperty(source,this,
                                                                p => p.WasherT,
                                                                (p, v) => p.WasherT = (double)v),
                        new MultiValueProperty(source,this,
                                                                p => p.WasherPlateD,
                                                                (p, v) => p.WasherPlateD = (double)v),
                        new MultiValueProperty(source,this,
                                                                p => p.LevhaWasherT,
                                                                (p, v) => p.LevhaWasherT = (double)v),
               };
               
                
                

                // Every wrapper reports to the same handler, which uses the property name to
                // choose what to copy.
                foreach (var item in mult)
                {
                    item.PropertyChangedsingle += Proautosize_PropertyChangedsingle;
                }
                
            }
            // Only material names are listed; the box is editable, so a typed name need not be one
            // of them.
            this.editor_material.ItemsSource = MaterialNamesManager.Instance.GetMaterials()
                .Select(p => p.Name).ToArray();
            // The slot group starts collapsed and is shown if at least one shape is slotted, not
            // only when all are.
            if(anchors.Any(p=>p.Shape is FlangePlateAnchorSlottedSade))
            {
                this.group_slot.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// For every selected shape the undo state is saved first and then the new value is
        /// assigned, so a single edit can be undone on each item.
        /// </summary>
        private void Proautosize_PropertyChangedsingle(PropertyCahngedInfo info)
        {
            foreach (FlangePlateAnchorSade item in this.shapes)
            {
                // The undo state is saved even for IsAuto, WasherMatName and unknown names, which
                // assign nothing.
                item.ProAutoSize.SaveUndoState();
                switch (info.PropertyName)
                {
                    case nameof(item.ProAutoSize.IsAuto):
                        break;
                    case nameof(item.ProAutoSize.D):
                        // NewValue must already be of the property's exact type; for example a
                        // boxed int for D throws InvalidCastException on unboxing.
                        item.ProAutoSize.D = (double)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.Ltop):
                        item.ProAutoSize.Ltop = (double)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.L):
                        item.ProAutoSize.L = (double)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.AlttLevhaAralıkxBrut):
                        item.ProAutoSize.AlttLevhaAralıkxBrut = (int)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.IsUserSection):
                        item.ProAutoSize.IsUserSection = (bool)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.AlttPlakaT):
                         item.ProAutoSize.AlttPlakaT = (double)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.AlttPlakaD):
                         item.ProAutoSize.AlttPlakaD = (double)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.AutoType):
                         item.ProAutoSize.AutoType = (AutoMaticProType)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.WasherMatName):
                        break;
                    case nameof(item.ProAutoSize.BottomBoltVisible):
                         item.ProAutoSize.BottomBoltVisible = (bool)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.BottomWasherVisible):
                         item.ProAutoSize.BottomWasherVisible = (bool)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.IsWasherVisible):
                         item.ProAutoSize.IsWasherVisible = (bool)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.IsWasherPlateVisible):
                         item.ProAutoSize.IsWasherPlateVisible = (bool)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.NutSqure):
                         item.ProAutoSize.NutSqure = (double)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.NutD):
                         item.ProAutoSize.NutD = (double)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.WasherD):
                         item.ProAutoSize.WasherD = (double)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.WasherT):
                         item.ProAutoSize.WasherT = (double)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.WasherPlateD):
                         item.ProAutoSize.WasherPlateD = (double)info.NewValue;
                        break;
                    case nameof(item.ProAutoSize.LevhaWasherT):
                         item.ProAutoSize.LevhaWasherT = (double)info.NewValue;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
