using System.Windows.Forms;

namespace OrienteeringStation
{
    public class ResultAdd : Form
    {
    }
}
