using System.Windows.Forms;

namespace OrienteeringStation
{
    public class EditRowResult : Form
    {
    }
}
