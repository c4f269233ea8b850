/*
 * Exposes a PartName property whose getter returns null and whose setter discards the value,
 * leaving the name field unset.
 */
namespace ZENTEZO.Structures.Connections.Selectors
{
    public class PartSelector
    {
        string name;
        public string PartName
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public PartSelector()
        {
        }
    }
}
