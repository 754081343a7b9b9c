// Plain stand-in for the DSO Office document framer, an ActiveX host that this machine
// lacks. It keeps and shows the path of the document it is asked to open.
using System.Windows.Forms;

namespace DSOFramer
{
    public class FramerControlClass
    {
    }
}

namespace AxDSOFramer
{
    public class AxFramerControl : Label
    {
        public bool Menubar { get; set; }

        public bool MenuAccelerators { get; set; }

        public bool Toolbars { get; set; }

        public bool Titlebar { get; set; }

        public void Open(object document)
        {
            Text = document.ToString();
        }
    }
}
