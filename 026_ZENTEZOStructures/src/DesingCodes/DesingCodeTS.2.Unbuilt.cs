using CoreApi.AutoSaving;
using CoreApi.History;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureGroups;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime;
using SectionDesigner;
using ZENTEZO.Structures.StructureGroups.FormWorks;

// Members of DesingCodeTS that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from DesingCodeTS.2.cs.
namespace ZENTEZO.Structures.DesingCodes
{
    public partial class DesingCodeTS
    {
        /// <summary>
        /// Shore capacity tables, one for slabs and one for beams. They are public fields that the
        /// constructor never fills, so they stay null until set.
        /// </summary>
        public List<KalıpDikme> DikmeDayanımlar;

        public List<KalıpDikme> DikmeDayanımlar_Kiriş;

        /// <summary>
        /// Material type of the secondary column formwork section; the other sections below are
        /// kept per member type and layer.
        /// </summary>
        private KalıpKesitMalzeme kolonikincilkesit_malzemetip;

        public KalıpKesitMalzeme KolonİkincilKesit_MalzemeTip
        {
            get { return this.kolonikincilkesit_malzemetip; }
            set { this.kolonikincilkesit_malzemetip = value; }
        }

    }
}
