using ZENTEZO.Structures;

namespace ZENTEZO.Structures.Errors.Solveaction
{
    /// <summary>
    /// Base for actions that act on a Structure; derived types override Solve.
    /// </summary>
    public class SolveActionBase
    {
        public SolveActionBase(Structure yapı)
        {
        }


        public virtual void Solve()
        {
        }

        public Structure Yapı
        {
            get
            {
                return null;
            }

            set { }
        }
    }
}
