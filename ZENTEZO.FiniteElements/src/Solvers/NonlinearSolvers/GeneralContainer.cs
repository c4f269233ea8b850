using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Numerics.LinearAlgebra;
using Matrix = ZENTEZO.Numerics.LinearAlgebra.Matrix;
using System.Runtime.CompilerServices;

 

namespace ZENTEZO.FiniteElements.Solvers.NonlinearSolvers
{
    /// <summary>
    /// A nonlinear element container: the element's linear stiffness (global axes), to which a
    /// frame adds the geometric stiffness of its present axial force; a frame that works only in
    /// tension, or is limited in compression in the case, drops out while it is compressed.
    /// </summary>
    public partial class GeneralContainer : NonlinearElementContainer
    {
        public GeneralContainer(FiniteElement element) : base(element)
        {
        }

        double[] stiffness;
        double[] current;

        static double[] Flatten(Matrix matrix)
        {
            var data = new double[matrix.Rows * matrix.Columns];
            for (int i = 0; i < matrix.Rows; i++)
                for (int j = 0; j < matrix.Columns; j++) data[i * matrix.Columns + j] = matrix[i, j];
            return data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override unsafe void UpdateGlobalMatrix(LoadCase load, double* globaldata)
        { 
            if (current != null) InsertGlobalMatrix(globaldata, current, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateElementMatrix(LoadCase load)
        { 
            UpdateElementMatrix(load, true, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateInitialData(LoadCase loadcase)
        { 
            stiffness = current = Flatten(Element.GetStiffnesMatrix(null, 1));
        }
    }
}
