/*
 * Two static helpers wrap MessageBox.Show with fixed buttons and icons. One is an OK-only alert
 * with the Hand icon. The other is an OK/Cancel question with the Question icon, and its
 * DialogResult goes back to the caller.
 */
using System.Windows.Forms;
using System.Management;

namespace Sense
{
    public static class MessageBoxAttention
    {
        public static ClassAppBase app;
        public static void Show(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }
    }

    public static class MessageBoxQuestion
    {
        public static ClassAppBase app;
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }
    }
}
