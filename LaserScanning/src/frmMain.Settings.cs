using System;
using System.Windows.Forms;
using LaserScanning.Maintenance;

namespace LaserScanning
{
    /// <summary>
    /// The Settings menu: one item per kind of setting, each opening its list form, where the
    /// settings of that kind are created, edited, copied, deleted, imported and exported.
    /// </summary>
    public partial class frmMain
    {
        partial void InitSettingsMenu()
        {
            AddSettingsMenuItem("mnuSettingsGRIDTIN", delegate { return new frmRegistreraLaserGRIDTINSettingsLista(Width, Height); });
            AddSettingsMenuItem("mnuSettingsContour", delegate { return new frmRegistreraContourSettingsLista(Width, Height); });
            AddSettingsMenuItem("mnuSettingsCliff", delegate { return new frmRegistreraCliffSettingsLista(Width, Height); });
            AddSettingsMenuItem("mnuSettingsPointClassImage", delegate { return new frmRegistreraPointClassImageSettingsLista(Width, Height); });
            AddSettingsMenuItem("mnuSettingsIntensityImage", delegate { return new frmRegistreraIntensityImageSettingsLista(Width, Height); });
            AddSettingsMenuItem("mnuSettingsSlopeImage", delegate { return new frmRegistreraSlopeImageSettingsLista(Width, Height); });
            AddSettingsMenuItem("mnuSettingsReliefImage", delegate { return new frmRegistreraReliefImageSettingsLista(Width, Height); });
            AddSettingsMenuItem("mnuSettingsObjectHeightImage", delegate { return new frmRegistreraObjectHeightImageSettingsLista(Width, Height); });
            AddSettingsMenuItem("mnuSettingsObjectDensityImage", delegate { return new frmRegistreraObjectDensityImageSettingsLista(Width, Height); });
            AddSettingsMenuItem("mnuSettingsOCADFile", delegate { return new frmRegistreraOCADFileSettingsLista(Width, Height); });
        }

        /// <summary>
        /// Adds one item to the Settings menu; a click opens the list form that createForm makes,
        /// as a dialog of the main window sized like it.
        /// </summary>
        private void AddSettingsMenuItem(string key, Func<Form> createForm)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Led(key));
            item.Name = key;
            item.Click += delegate
            {
                using (Form form = createForm())
                {
                    form.ShowDialog(this);
                }
            };
            mnuSettings.DropDownItems.Add(item);
        }
    }
}
