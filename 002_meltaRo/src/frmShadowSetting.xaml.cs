/*
 * Dialog that gathers shadow settings from its controls (enabled flag, blur radius, depth,
 * direction, opacity, color) and, on OK, passes them with the target element to the owning
 * MainWindow's DoSetShadow before closing, so its Owner must be a MainWindow.
 */
using System.Windows;

namespace meltaRo
{
    public partial class frmShadowSetting : Window
    {
        /// <summary>
        /// The caller sets these three fields before showing the dialog, because OK passes them
        /// unchanged to DoSetShadow.
        /// </summary>
        public ElementTypes et;
        public int intElementID;
        public string strDst;
        public frmShadowSetting()
        {
            InitializeComponent();
            MainWindow.BindContextMenuButtonItemsToTextBox(this);
        }
        //Event cmdOK_Click
        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)this.Owner).DoSetShadow(et, intElementID, strDst, chkShadowEnabled.IsChecked.Value,
                                  (double)sptShadowBlurRadius.Value,
                                  (double)sptShadowDepth.Value,
                                  (double)sptShadowDirection.Value,
                                  (double)sptShadowOpacity.Value,
                                  pupShadowColor.Color);
            this.Close();
        }
        //Event cmdCancel_Click
        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without calling DoSetShadow.
            this.Close();
        }
    }
}
