/*
 * Implements IConnectorCalculator on top of DesignResultContainer, so the object that performs the
 * connection check is also its own result. Check returns this same instance rather than building a
 * new report. Callers therefore read the IsYeterli override from the object that Check returns.
 */
using System.Windows;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DesingCodes.ResultBases;

using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.DesingCodes;



namespace Designer.Steel.Connections
{
    public class DefaultConnectionElementDesigner : DesignResultContainer, ZENTEZO.Structures.Connections.IConnectorCalculator
    {
        internal DefaultConnectionElementDesigner()
        {
        }

        public DefaultConnectionElementDesigner(ConnectionElement conel)
        {
        }

        /// <summary>
        /// The connector's report is this design.
        /// </summary>
        public DesignResultContainer Check() => this;

        public override bool IsYeterli
        {
            get
            {
                return true;
            }
        }


    }
}
