using System;
using System.Linq;
using System.IO.Compression;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Cryptography;
using ZENTEZO.Structures.Connections;
using Genel;
using nDrawing;
using static nDrawing.CadEditor;
using System.ComponentModel;
using Point = System.Drawing.Point;

using System.Runtime.CompilerServices;

namespace YapiCizim
{
    public partial class CizimOzellikForm
    {
        /// <summary>
        /// Fills drawCizKal with one sample of every standard line type so the user can compare
        /// them side by side.
        /// </summary>
        private void CizgiTipGoster(DrawingCtl drawCizKal)
        {
            var lay = new Layer();

            AllEntityCollections d = new AllEntityCollections();
            // A fresh collection and layer are used, so the preview never adds to any real
            // drawing.
            EntityTable ett = d.ett;

            // The entity index is recorded before adding, so only the entities created here are
            // handed to the control.
            int Basi = ett.i;

            float x = 0;
            // Each sample is an open L shape: a 5-unit stroke to the right, then a 3-unit drop at
            // its right end.
            const float y = 0, w = 5, h = 3;

            foreach (Linetype lt in Linetype.StandartLineTypes)
            {
                // The line type is passed on each line, so the sample shows that type whatever the
                // layer holds.
                d.AddLine(x, y, x + w, y, lay, lt, 0);
                d.AddLine(x + w, y, x + w, y - h, lay, lt, 0);

                // The step is twice the sample width, leaving a 5-unit gap. Sample n starts at x =
                // 10n (0, 10, 20, ...).
                x += 2 * w;
            }

            // Only the range from Basi to the current index, which is the lines added above.
            drawCizKal.Entities = ett[Basi, ett.i].ToArray();

            // The view is fitted to the samples first, and then the lower zoom limit is set.
            drawCizKal.ZoomFit();
            drawCizKal.MinZoom = 0.01;
        }

    }
}
