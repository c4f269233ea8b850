/*
 * Edits one or more long foundation stiffeners together. SetData stores the array and gives the
 * material editor the collected PlateMaterial values. It binds the thickness editor's Thickness
 * dependency property to the collected Thickness values, and hands the two chamfer editors the
 * array with the property names C1 and C2. Each property reads one field from every stiffener with
 * GetElementObjects, and setters write entry i of the incoming value into stiffener i. Until
 * SetData gets a non-null array, getters return null and setters do nothing.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

using ZENTEZO.Structures.Usermakros;

using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// FoundationStiffenerLong.xaml için etkileşim mantığı
    /// </summary>
    public partial class FoundationStiffenerLong : UserControl
    {
        #region Defination

        #region Private

        private  PartFoundationStiffnerUzun[] found_gusset;
        #endregion Private
        #endregion Defination

        #region Ctor

        public FoundationStiffenerLong() {
            InitializeComponent();
        }

        #endregion Ctor

        #region Method



        #endregion Method

        #region Functions

        public void SetData(PartFoundationStiffnerUzun[] found_gusset)
        {

            // Stored before the null check, so passing null clears the previous stiffeners even
            // though the sub-editors keep their last data.
            this.found_gusset = found_gusset;
            if (found_gusset == null)
            {
                return;
            }

            editor_material.setdata(found_gusset.GetElementObjects(x => x.PlateMaterial));
            // ToBinding turns the collected values into a binding for the dependency property,
            // whereas the material editor receives its values once through setdata.
            editor_thisckness.SetBinding(ThicknessEditor.ThicknessProperty, found_gusset.GetElementObjects(x => x.Thickness).ToBinding());

            // The names are plain strings, not nameof as in the haunch editor, so the compiler
            // does not catch a rename of C1 or C2 on the stiffener type.
            editor_C1.SetData(found_gusset, "C1");
            editor_C2.SetData(found_gusset, "C2");
        }

        #endregion Functions

        #region Property


        /// <summary>
        /// Gap maps to the Bk1 field.
        /// </summary>
        public MultiValueProperty Gap
        {
            get
            {
                if (found_gusset == null)
                    return null;
                return found_gusset.GetElementObjects(x => x.Bk1);
            }
            set
            {
                if (found_gusset == null)
                    return;
                for (int i = 0; i < found_gusset.Length; i++)
                {
                    found_gusset[i].Bk1 = value.GetValueByIndex(i);
                }
            }
        }
        /// <summary>
        /// The stiffener sets its own width; the editor shows it.
        /// </summary>
        public MultiValueProperty SectionWidth
        {
            get
            {
                // With no setter, this editor can show B but cannot change it.
                if (found_gusset == null)
                    return null;
                return found_gusset.GetElementObjects(x => x.B);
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
                    // With two stiffeners, entries 0 and 1 of the value go to stiffeners 0 and 1
                    // in array order.
                    found_gusset[i].H =value.GetValueByIndex(i);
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
