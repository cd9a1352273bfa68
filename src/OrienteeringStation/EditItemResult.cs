using System.Windows.Forms;

namespace OrienteeringStation
{
    public class EditItemResult : Form
    {
    }
}
