/*
 * Shows the Bk, size, material and thickness values of one or more long foundation stiffeners
 * together. SetData builds one MultiValueProperty per field, with one entry per part in array
 * order. It then makes the control its own binding source and hands the same parts array to the
 * two child editors, editor_C1 and editor_C2.
 */
using DevExpress.Xpf.Core;

using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Usermakros;

using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for FoundationStiffenerLong.xaml
    /// </summary>
    public partial class FoundationStiffenerLong : UserControl
    {
        #region MultiValue Propertys
        PartFoundationStiffnerUzun[] found_gusset;
        MultiValueProperty bk;

        public MultiValueProperty Bk
        {
            get { return bk; }
            set { bk = value; }
        }

        MultiValueProperty b;

        public MultiValueProperty B
        {
            get { return b; }
            set { b = value; }
        }

        MultiValueProperty h;

        public MultiValueProperty H
        {
            get { return h; }
            set { h = value; }
        }

        MultiValueProperty material;

        public MultiValueProperty Material
        {
            get { return material; }
            set { material = value; }
        }

        MultiValueProperty thickness;

        public MultiValueProperty Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }

        #endregion
        public FoundationStiffenerLong()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Each call replaces all five lists. The array must not be null, because the loop walks it
        /// directly. An empty array leaves every list empty and raises no error. Example: two
        /// stiffeners with Bk 50 and 60 give Bk.Values = [50, 60].
        /// </summary>
        public void SetData(PartFoundationStiffnerUzun[] found_gusset)
        {
            Bk = new MultiValueProperty();
            B = new MultiValueProperty();
            H = new MultiValueProperty();
            Material = new MultiValueProperty();
            Thickness = new MultiValueProperty();

            foreach (var item in found_gusset)
            {
                Bk.Values.Add(item.Bk);
                B.Values.Add(item.Size.B);
                H.Values.Add(item.Size.H);
                Material.Values.Add(item.Material);
                Thickness.Values.Add(item.Size.Thickness);
            }


            this.found_gusset = found_gusset;



            // DataContext is set to the control after the lists are filled, so bindings read the
            // new lists. Both child editors then receive the same array instance that is stored in
            // found_gusset.
            this.DataContext = this;
            editor_C1.GussetBase = found_gusset;
            editor_C2.GussetBase = found_gusset;


        }
    }
}
