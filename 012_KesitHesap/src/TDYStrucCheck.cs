using BaseDefinitions;
using DesignMapXML;
using FrameCheck;
using Genel;
using KesitHesap.Conn;
using KesitHesap.DesignMap;
using STA;
using STA.Analysis.HighRisePlusBonusDeformation;
using STA.Analysis.HighRiseBonusMethodForSeismicForce;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.DesignMaps;
using ZENTEZO.Structures.UserSections;
using STA.Calculator;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.Loads;
using ZENTEZO.FiniteElements.Materials.HostMaterials;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Structures;
using ZENTEZO.Structures.AnchoragePlate;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.DesignStrength;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Foundations;
using ZENTEZO.Structures.StructureElements.Frames;
using StaBase;
using StaSection;
using StaTest;
using StaTools;
using StaTools.Section.GeometricSection;
using System.Collections.Generic;
using System.Windows.Forms;
using ZENTEZO.Structures.DesingCodes.Ts.Frame2018;
using STA.Optimization.Functions;
using Section = StaStructure.Loads.Section;
using StaGraphics;
using WizardLanguageTRENG;
using StaTest.Section;
using ZENTEZO.FiniteElements.Results.Out;
using StaDesign.Core;
using StaDesign.Core.Frame_Calculate;
using KesitHesap.IFrame;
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
