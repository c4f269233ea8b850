namespace ZENTEZO.Structures.Tools.BimExport
{
    using Xbim.Ifc;
    using Xbim.Ifc2x3.ProductExtension;
    using Xbim.Ifc2x3.GeometryResource;
    using Xbim.Ifc2x3.RepresentationResource;
    using ZENTEZO.Structures.StructureElements;
    using ZENTEZO.Graphics;
    using ZENTEZO.Structures.Connections;
    using ZENTEZO.Structures.StructureElements.Floors;
    using System.Collections.Generic;
    using ZENTEZO.Structures.StructureGroups;
    using Xbim.Ifc2x3.RepresentationResource;
    using Xbim.Ifc2x3.ProductExtension;
    using System.IO;
    using Xbim.Ifc2x3.Kernel;

    public class BimExporter
    {
        private object lockobject; 
        private IfcStore model;

        /// <summary>
        /// yapı is not stored or read, and model is never assigned here.
        /// </summary>
        public BimExporter(Structure yapı)
        {
            this.lockobject = new object();


        }

        public object IfcSchemaVersion { get; private set; }

        /// <summary>
        /// Creates the IFC Model and Writes elements to it and saves it to given filename
        /// </summary>
        /// <param name="filename">File path</param>
        /// <param name="elementsall">ZENTEZO structural elements</param>
        /// <param name="details">ZENTEZO connection defails</param>
        public void WriteBim(string filename, StructureElement[] elementsall, ConnectionElement[] details) { }
        private IfcProduct[] writeelements(IfcStore model, IfcBuilding build, IfcBuildingStorey kat, StructureElement[] elementsall)
        {
            return default;
        }
        private IfcProduct[] writeconnections(IfcStore model, IfcBuilding build, IfcBuildingStorey kat, ConnectionElement[] details)
        {
            return default;
        }
        private IfcProductDefinitionShape createshape(object item)
        {
            return default;
        }
        private IfcCartesianPoint Findorcreate_Point(List<IfcCartesianPoint> poslar, Vector3d loc)
        {
            return default;
        }
        private void writefloor(IfcStore model, FloorConcrete[] floor) { }

        #region Bim Operations
        private IfcDirection createDirecton(Vector3d dir)
        {
            return default;
        }
        private IfcCartesianPoint createCartesianPoint(Vector3d point)
        {
            return default;
        }
        private IfcCartesianPoint createCartesianPoint(double x, double y, double z)
        {
            return default;
        }
        private IfcCartesianPoint createCartesianPoint(Vector2d point)
        {
            return default;
        }
        private IfcCartesianPoint createCartesianPoint(double x, double y)
        {
            return default;
        }
        /// <summary>
        /// Multiplier for converting metres to millimetres, for example 2.5 m × 1000 = 2500 mm. It
        /// is static and mutable, so any change applies to every exporter.
        /// </summary>
        private static double metre_to_mm = 1000;
        #endregion
    }
}
