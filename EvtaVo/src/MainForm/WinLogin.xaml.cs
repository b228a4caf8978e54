/*
 * Code-behind for the login window; the constructor only loads the XAML layout.
 */
using System.Windows;

namespace EvtaVo.MainForm
{
    /// <summary>
    /// 登录窗口
    /// </summary>
    public partial class WinLogin : Window
    {
        public WinLogin()
        {
            InitializeComponent();
        }
    }
}
