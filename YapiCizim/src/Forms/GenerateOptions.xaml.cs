/*
 * Settings panel for drawing generation. Its properties wrap checkboxes and numeric up-downs,
 * MenuAyarla copies values from Config and GenelData into those controls, and CheckBoxChanged
 * writes checkbox states back. The remaining handlers keep the lower roof value within one unit
 * above the upper one, fill in default or zero values from help and reset buttons, and store the
 * chosen label style tag. The tag list in ElmIsmYazma links the stored tag to the combo's
 * position.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;



using Xceed.Wpf.Toolkit;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures;
using System.Windows.Media.TextFormatting;

namespace YapiCizim.Forms
{
	/// <summary>
	/// Interaction logic for GenerateOptions.xaml
	/// </summary>
	public partial class GenerateOptions : UserControl
    {
        /// <summary>
        /// Tags of CmbElmIsmYaz joined by commas. MenuAyarla uses the position of the stored
        /// tag among these tags as the selected index.
        /// </summary>
        private static string ElmIsmYazma = "Eleman,I_S,K_P,P_N,I_D";

        /// <summary>
        /// Exposes the live item collection, so callers change the list box directly.
        /// </summary>
        internal ItemCollection ListSecItems => this.lstListSec.Items;

        internal bool DuzDikElIsim { get => this.chkDuzDikElIsim.IsChecked == true; set => this.chkDuzDikElIsim.IsChecked = value; }

        internal bool LevhDetay { get => this.chkLevhDetay.IsChecked == true; set => this.chkLevhDetay.IsChecked = value; }

        internal bool DuzEgimLevCiz { get => this.chkDuzEgimLevCiz.IsChecked == true; set => this.chkDuzEgimLevCiz.IsChecked = value; }

        internal bool Ekle3DGor { get => this.chk3DEkle.IsChecked == true; set => this.chk3DEkle.IsChecked = value; }

        internal bool BirlesDetay3D { get => this.chkDetay3D.IsChecked == true; set => this.chkDetay3D.IsChecked = value; }

        internal bool CatiCiz { get => this.chkCatiCiz.IsChecked == true; set => this.chkCatiCiz.IsChecked = value; }

        /// <summary>
        /// An empty up-down reads as 0 through GetValueOrDefault; the same holds for the other
        /// numeric properties.
        /// </summary>
        internal double CatiUst { get => this.valCatiUst.Value.GetValueOrDefault(); set => this.valCatiUst.Value = value; }

        internal double CatiAlt { get => this.valCatiAlt.Value.GetValueOrDefault(); set => this.valCatiAlt.Value = value; }

        internal double KesimDerinlikGeri { get => this.valKesimDerinGeri.Value.GetValueOrDefault(); set => this.valKesimDerinGeri.Value = value; }
        internal double KesimDerinlikIleri { get => this.valKesimDerinIleri.Value.GetValueOrDefault(); set => this.valKesimDerinIleri.Value = value; }
        internal double KesimIzdTol { get => this.valKesimIzdTol.Value.GetValueOrDefault(); set => this.valKesimIzdTol.Value = value; }

        public GenerateOptions() => this.InitializeComponent();

        /// <summary>
        /// Ayarları Değiştirdiğimiz Yer
        /// </summary>
        /// <param name="komut"></param>
        /// <param name="glcontrol"></param>
        /// <param name="trvCizimListesi"></param>
        internal void MenuAyarla(int komut, WpfOglControl glcontrol, TreeView trvCizimListesi)
        {
            // The stored tag's position in the tag list becomes the index, for example "K_P" gives
            // 2; an unknown tag gives -1 and clears the selection. The combo items must follow the
            // same order as the list.
            this.CmbElmIsmYaz.SelectedIndex = Array.IndexOf(GenerateOptions.ElmIsmYazma.Split(','), Config.ElamanCizimGorunum);
            this.chkElemIsim.IsChecked = Config.ElemanIsimYaz;
            this.chkElemKesit.IsChecked = Config.ElemanKesitYaz;
            this.chkElemPartName.IsChecked = Config.ElemanPartNameYaz;
            this.chkElemID.IsChecked = Config.ElemanIDYaz;
            // These boxes are loaded when komut is 0 or a tree item is selected; otherwise they
            // keep their earlier state. The 3D box is visible only when sloped plate drawing is
            // on.
            if (komut == 0 || trvCizimListesi.SelectedItem != null)
            {
                this.DuzEgimLevCiz = Config.DuzEgimLevCiz;
                this.chk3DEkle.Visibility = (Config.DuzEgimLevCiz == true) ? Visibility.Visible : Visibility.Hidden;
                this.Ekle3DGor = GenelData.EkleAxyukSag;
                this.BirlesDetay3D = Config.BirlesDetay3D;
            }
            
            // With komut 0 and no GL control, the two display flags are still loaded but the
            // wireframe box is left alone.
            if (komut == 0 || glcontrol != null)
            {
                this.LevhDetay = Config.LevhAltCizgileri;
                this.DuzDikElIsim = Config.DuzDikElIsim;
                if (glcontrol != null)
                    this.chkWireFrame.IsChecked = CizimOps.KullaniciOpsiyon.Ayar_WireFrame;
            }
        }



        #region SolidShow - WireFrame - Detay Cizgileri - Solid Orination
        private void CheckBoxChanged(object sender, RoutedEventArgs e)
        {
            // All four checkbox states are written back on every change, whichever box raised it,
            // and IsShellLinkableYatay follows DuzEgimLevCiz.
            Config.DuzDikElIsim = this.chkDuzDikElIsim.IsChecked == true;
            Config.LevhAltCizgileri = this.chkLevhDetay.IsChecked == true;
            Config.DuzEgimLevCiz = this.chkDuzEgimLevCiz.IsChecked == true;
            Config.BirlesDetay3D = this.chkDetay3D.IsChecked == true;
            GenelData.IsShellLinkableYatay = Config.DuzEgimLevCiz;
            GenelData.EkleAxyukSag = this.chk3DEkle.IsChecked == true;

        }

        #endregion

        #region CatiCiz
        private void chkCatiCiz_Checked(object sender, RoutedEventArgs e)
        {
            // Both roof elevation inputs are shown only while roof drawing is checked; Hidden
            // keeps their layout space.
            this.CatiUstKot.Visibility = (this.chkCatiCiz.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;
            this.CatiAltKot.Visibility = (this.chkCatiCiz.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;
        }
        #endregion

        private void valCatiUst_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Caps the lower roof value at the upper value plus 1, rounded to 2 decimals: with an
            // upper value of 6.0 the cap is 7.0, so 7.5 becomes 7.0. A null lower value compares
            // false and stays as it is.
            double num = Math.Round(this.valCatiUst.Value.GetValueOrDefault() + 1.0, 2);
            if (this.valCatiAlt.Value > num)
                this.valCatiAlt.Value = num;
        }

        private void YardimSfr_Click(object sender, RoutedEventArgs e)
        {
            // The help button restores all three cut defaults (1.0, 1.0, 0.5), while each reset
            // button zeroes only its own value.
            if (sender.Equals((object)this.helpKesimDerinlikGeri))
            {
                this.valKesimDerinGeri.Value = 1.0;
                this.valKesimDerinIleri.Value = 1.0;
                this.valKesimIzdTol.Value = 0.5;
            }
            else if (sender.Equals((object)this.SfrKesimDerinlikGeri))
                this.valKesimDerinGeri.Value = 0.0;
            else if (sender.Equals((object)this.SfrKesimDerinlikIleri))
                this.valKesimDerinIleri.Value = 0.0;
            else if (sender.Equals((object)this.SfrKesimIzdTol))
                this.valKesimIzdTol.Value = 0.0;
            else if (sender.Equals((object)this.helpUstKot))
            {
                // The upper value is set first, so its change handler applies the 7.0 cap before
                // the lower value is set exactly to that cap.
                this.valCatiUst.Value = 6.0;
                this.valCatiAlt.Value = 7.0;
                this.chkCatiCiz.IsChecked = true;
            }
            else if (sender.Equals((object)this.helpAltKot))
            {
                this.valCatiUst.Value = 6.0;
                this.valCatiAlt.Value = 7.0;
                this.chkCatiCiz.IsChecked = true;
            }
        }

        private void CmbElmIsmYaz_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a ComboBoxItem with a Tag is stored; its text is the value MenuAyarla maps back
            // to an index.
            if ((sender as ComboBox)?.SelectedItem is ComboBoxItem item && item.Tag != null)
                Config.ElamanCizimGorunum = item.Tag.ToString();
        }


    }
}
