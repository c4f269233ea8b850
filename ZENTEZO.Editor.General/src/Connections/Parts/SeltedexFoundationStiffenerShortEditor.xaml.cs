/*
 * Edits one or more short foundation stiffeners together. SetData stores the array and gives the
 * material editor the collected PlateMaterial values. It binds the thickness editor to the
 * collected Thickness values, and hands the two chamfer editors the array with the property names
 * ChamferIn and ChamferOut. Unlike the long stiffener editor, this one can write the width as well
 * as read it. Getters collect one field from every stiffener, and setters write entry i of the
 * incoming value into stiffener i. Until SetData gets a non-null array, getters return null and
 * setters do nothing.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Usermakros;

using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// FoundationStiffenerShort.xaml için etkileşim mantığı
    /// </summary>
    public partial class FoundationStiffenerShort : UserControl
    {
        #region Defination

        #region Private

        /// <summary>
        /// Shared by SetData and every property, each of which checks it for null first.
        /// </summary>
        private PartFoundationStiffnerEk[] found_gusset;
        #endregion Private
        #endregion Defination

        #region Ctor

        public FoundationStiffenerShort()
        {
            InitializeComponent();
        }

        #endregion Ctor

        #region Method

        private void ClickRemoveButton(object sender, RoutedEventArgs e)
        {
        }



        #endregion Method

        #region Functions

        public void SetData(PartFoundationStiffnerEk[] found_gusset)
        {

            // Assigned before the null check, so null clears the previous stiffeners while the
            // sub-editors keep their last data.
            this.found_gusset = found_gusset;
            if (found_gusset == null)
            {
                return;
            }

            editor_material.setdata(found_gusset.GetElementObjects(x => x.PlateMaterial));
            // The thickness editor gets a binding, while the material editor gets a one-time
            // setdata call.
            editor_thisckness.SetBinding(ThicknessEditor.ThicknessProperty, found_gusset.GetElementObjects(x => x.Thickness).ToBinding());

            // ChamferIn and ChamferOut are passed as strings, so they must match the stiffener
            // type's property names exactly.
            editor_C1.SetData(found_gusset, "ChamferIn");
            editor_C2.SetData(found_gusset, "ChamferOut");
        }

        #endregion Functions

        #region Property


        public MultiValueProperty SectionWidth
        {
            get
            {
                if (found_gusset == null)
                    return null;
                return found_gusset.GetElementObjects(x => x.B);
            }
            set
            {
                if (found_gusset == null)
                    return;
                // Entry i of the value goes to stiffener i, so with three stiffeners entries 0 to
                // 2 are used.
                for (int i = 0; i < found_gusset.Length; i++)
                {
                    found_gusset[i].B = value.GetValueByIndex(i);
                }
            }
        }


        public MultiValueProperty SectionHeight
        {
            get
            {
                if (found_gusset == null)
                    return null;
                return found_gusset.GetElementObjects(x => x.H);
            }
            set
            {
                if (found_gusset == null)
                    return;
                for (int i = 0; i < found_gusset.Length; i++)
                {
                    found_gusset[i].H = value.GetValueByIndex(i);
                }
            }
        }

        /// <summary>
        /// The plate material of every stiffener.
        /// </summary>
        public MultiValueProperty Material
        {
            get
            {
                if (found_gusset == null)
                    return null;
                return found_gusset.GetElementObjects(x => x.PlateMaterial);
            }
            set
            {
                if (found_gusset == null)
                    return;
                for (int i = 0; i < found_gusset.Length; i++)
                {
                    found_gusset[i].PlateMaterial = value.GetValueByIndex(i);
                }
            }
        }

        public MultiValueProperty Thickness
        {
            get
            {
                if (found_gusset == null)
                    return null;
                return found_gusset.GetElementObjects(x => x.Thickness);
            }
            set
            {
                if (found_gusset == null)
                    return;
                for (int i = 0; i < found_gusset.Length; i++)
                {
                    found_gusset[i].Thickness = value.GetValueByIndex(i);
                }
            }
        }
        #endregion Property
    }
}
