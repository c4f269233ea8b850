using System.IO;

namespace ZENTEZO.Structures.Saving
{
    public static class NamingOptionSaving
    {


        /// <summary>
        /// Writes the naming option in its ToString form. Closing the writer also closes the
        /// wrapped stream.
        /// </summary>
        public static void WriteNamingOption(Structure yapı, Stream stream)
        {
        


           var bstream = new BufferedStream(stream);
           StreamWriter sw = new StreamWriter(bstream);

            var rebar = yapı.StructureOption.NamingOption;
            
            sw.Write(rebar.ToString() );
       


            sw.Close();

        }

        /// <summary>
        /// Reads from the fifth entry from the end and replaces the structure's naming option with
        /// what is found.
        /// </summary>
        public static void ReadNamingOption(Structure yapı, string[] datas)
        {
            NamingBehaviourOption record = datas[datas.Length - 5].SearchClassInfo<NamingBehaviourOption>( );
            yapı.StructureOption.NamingOption  = record;
        }



    }
}
