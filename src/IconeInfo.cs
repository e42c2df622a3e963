/*
 * Carries an icon's class name, colour and background as three plain string properties over
 * private fields, with no logic.
 */
namespace LORMEREL
{
    public class IconeInfo
    {
        private string _classe_name;
        private string _color;
        private string _bg;

        public string classe_name { get => _classe_name; set => _classe_name = value; }
        public string color { get => _color; set => _color = value; }
        public string bg { get => _bg; set => _bg = value; }
    }
}
