// The footing's snapshot in the 3D view, for the reports. The OpenGL renderer is a plain stand-in
// here (the 3D view is not rebuilt), so the snapshot is a blank picture of the asked width.
using System.Drawing;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    public partial class FoundationSingle
    {
        /// <summary>
        /// The footing's picture in the 3D view, width pixels wide (3:4), also saved to path unless
        /// it is empty.
        /// </summary>
        public Image getImage(string path, int width)
        {
            var image = new Bitmap(width, width * 3 / 4);
            if (!string.IsNullOrEmpty(path))
                image.Save(path);
            return image;
        }
    }
}
