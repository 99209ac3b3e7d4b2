using System;
using System.Windows.Forms;
using Taltanor.Startup;

namespace ElneRio
{
    public partial class ResetForm : Form
    {
        public ResetForm(int mode)
        {
            InitializeComponent();
        }

        private void btReset_Click(object sender, EventArgs e)
        {
            // Usunięcie pliku konfiguracji - przy następnym uruchomieniu program poprosi o konfigurację
            if (StartUp.RemoveConfigFile())
            {
                MessageBox.Show("Konfiguracja programu została usunięta.\r\nPrzy następnym uruchomieniu program poprosi o ponowną konfigurację.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Nie udało się usunąć konfiguracji programu.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
