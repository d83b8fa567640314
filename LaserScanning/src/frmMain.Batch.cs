using System;
using System.Windows.Forms;

namespace LaserScanning
{
    /// <summary>
    /// The Batch menu: one item opening the batch wizard, sized like the main window.
    /// </summary>
    public partial class frmMain
    {
        partial void InitBatchMenu()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Led("mnuBatchRun"));
            item.Name = "mnuBatchRun";
            item.Click += delegate
            {
                using (frmBatch form = new frmBatch(Width, Height))
                {
                    form.ShowDialog(this);
                }
            };
            mnuBatch.DropDownItems.Add(item);
        }
    }
}
