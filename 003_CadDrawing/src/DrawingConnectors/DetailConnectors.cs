using CadDrawing.CadEntities;
using CadDrawing.DrawingPages;
using CadDrawing.Drawings;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using WW.Cad.Model.Entities;

namespace CadDrawing.DrawingConnectors
{
    /// <summary>
    /// Connects a drawing to its detail view. DetailDrawing is null when the target is not a
    /// DetailScaleViewDrawing.
    /// </summary>
    public class DetailConnectors : DrawingConnectorBase
    {
        public DetailConnectors(DrawingBase parentdrawing, DrawingBase targetdrawing) : base(parentdrawing, targetdrawing)
        {
        }
        public DetailScaleViewDrawing DetailDrawing { get=> TargetDrawing as DetailScaleViewDrawing; }
        public float TextHeight = 30;
        public override void CreateEntity()
        {
        }
    }

}
