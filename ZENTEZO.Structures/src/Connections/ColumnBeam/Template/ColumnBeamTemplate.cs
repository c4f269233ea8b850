/*
 * Beam-to-column connection template derived from ConnectionTemplate. It holds one Column and an
 * array of Beam members as settable properties, plus a private float slope. The constructor takes
 * a connection type, column and beam sections, a slope and an optional further section. The
 * private create_ builders take no arguments and return nothing, so their effects can only reach
 * the object's own state.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.ColumnBeam.Template
{
    /// <summary>
    /// Kiriş kolon birleşimi için kullanılacak araçlar
    /// </summary>
    public class ColumnBeamTemplate : ConnectionTemplate
    {
        /// <summary>
        /// Kullanılacak olan kolon
        /// </summary>
        public Column Column { get; set; }
        /// <summary>
        /// kullanılacak olan Kirişin 
        /// </summary>
        public Beam[] Beam { get; set; }

        /// <summary>
        /// Float slope for the beams, matching the constructor's beamegim parameter, which defaults
        /// to 0.
        /// </summary>
        private float beamegim;
        
        /// <param name="beamegim">Bu hesaplanacak zaten</param>
        public ColumnBeamTemplate(BeamToColumnType type, GeometricSection columnsection, GeometricSection beamsection,float beamegim = 0, GeometricSection caprazsection = null)

        {
            
         
        }


        /// <summary>
        /// Each builder below has no arguments or return value, so it works only through the
        /// template's fields and properties.
        /// </summary>
        private void create_ara_beam()
        {
           
        }
        private void create_ara_beam_tekçapraz()
        {
           
        }
        private void create_ara_beam_çiftçapraz()
        {
           
        }
        private void create_ara_two_beam()
        {
           
        }
        private void create_ara_column()
        {
           
        }
        private void create_ara_column_tekçaprazlı()
        {
           
        }
        private void create_ara_column_çiftçaprazlı()
        {
           
        }
        private void create_uç_beam()
        {
           
        }
        private void create_column_beam_kren()
        {
           
        }
        private void create_column_beam_kren2()
        {


        }


      
    }
}
