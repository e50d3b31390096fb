/*
 * Shows a modal message box owned by a temporary topmost form, so the box appears above other
 * windows.
 */
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 置顶显示的消息框
    /// </summary>
    public static class MessageBoxHelper
    {
        public static DialogResult ShowTopMost(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The owner form is disposed as soon as the box returns its result.
            using (Form owner = new Form { TopMost = true })
            {
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
        }
    }
}
