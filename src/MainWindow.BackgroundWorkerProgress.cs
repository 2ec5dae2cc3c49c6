/*
 * Updates a progress window from a background worker and finishes the load when the worker is
 * done. Progress events copy the percentage and status text, and the completion handler re-enables
 * the editor. After a run with no error, it applies the data through ParaDataSet and makes one
 * backup on the first successful run.
 */
using System;
using System.ComponentModel;

namespace Integra_7Editor
{
    public partial class MainWindow
    {
        private void bw_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            ProgressWindow.ProgressBar.Value = e.ProgressPercentage;
            ProgressWindow.ProgressTextBlock.Text = e.UserState.ToString();
            // Any value of 95 or more counts as finished, so the bar jumps to 100 and shows the
            // completion text.
            if (ProgressWindow.ProgressBar.Value >= 95)
            {
                ProgressWindow.ProgressBar.Value = 100;
                ProgressWindow.ProgressTextBlock.Text = "100%";
                ProgressWindow.ProgressMessage.Text = "Completed Successfully!";
            }
        }

        private void bw_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            EditorWindow.IsEnabled = true;
            if (e.Error == null)
            {
                ParaDataSet();
            }
            ProgressWindow.DammyBtn.IsEnabled = true;
            if (FirstTimeDataBackup && e.Error == null)
            {
                BkupDataCreate();
                FirstTimeDataBackup = false;
            }
        }
    }
}
