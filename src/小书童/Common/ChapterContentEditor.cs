/*
 * Declares an empty user control that adds nothing to UserControl.
 */
using System.Windows.Forms;

namespace 小书童.Common
{
    public class ChapterContentEditor : UserControl
    {
        public ChapterContentEditor()
        {

        }

    }
}
