using System.Windows.Forms;

namespace OrienteeringStation
{
    public class SearchDGV2 : Form
    {
    }
}
