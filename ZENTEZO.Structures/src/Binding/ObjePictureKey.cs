using System.Windows.Media;

namespace ZENTEZO.Structures.Binding
{
    /// <summary>
    /// Pairs a text key with an image for binding.
    /// </summary>
    public class ObjePictureKey
    {
        public ObjePictureKey(string Key, ImageSource ImageSoure)
        {
            this.Key = Key;
            this.ImageSoure = ImageSoure;
        }

        /// <summary>
        /// The truss template the picture shows (TrussManager's preview lists).
        /// </summary>
        public StructureGroups.Truses.Truss truss;

        private string key;

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// The picture, held as object so the class also loads where WPF is absent.
        /// </summary>
        private object imageSoure;

        public ImageSource ImageSoure
        {
            get { return (ImageSource)imageSoure; }

            set { imageSoure = value; }
        }

        public ImageSource GetPicture() => ImageSoure;
    }
}
