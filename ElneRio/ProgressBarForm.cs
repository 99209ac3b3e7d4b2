using System;
using System.ComponentModel;
using System.Windows.Forms;
using Taltanor.PluginPrestaShop;

namespace ElneRio
{
    public partial class ProgressBarForm : Form
    {
        private int OperationType = 0;

        public ProgressBarForm(int sourceId, int operationType)
        {
            InitializeComponent();

            OperationType = operationType;
        }

        private void ProgressBarForm_Shown(object sender, EventArgs e)
        {
            // Synchronizacja działa w osobnym wątku, a timer odświeża postęp w oknie
            timerProgress.Start();
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            PluginPrestaShop.Synchronizuj(OperationType);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timerProgress.Stop();
            // Wyjątek z wątku synchronizacji trafia do błędów, które odczytuje okno główne
            if (e.Error != null)
            {
                PluginPrestaShop.Bledy = PluginPrestaShop.Bledy + e.Error.Message;
            }
            Close();
        }

        private void timerProgress_Tick(object sender, EventArgs e)
        {
            ShowProgress();
        }

        private void ShowProgress()
        {
            int totalTasks = PluginPrestaShop.TotalTasks;
            int currentTask = PluginPrestaShop.CurrentTask;
            int totalCount = PluginPrestaShop.TotalCount;
            int currentCount = PluginPrestaShop.CurrentCount;

            lbTaskName.Text = PluginPrestaShop.CurrentTaskName;
            lbTask.Text = "Zadanie " + currentTask.ToString() + " z " + totalTasks.ToString();
            pbTasks.Maximum = Math.Max(totalTasks, 1);
            pbTasks.Value = Math.Min(Math.Max(currentTask, 0), pbTasks.Maximum);

            lbCount.Text = "Pozycja " + currentCount.ToString() + " z " + totalCount.ToString();
            pbCount.Maximum = Math.Max(totalCount, 1);
            pbCount.Value = Math.Min(Math.Max(currentCount, 0), pbCount.Maximum);
        }

        private void ProgressBarForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Okno zamyka się samo po zakończeniu operacji
            if (backgroundWorker1.IsBusy)
            {
                e.Cancel = true;
            }
        }
    }
}
