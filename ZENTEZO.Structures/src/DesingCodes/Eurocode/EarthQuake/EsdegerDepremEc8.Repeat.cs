/*
 * EsdegerDepremEc8 derives from EsdegerEarthQuakeBase, and its overrides, as shown, return 0 or
 * null for every input: spectral values, scale factors, the column-to-shear-wall ratio, code info,
 * state, and Rx and Ry. CreateSeismicLoads hands back six zero outputs, and
 * CreateResponseSpectrumLoads gives null loads and states. Callers reading these results therefore
 * get no force from this type.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Loads;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using Xbim.IO;
using ZENTEZO.Structures.DesingCodes.Spectrums;
using ZENTEZO.FiniteElements.Panels;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Geometries;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake
{
    public class EsdegerDepremEc8 : EsdegerEarthQuakeBase
    {






        public override double? GetDepremAltKotuYüksekliği()
        {
            return null;
        }





        public override float GetMassEksantiriste()
        {
            return 0;
        }

        public override CodeInfoBase GetEaCodeInfo()
        {
            return null;
        }


        public override FeaState GetState()
        {
            return null;
        }



        public override double Rx => 0;
        public override double Ry => 0;

        /// <summary>
        /// C# requires each of the six out values to be assigned before returning, and all of them
        /// are set to zero whatever the height and block passed in.
        /// </summary>
        public void CreateSeismicLoads(out double vtex, out double vtey, out double vtex_notmin, out double vtey_notmin, out double tepeFx, out double tepeFy, double bodrumkatıyüksekliği, BuildingBlock block)
        {
            vtex = 0;
            vtey = 0;
            vtex_notmin = 0;
            vtey_notmin = 0;
            tepeFx = 0;
            tepeFy = 0;
        }

        double controlperiot(double periyot, double yükseklik)
        {
            return 0;
        }
        /// <summary>
        /// The out array of states has to be assigned, and it is null, like the returned load
        /// cases.
        /// </summary>
        public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
        {
            newstates = null;
            return null;

        }



        protected override void CalculateInner()
        {
        }








        public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
        {
            return 0;
        }

        public override double Calculate_SarBodrum(bool xdirection, double T)
        {
            return 0;
        }




        /// <summary>
        /// Returns 0 whatever modal and block shear values are passed.
        /// </summary>
        public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
        {



            return 0;
        }






        public override double Calculate_Sarvertical(double T)
        {




            return 0;
        }


        public override double Column_ShearWallRatio()
        {
            return 0;
        }


    }



}
