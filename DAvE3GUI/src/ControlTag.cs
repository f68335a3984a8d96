/*
 * A plain record of settings and flags for one UI control; the constructor sets the strings to
 * empty and the flags to false, but leaves valueField and eventName null.
 */
namespace DAvE3GUI
{
    public class ControlTag
    {
        public string source;
        public bool dirty;
        public string imagesrc;
        public string valueField;
        public string eventName;
        public string format;
        public int lastIndex;
        public bool mouseDown;
        public bool Visible;
        public bool modal;
        public ControlTag()
        {
            source = "";
            dirty = false;
            imagesrc = "";
            format = "";
            mouseDown = false;
            lastIndex = 0;
            Visible = false;
            modal = false;
        }
    }
}
