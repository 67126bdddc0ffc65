/*
 * Copies each top-level JSON file in the data folder into a backup subfolder under a time-stamped
 * name at startup, then prunes the copies so each base name keeps its five newest. The backup runs
 * before language and settings setup inside one try block, so a failure there skips both of them,
 * while the stored settings are still applied afterwards. The constructor also sets the Android
 * keyboard resize mode and installs the shell as the main page.
 */
using System.Diagnostics;
using Kapitaal.Models;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Devices;

namespace Kapitaal
{
    public partial class App : Application
    {
        private const string BackupFolder = "backup";
        private string _path;

        public App()
		{
            try
            {
                BackupPreferences();

                TranslationManager.SetLanguage();

                SettingsManager settingsManager = new SettingsManager(DataFolder);
                settingsManager.SetManager();
            }
            catch (Exception exception)
            {

            }

            SettingsManager.Settings.ApplyAppSettings();

            if(Lib.App.IsAndroid) this.On<Microsoft.Maui.Controls.PlatformConfiguration.Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize);

            MainPage = new AppShell();
		}

        /// <summary>
        /// Builds a vertical separator 1 unit wide whose height and color bind at run time to
        /// SeparatorHeight and SeparatorColor of the nearest LabelList ancestor.
        /// </summary>
        private static DataTemplate CreateLabelListSeparatorTemplate()
        {
            return new DataTemplate(() =>
            {
                BoxView view = new BoxView { Margin = new Thickness(0, 2, 0, 4) };
                view.SetBinding(VisualElement.HeightRequestProperty,
                    new Binding("SeparatorHeight", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(LabelList))));
                view.WidthRequest = 1;
                view.SetBinding(BoxView.ColorProperty,
                    new Binding("SeparatorColor", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(LabelList))));
                return view;
            });
        }

        private void BackupPreferences() 
        {
            // _path is set here and read by GetBackupFiles, so pruning only finds files after this
            // line has run.
            _path = Path.Combine(DataFolder, BackupFolder);

            if (!Directory.Exists(_path)) Directory.CreateDirectory(_path);
            // Second-resolution stamp, e.g. settings.json becomes settings-yyyyMMddHHmmss.bak. Two
            // starts within one second write the same name, and the later copy replaces the
            // earlier one, so language and settings setup below still run.
            string dateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            foreach (string file in Directory.GetFiles(DataFolder, "*.json"))
            {
                string dest = Path.Combine(_path, Path.GetFileNameWithoutExtension(file) + "-" + dateTime + ".bak");
                File.Copy(file, dest, true);
            }
            SetBackupFiles();
        }

        private void SetBackupFiles()
        {
            List<string> backupFiles = GetBackupFiles();

            // Groups by the part of the name before the last dash, so my-prefs-stamp.bak groups as
            // my-prefs. The stamp's digit order makes a descending string sort put the newest copy
            // first, so a group of seven copies loses its two oldest.
            foreach (IGrouping<string, string> group in backupFiles.GroupBy(s => { string name = Path.GetFileNameWithoutExtension(s); int dash = name.LastIndexOf('-'); return dash < 0 ? name : name.Substring(0, dash); }))
                foreach (string file in group.OrderByDescending(s => s).Skip(5)) File.Delete(file);
        }

        private List<string> GetBackupFiles()
        {
            if (!Directory.Exists(_path)) return new List<string>();
            return Directory.GetFiles(_path, "*.bak").ToList();
        }

        /// <summary>
        /// Sleep and resume only write a debug trace before the base handling.
        /// </summary>
        protected override void OnSleep()
        {
            Debug.WriteLine("App: Sleep");
            base.OnSleep();
        }

        protected override void OnResume()
        {
            Debug.WriteLine("App: Resume");
            base.OnResume();
        }
    }
}
