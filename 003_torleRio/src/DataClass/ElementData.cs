/*
 * Plain data holder with no logic for one element: its type, z-order, ID, an item string and a
 * selection flag.
 */
namespace torleRio.DataClass
{
    public class ElementData
    {
        public ElementData()
        {

        }

        public ElementTypes ElementType { get; set; }
        public int ElementZOrder { get; set; }
        public int ElementID { get; set; }
        public string ElementItemString { get; set; }
        public bool IsSelected { get; set; }
    }
}
