using System.Windows.Forms;

namespace OrienteeringStation
{
    public class Preview : Form
    {
    }
}
