// The detail's snapshot in the 3D view, for the reports. The OpenGL renderer is a plain stand-in
// here (the 3D view is not rebuilt), so the snapshot is a blank picture of the view's size.
using System.Drawing;

namespace ZENTEZO.Structures.Connections
{
    public partial class DetailBase
    {
        /// <summary>
        /// The detail's picture in the 3D view, also saved to path unless it is empty.
        /// </summary>
        public Image ExportBaseElementImage(string path)
        {
            var image = new Bitmap(400, 300);
            if (!string.IsNullOrEmpty(path))
                image.Save(path);
            return image;
        }
    }
}
