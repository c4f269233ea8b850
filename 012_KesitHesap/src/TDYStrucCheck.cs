using BaseDefinitions;
using Genel;
using KesitHesap.Conn;
using static KesitHesap.DesignMap;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Windows.Forms;
namespace KesitHesap
{
    public class TDYStrucCheck : SeismStrucCheck
    {
        /// <summary>
        /// Internal, so instances can only be created from inside this assembly.
        /// </summary>
        internal TDYStrucCheck()
        {
        }

        internal override bool RunDesign(List<MapFrame> designframes, List<MapFoundation> designfound, MapFrame.DesignOut.OptimData odat, bool ReGenerateDesVar)
        {
            return true;
        }
    }
}
