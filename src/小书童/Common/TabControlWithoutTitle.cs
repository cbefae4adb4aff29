/*
 * Turns a TabControl into a page container with no visible headers. The constructor makes it fill
 * its parent and shrinks the tabs, and each TabPage added later loses its title and padding and
 * gets a fixed cream background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace 小书童.Common
{
    /// <summary>
    /// TabControl控件的子类，自定义的无外观TabControl
    /// </summary>
    public class TabControlWithoutTitle : TabControl
    {
        public TabControlWithoutTitle()
        {
            this.Dock = DockStyle.Fill;
            this.SizeMode = TabSizeMode.Fixed;
            this.Appearance = TabAppearance.FlatButtons;
            // With fixed sizing, a 0x1 item size leaves the tab headers one pixel tall, so the
            // header strip all but disappears.
            this.ItemSize = new Size(0, 1);
            this.Margin = new Padding(0);
            this.Padding = new Point(0);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is TabPage)
            {
                TabPage page = e.Control as TabPage;
                page.Text = string.Empty;
                page.BackColor = Color.FromArgb(255, 242, 222);
                page.Margin = new Padding(0);
                page.Padding = new Padding(0);
            }
        }
    }
}
