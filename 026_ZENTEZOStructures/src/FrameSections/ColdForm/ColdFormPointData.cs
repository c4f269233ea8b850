
namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public partial class ColdFormPointData 
    {
        private float tk;
        private float tl;
        private float tm;

        public ColdFormPointData(float x, float y, float r)
        {

        }

        public float X
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public float Y
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public float R
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public ColdFormPointData CreateCopy()
        {
          

            return null;
        }
    }
}
