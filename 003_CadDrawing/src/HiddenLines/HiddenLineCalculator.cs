using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using System.Collections.Generic;
using CadDrawing.EdgeResults;
using CadDrawing.Regions;
using System.Runtime.CompilerServices;

namespace CadDrawing.HiddenLines
{
    /// <summary>
    /// Works out visible and hidden edges of the given solids for one ViewInfo, using region trees
    /// for edges and faces.
    /// </summary>
    public class HiddenLineCalculator
    {
        /// <summary>
        /// Static and public, so changing it affects every calculator at once.
        /// </summary>
        public static double clipperçarpan = 100000d;
        HiddenSolid[] solids;
        public HiddenSolid[] Solids
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        public ViewInfo viewinfo;
        int startyüzdeglobal = 0, endyüzdeglobal = 0;
        bool ismultthread = true;

        /// <summary>
        /// The extremes start reversed so the first value seen replaces both. Until then, minz is
        /// greater than maxz.
        /// </summary>
        public float minz = float.MaxValue, maxz = float.MinValue;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HiddenLineCalculator(HiddenSolid[] solids, ViewInfo viewinfo)
        {
        }
        /// <summary>
        /// A call with only two arguments binds to the two-parameter constructor, not this one,
        /// because C# prefers the overload with no omitted optional parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HiddenLineCalculator(HiddenSolid[] solids, ViewInfo viewinfo, bool issselfhiddentest=false)
        {
          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
      public  EdgeResultsGroup[] Calculate(bool ismultithread,int startyüzde=0, int endyüzde = 100)
        {
            return null;
        }
        List<EdgeH> edges = null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CalculateBounds()
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CalculateProjections()
        {
        
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessRange(int e, int g)
        {
         
        }
     
       

        List<FaceInfo> faceinfos;
       
        int başboundbul = 0, sonboundbul = 0, başsplitedge = 0, sonsplitedge = 0, başclas = 0, sonclas = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void setitio(ControlRegionBase represivegi, EdgeH edge, EdgeH edge_2)
        {
            
        }
        CadDrawing.Regions.ControlRegionManager<EdgeH> edgeregions;
        CadDrawing.Regions.ControlRegionManager<FaceInfo> faceregions;
    }
}
