/*
 * Shows a message string in the window's Edit1 control and closes the window when Button_Click
 * runs.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zalsatra
{
    /// <summary>
    /// GMessageBox.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class GMessageBox : Window
    {
        public GMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent creates Edit1 before the
        /// Text setter writes to it.
        /// </summary>
        public GMessageBox(string msg) : this()
        {
            Text = msg;
        }

        /// <summary>
        /// Write-only, with no getter, so the message can be set but not read back.
        /// </summary>
        public string Text
        {
            set { Edit1.Text = value; }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
