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

        private string key;

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        private ImageSource imageSoure;

        public ImageSource ImageSoure
        {
            get { return imageSoure; }
            set { imageSoure = value; }
        }
    }
}
