using System.Windows.Forms;

namespace OrienteeringStation
{
    public class SettingsForm : Form
    {
    }
}
