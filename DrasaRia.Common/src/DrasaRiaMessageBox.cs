/*
 * Shows a text message to the user in a standard WPF message box.
 */
using System.Windows;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 消息提示框
    /// </summary>
    public class DrasaRiaMessageBox
    {
        public static void ShowMsg(string message)
        {
            MessageBox.Show(message);
        }
    }
}
