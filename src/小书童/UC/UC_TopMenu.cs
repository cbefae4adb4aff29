/*
 * Empty user control that only runs its designer-generated initialisation.
 */
using System.Windows.Forms;

namespace 小书童.UC
{
    public partial class UC_TopMenu : UserControl
    {
        public UC_TopMenu()
        {
            InitializeComponent();
        }
    }
}
