/*
 * Edits one or more rectangular frame end plates together. SetData stores the array, points the
 * DataContext at this control so the XAML bindings read its MultiValueProperty properties, and
 * gives the material, auto-size and offset-mode sub-editors their data. Getters collect one field
 * from every plate with GetElementObjects, and setters write entry i of the incoming value into
 * plate i. The checkbox handler sets IsPartSizableFromBolt on all plates, then asks EditorServises
 * for a redraw. Until SetData gets a non-null array, getters return null and the setters and the
 * handler do nothing.
 */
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
        /// Shared by SetData, the click handler and every property, and each of them checks it for
        /// null first.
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
        /// Copies the clicked checkbox's state onto every loaded plate, so a mixed selection
        /// becomes uniform.
        /// </summary>
        private void ClickCheckBox(object sender, RoutedEventArgs e)
        {
            if (plate != null)
            {
                var checkbox = sender as CheckBox;
                foreach (var pl in plate)
                {
                    pl.IsPartSizableFromBolt = (bool)checkbox.IsChecked;
                }

                // Called once after the loop with the whole array, so one request covers every
                // changed plate.
                EditorServises.RequestRedraw(this, plate);
            }
        }
        #endregion Methods

        #region Functions

        public void SetData(PartPlateFrameEndRectangle[] plate)
        {
            // Assigned before the null check, so null drops the previous plates while the
            // DataContext and sub-editors keep what the last call set.
            this.plate = plate;
            if (plate == null)
            {
                return;
            }
            // The size boxes read the plates' properties below.
            DataContext = null;
            DataContext = this;

            // The material editor gets the plates' material objects, as the Material property below.
            editör_material.setdata(plate.GetElementObjects(x => x.PlateMaterial));
            autosizeeditor.SetData(plate);

            // An empty array also falls to the else branch, so the offset-mode editors get data
            // only when there is exactly one plate. Any other count leaves them without data and
            // disables the constraint controls.
            if (plate.Length == 1)
            {

                // The plate keeps one end offset mode for its web and flange sides.
                ofsettype1.SetData(plate, "OfsetMode");
                ofsettype2.SetData(plate, "OfsetMode");
                return;
            }
            else
            {
                // Only this branch touches IsEnabled; the single-plate branch leaves these
                // controls in whatever state they were.
                checkbox_updateconstraint.IsEnabled = false;

                top_fixed.IsEnabled = false;
                bottom_fixed.IsEnabled = false;
                left_fixed.IsEnabled = false;
                right_fixed.IsEnabled = false;
            }
        }

        public void SetSource(PartPlateFrameEndRectangle[] plate)
        {
            SetData(plate);
        }

        /// <summary>
        /// A single plate becomes a one-element array and takes the single-plate branch. A null
        /// plate gives an array holding null, which passes SetData's null check.
        /// </summary>
        public void SetSource(PartPlateFrameEndRectangle plate)
        {
            SetData(new[] { plate });
        }

        #endregion Functions

        #region Property

        /// <summary>
        /// The getter returns B of each plate in array order, and the setter gives plate i entry i
        /// of the value, so with three plates entries 0, 1 and 2 are read. The height, border,
        /// material and thickness properties below work the same way on their own fields.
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
                return plate.GetElementObjects(x => x.Bleft);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].Bleft = value.GetValueByIndex(i);
                }
            }
        }
        public MultiValueProperty RightBorder
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.BRight);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].BRight = value.GetValueByIndex(i);
                }
            }
        }
        public MultiValueProperty TopHeight
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.HTop);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].HTop = value.GetValueByIndex(i);
                }
            }
        }
        public MultiValueProperty BottomHeight
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.HBottom);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].HBottom = value.GetValueByIndex(i);
                }
            }
        }
        /// <summary>
        /// The plates' material, the one the material editor shows.
        /// </summary>
        public MultiValueProperty Material
        {
            get
            {
                if (plate == null)
                    return null;
                // This is the same collection SetData gives the material editor, so both read
                // PlateMaterial.
                return plate.GetElementObjects(x => x.PlateMaterial);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].PlateMaterial = value.GetValueByIndex(i);
                }
            }
        }

        public MultiValueProperty Thickness
        {
            get
            {
                if (plate == null)
                    return null;
                return plate.GetElementObjects(x => x.Thickness);
            }
            set
            {
                if (plate == null)
                    return;
                for (int i = 0; i < plate.Length; i++)
                {
                    plate[i].Thickness = value.GetValueByIndex(i);
                }
            }
        }
        #endregion Property
    }
}
