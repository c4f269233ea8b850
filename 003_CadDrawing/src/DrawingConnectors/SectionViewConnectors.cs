using CadDrawing.Drawings;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Xml.Serialization;

namespace CadDrawing.DrawingConnectors
{
    /// <summary>
    /// Connects a drawing to its section view. DetailDrawing here resolves to SectionViewDrawing
    /// and is null for any other target type.
    /// </summary>
    public class SectionViewConnectors : DrawingConnectorBase
    {
        public SectionViewConnectors(DrawingBase parentdrawing, DrawingBase targetdrawing) : base(parentdrawing, targetdrawing)
        {
        }
        public SectionViewDrawing DetailDrawing { get => TargetDrawing as SectionViewDrawing; }
        public float TextHeight = 30;
        public float DimLength = 5000;
        public float LabelOfset = 250;
        public float mainlinelength = 10000;
        public override void CreateEntity()
        {
        }
    }

}
