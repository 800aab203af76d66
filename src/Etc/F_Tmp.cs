/*
 * Shows a form whose designer-built grid and two image buttons are created when it is constructed.
 */
using System.Windows.Forms;

namespace USB_Security.Etc
{
    public partial class F_Tmp : Form
    {
        public F_Tmp()
        {
            // Creates every control field; until this runs, they are null.
            InitializeComponent();
        }
    }
}
