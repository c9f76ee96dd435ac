/*
 * Adds to the partial frmPublish window class a delegate type for void methods that take one
 * string.
 */
using System.Data.SQLite;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Drawing.Imaging;
using System.Windows.Threading;

namespace meltaRo
{
    /// <summary>
    /// frmPublish.xaml 的交互逻辑
    /// </summary>
    public partial class frmPublish : Window
    {
        /// <summary>
        /// Nothing here creates or invokes this delegate.
        /// </summary>
        public delegate void ProcessUpdateLog(string strItem);
    }
}
