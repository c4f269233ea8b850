using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// EndPlateRectangleEditor.xaml için etkileşim mantığı
    /// </summary>
    public partial class EndPlateRectangleEditor : UserControl
    {
        #region Definations

        #region Private
        /// <summary>
        /// The plates being edited. Null means nothing is bound: every property below then reads
        /// null and ignores writes. Index i here pairs with index i of a MultiValueProperty value.
        /// </summary>
        private PartPlateFrameEndRectangle[] plate;
        #endregion

        #endregion Definations

        #region Ctor

        public EndPlateRectangleEditor()
        {
            InitializeComponent();
        }

        #endregion Ctor

        #region Overrides



        #endregion Overrides

        #region Methods


        private void PropertyCahnged(PropertyCahngedInfo obj)
        {
          
        }

        /// <summary>
        /// Applies the checkbox state to every selected plate at once. Does nothing while no plates
        /// are bound.
        /// </summary>
        private void ClickCheckBox(object sender, RoutedEventArgs e)
        {
            if (plate != null)
            {
                var checkbox = sender as CheckBox;
                foreach (var pl in plate)
                {
                    pl.EndPlatePart.PartSizeMode.IsAutoSize = (bool)checkbox.IsChecked;
                }

                // Runs after the loop, so the connection is recalculated and redrawn once, with
                // every plate already updated.
                EditorServises.RequestRedraw(this, plate);
            }
        }
        #endregion Methods

        #region Functions

        /// <summary>
        /// Binds the editor to one plate or to a multi-selection. The field is stored before the
        /// null check, so passing null also unbinds the properties below. It leaves the sub-editors
        /// showing their previous data.
        /// </summary>
        public void SetData(PartPlateFrameEndRectangle[] plate)
        {
            this.plate = plate;
            if (plate == null)
            {
                return;
            }

            // The material editor gets the Material objects, while the Material property below
            // works on MaterialName.
            editör_material.SetData(plate.GetElementObjects(x => x.EndPlatePart.Material));
            autosizeeditor.SetData(plate.Select(itt => itt.EndPlatePart).ToArray());

            plate[0].EndPlatePart.PartSizeMode.PropertyChanged += PropertyCahnged;
            // The offset-type editors are filled only for a single plate. For several plates, the
            // update-constraint and fixed-edge checkboxes are disabled instead.
            if (plate.Length == 1)
            {

                ofsettype1.SetData(plate[0].EndPlatePart.PartOfsetTypeRouet);
                ofsettype2.SetData(plate[0].EndPlatePart.PartOfsetTypeFlanec);
                return;
            }
            else
            {
                checkbox_updateconstraint.IsEnabled = false;

                top_fixed.IsEnabled = false;
                bottom_fixed.IsEnabled = false;
                left_fixed.IsEnabled = false;
                right_fixed.IsEnabled = false;
            }
        }

        #endregion Functions

        #region Property

        /// <summary>
        /// Each property reads the value from every bound plate as one MultiValueProperty. It
        /// writes back element by element, so value index i goes to plate i.
        /// </summary>
        public MultiValueProperty SectionWidth
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.B);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].B =value.GetValueByIndex(i);
                }
            }
        }
        public MultiValueProperty SectionHeight
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.H);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].H = value.GetValueByIndex(i);
                }
            }
        }
        public MultiValueProperty LeftBorder
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.Bl);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].Bl = value.GetValueByIndex(i);
                }
            }
        }
        public MultiValueProperty RightBorder
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.Br);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].Br = value.GetValueByIndex(i);
                }
            }
        }
        public MultiValueProperty TopHeight
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.Ht);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].Ht = value.GetValueByIndex(i);
                }
            }
        }
        public MultiValueProperty BottomHeight
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.Hb);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].Hb = value.GetValueByIndex(i);
                }
            }
        }
        /// <summary>
        /// Writes the material by name. Use this one rather than the Material object shown in the
        /// material editor.
        /// </summary>
        public MultiValueProperty Material
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.EndPlatePart.MaterialName);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].EndPlatePart.MaterialName = value.GetValueByIndex(i);
                }
            }
        }

        public MultiValueProperty Thickness
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.EndPlatePart.Thickness);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].EndPlatePart.Thickness = value.GetValueByIndex(i);
                }
            }
        }
        #endregion Property
    }
}
