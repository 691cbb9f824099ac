/*
 * Declares an empty class with only a parameterless constructor.
 */
using System.Windows.Forms;


namespace MangosSpy
{
    class XMLConfigFile
    {
        public XMLConfigFile()
        {
        }
    }
}
