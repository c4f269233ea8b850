using CoreApi.Extensions;
using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using CoreApi;
using CoreApi.Design;

namespace ZENTEZO.Structures.Errors.Solveaction
{
    public class DeleteSolveAction : SolveActionBase
    {
        /// <summary>
        /// Typed as object[] so a single action can hold elements of mixed kinds.
        /// </summary>
        public object[] DeleteObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Takes the objects out of the structure; a null entry stands for the empty places of
        /// the structure's element list.
        /// </summary>
        public override void Solve()
        {
            foreach (var item in DeleteObjects ?? new object[0])
            {
                if (item == null)
                    Yapı.Elements.RemoveAll(e => e == null);
                else if (item is StructureBaseElement element)
                    Yapı.RemoveElements(element);
                else if (item is Grids.Grid grid)
                    Yapı.AksSystem.RemoveAks(grid);
                else if (item is Grids.Story story)
                    Yapı.AksSystem.RemoveStory(story);
            }
        }
    }
}
