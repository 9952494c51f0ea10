/*
 * Holds one replacement rule for a column: From text, To text, and the Reg flag.
 */
namespace Renraro.ListTool
{
    public class ListToolColumnReplace : ListToolColumnBase
    {
        public string From = "";
        public string To = "";
        public bool Reg;
    }
}
