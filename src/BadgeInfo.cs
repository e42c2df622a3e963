/*
 * Plain data holder for a badge's text, colour and background values.
 */
namespace LORMEREL
{
    public class BadgeInfo {
        public string text { get; set; }
        public string color { get; set; }
        public string bg { get; set; }
    }
}
