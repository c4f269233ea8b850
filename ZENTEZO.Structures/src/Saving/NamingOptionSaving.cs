using System.IO;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.Saving
{
    public static class NamingOptionSaving
    {


        /// <summary>
        /// Writes the naming option as its saved data. Closing the writer also closes the
        /// wrapped stream.
        /// </summary>
        public static void WriteNamingOption(Structure yapı, Stream stream)
        {
        


           var bstream = new BufferedStream(stream);
           StreamWriter sw = new StreamWriter(bstream);

            var rebar = yapı.NamingOption;
            
            sw.Write(rebar.GetSwapDatas(null).ToString() );
       


            sw.Close();

        }

        /// <summary>
        /// Reads from the fifth entry from the end and replaces the structure's naming option with
        /// what is found.
        /// </summary>
        public static void ReadNamingOption(Structure yapı, string[] datas)
        {
            NamingSortOption record = datas[datas.Length - 5].SearchClassInfo<NamingSortOption>( );
            yapı.NamingOption  = record;
        }



    }
}
