using System.Windows.Forms;

namespace OrienteeringStation
{
    public class SettingsUsersAdd : Form
    {
    }
}
