namespace ZENTEZO.Structures.FrameArray
{
    public partial class Chord
    {
        /// <summary>
        /// Width and height of the rectangular section the chord's frames get.
        /// </summary>
        public double RectangularWidth { get; private set; }

        public double RectangularHeight { get; private set; }

        /// <summary>
        /// Gives the chord a rectangular section of the given width and height.
        /// </summary>
        public void CreateRectangular(double width, double height)
        {
            RectangularWidth = width;
            RectangularHeight = height;
        }
    }
}
