using System.Windows;
using ZENTEZO.EmirSpc;
using EmirSoruSpc;
using StaticCore;
using BaseStructureLocator = ZENTEZO.Structures.BaseStructureLocator;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Blocks;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Enums;
using ZENTEZO.Structures.FiniteElements.Elements;
using ZENTEZO.Structures.FEMModel;
using ZENTEZO.Structures.StructureElements.Sections;
using ZENTEZO.Structures.StressModel;
using System.Windows.Controls;
using ZENTEZO.GraphicsOld.Actions;
using ZENTEZO.Structures.GraphicModel;
using ZENTEZO.Structures.GraphicModel.FemModel;
using ZENTEZO.Structures.DesingCodes.ResultBases;

using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.Settings;
using ZENTEZO.Structures.Boundaries;
using SectionDesigner.UI.Drawing;
using ZENTEZO.Structures.StructureElements;

using ZENTEZO.Structures.Enums;

using ZENTEZO.Structures.FEMModel;

namespace Designer.Steel.Connections
{
    /// <summary>
    /// Designer for steel connection elements. Adequacy is reported through the IsYeterli override
    /// of DesignResultContainer.
    /// </summary>
    public class DefaultConnectionElementDesigner : DesignResultContainer
    {
        internal DefaultConnectionElementDesigner()
        {
        }

        public DefaultConnectionElementDesigner(ConnectionElement conel)
        {
        }

        /// <summary>
        /// Always true, so a connection element routed through this designer is never flagged as
        /// inadequate, whatever element was passed to the constructor.
        /// </summary>
        public override bool IsYeterli
        {
            get
            {
                return true;
            }
        }


    }
}
