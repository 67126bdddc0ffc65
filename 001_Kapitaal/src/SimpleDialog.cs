using System;
using Mopups.Pages;
using Mopups.Services;
using Microsoft.Maui.Controls;

namespace Kapitaal
{
    /// <summary>
    /// Dialog showing an alert with a single action to dismiss
    /// </summary>
    public partial class SimpleDialog : PopupPage
    {
        public SimpleDialog()
        {
            // Must run first so the XAML-declared views and handlers exist.
            InitializeComponent();
        }

        private void OnClose(object sender, EventArgs e)
        {
            // Both the close icon tap and the OK button route here; pops the topmost Mopups page
            // with animation, not awaited.
            MopupService.Instance.PopAsync(true);
        }
    }
}
