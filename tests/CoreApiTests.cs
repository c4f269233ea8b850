/*
 * Tests that two licence forms react to an absent lock, that a private static number check accepts
 * only 1 to EnBuyukOgrenciNo, and that a rebar's position is re-expressed in new axes. The info
 * form should list a server line and a DeviceNotFound warning. The editor should show the refusal
 * in its title and add no record.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KilitKontrol;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.ConcreteRebar.RebarInfos;

namespace Tests
{
    /// <summary>
    /// CoreApi CoreApi: the licence forms on the lock (the dongle is not there, so it refuses) and the
    /// rebar data of a section cut.
    /// </summary>
    public class CoreApiTests
    {
        [Fact]
        public void KilitBilgisiListsTheLocksRefusal()
        {
            using (var form = new FKilitBilgisi())
            {
                form.Show();
                // Processes pending window messages so work queued by Show has run before the list
                // is read.
                Application.DoEvents();
                var uyarilar = ((ListBox)form.Controls["listUyar"]).Items.Cast<string>().ToList();
                Assert.Contains("Kilit sunucusu: 127.0.0.1:" + KilitSteel.SunucuPortu, uyarilar);
                Assert.Contains(CoreApi.Properties.Resources.lantavia_Celik_kilituyarı + " (DeviceNotFound)", uyarilar);
                Assert.DoesNotContain("Kilit bulundu.", uyarilar);
                form.Close();
            }
        }

        [Fact]
        public void OgrenEditorAddsNoRecordWhenTheLockRefuses()
        {
            using (var form = new FOgrenEditor())
            {
                form.Show();
                Application.DoEvents();
                var liste = (ListView)form.Controls["lstMesnet"];
                Assert.EndsWith("(DeviceNotFound)", form.Text);
                ((Button)form.Controls["butYeniSteel"]).PerformClick();
                // With the lock refusing, the button's click must leave the list empty.
                Assert.Empty(liste.Items);
                form.Close();
            }
        }

        /// <summary>
        /// The cases sit on each side of both bounds: 0 and 1, then the maximum and one past it.
        /// </summary>
        [Theory]
        [InlineData(0u, false)]
        [InlineData(1u, true)]
        [InlineData(KilitSteel.EnBuyukOgrenciNo, true)]
        [InlineData(KilitSteel.EnBuyukOgrenciNo + 1, false)]
        public void OgrenciLisansNumarasiBirIleEnBuyukArasinda(uint no, bool gecerli)
        {
            var nokontrol = typeof(FOgrenEditor).GetMethod("NoKontrol", BindingFlags.NonPublic | BindingFlags.Static);
            var hata = Record.Exception(() => nokontrol.Invoke(null, new object[] { no }));
            if (gecerli)
            {
                Assert.Null(hata);
            }
            else
            {
                Assert.IsType<ArgumentOutOfRangeException>(Assert.IsType<TargetInvocationException>(hata).InnerException);
            }
        }

        [Fact]
        public void RebarPositionIsGivenInTheCutAxes()
        {
            var bar = new RebarLocationInfoInfo(20, new Vector2d(3, 4), 200000, 420);
            bar.TransformPos(new Vector2d(0, 1), new Vector2d(-1, 0));
            // The position is projected onto the axes: (3,4)·(0,1) = 4 and (3,4)·(-1,0) = -3.
            Assert.Equal(new Vector2d(4, -3), bar.Location);
            // A diameter of 20 gives π × 10² = 100π.
            Assert.Equal(Math.PI * 100, bar.Area, 9);
            // 420 / 200000 = 0.0021.
            Assert.Equal(0.0021, bar.MaxEpsilon, 12);
        }
    }
}
