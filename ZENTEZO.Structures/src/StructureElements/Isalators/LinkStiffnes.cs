/*
 * Holds link stiffness settings for six components named U1 to U3 and R1 to R3, each with an
 * existence flag, a rigid flag and a float value. Every flag starts true and every value starts at
 * 0.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures.StructureElements.Isalators
{
    public class LinkStiffnes
    {
        public bool U1Exist { get; set; }  = true;
        public bool U2Exist { get; set; } = true;
        public bool U3Exist { get; set; } = true;
        public bool R1Exist { get; set; } = true;
        public bool R2Exist { get; set; } = true;
        public bool R3Exist { get; set; } = true;
        /// <summary>
        /// The rigid flags are independent auto-properties, so assigning a value below leaves its
        /// flag as it was.
        /// </summary>
        public bool IsU1Rigid { get; set; } = true;
        public bool IsU2Rigid { get; set; } = true;
        public bool IsU3Rigid { get; set; } = true;
        public bool IsR1Rigid { get; set; } = true;
        public bool IsR2Rigid { get; set; } = true;
        public bool IsR3Rigid { get; set; } = true;
        public float U1 { get; set; } = 0;
        public float U2 { get; set; } = 0;
        public float U3 { get; set; } = 0;
        public float R1 { get; set; } = 0;
        public float R2 { get; set; } = 0;
        public float R3 { get; set; } = 0;

        public LinkStiffnes CreateCopy()
        {
            return null;
        }
    }
}
