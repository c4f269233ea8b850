using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using STA.AISC.Checking;
using STA.AISC;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Enums;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing;
using STA.EC3.Connections;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// Class that identify critical rupture cut line
    /// </summary>
    public struct CutLine
    {


        public CutLine(Vector2f p1, Vector2f p2, float thickness)
        {
           
        }

       
       
        /// <summary>
        /// Always returns null, so callers get no drawing entity to add.
        /// </summary>
        public Entity createentity(Vector3f origin, Vector3f v1, Vector3f v2, System.Drawing.Color renk)
        {
            return null; }

        /// <summary>
        /// Always 0, whatever points the line was built from.
        /// </summary>
        public float GetLength()
        {
            return 0f;
        }

        /// <summary>
        /// Net cekme alani hesabi (aisc)  (vida delik toplamý boþluk sayýsý aksi tyarafta vida sayýsýsndan fazla mý dikkat)
        /// </summary>
        /// <returns></returns>
        public double calculate_Ant()
        {
            // Always 0, so any ratio that divides by this net tension area would divide by zero.
            return 0;
        }

     


        /// <summary>
        /// Blok kesmede kesit alani
        /// </summary>
        /// <returns></returns>
        public double calculate_Agv()
        {
            // Always 0, so any ratio that divides by this area would divide by zero.
            return 0;
        }

     


    }
}
