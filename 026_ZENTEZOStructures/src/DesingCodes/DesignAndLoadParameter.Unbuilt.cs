using System.Collections.Generic;
using CoreApi.AutoSaving;
using FeMesher;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Numerics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Loads.SnowLoads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.FormWorks;

// Members of DesignAndLoadParameter that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from DesignAndLoadParameter.cs.
namespace ZENTEZO.Structures.DesingCodes
{
    public partial class DesignAndLoadParameter
    {
        private AutoSnowLoadType snowloadtype;

        public AutoSnowLoadType SnowLoadType
        {
            get => snowloadtype;
            set => snowloadtype = value;
        }

        private AutoWindLoadType windloadtype;

        public AutoWindLoadType WindLoadType
        {
            get => windloadtype;
            set => windloadtype = value;
        }

        /// <summary>
        /// Public fields left unset here, so they stay null until a caller assigns a list.
        /// </summary>
        public List<KalıpDikme> DikmeDayanımlar;

        public List<KalıpDikme> DikmeDayanımlar_Kiriş;

        private KalıpKesitMalzeme kolonikincilkesit_malzemetip;

        public KalıpKesitMalzeme KolonİkincilKesit_MalzemeTip
        {
            get => kolonikincilkesit_malzemetip;set => kolonikincilkesit_malzemetip = value;
        }

    }
}
