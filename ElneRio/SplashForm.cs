using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElneRio
{
    public partial class SplashForm : Form
    {
        public SplashForm(bool autoClose, bool showLicense)
        {
            InitializeComponent();

            lbProgramName.Text = ProgramInfo.ProgramName;
            lbVersion.Text = "Wersja: " + (ProgramInfo.ProgramVersion / 10000).ToString() + "." + (ProgramInfo.ProgramVersion / 100 % 100).ToString("00") + "." + (ProgramInfo.ProgramVersion % 100).ToString("00");
            lbIssueDate.Text = "Data wydania: " + ProgramInfo.ProgramIssueDate.ToString("yyyy'-'MM'-'dd");

            if (showLicense)
            {
                ShowLicenseData();
            }
            else
            {
                gbLicense.Visible = false;
                Height = Height - gbLicense.Height;
            }

            if (autoClose)
            {
                // Ekran startowy zamyka się sam po chwili
                btClose.Visible = false;
                FormBorderStyle = FormBorderStyle.None;
                timerClose.Start();
            }
        }

        private void ShowLicenseData()
        {
            string text = "Licencjobiorca: " + ProgramInfo.OwnerName + "\r\n";
            text = text + "NIP: " + ProgramInfo.OwnerCode + "\r\n";
            text = text + "Rodzaj licencji: " + (LicenseCheck.IsDemo ? "demonstracyjna" : "pełna") + "\r\n";
            text = text + "Ważność licencji: " + (LicenseCheck.IsLimitedToDate ? "do " + LicenseCheck.LimitedDate.ToString("yyyy'-'MM'-'dd") : "bezterminowa") + "\r\n";
            if (LicenseCheck.IsLimitedToIssueDate)
            {
                text = text + "Programy wydane do: " + LicenseCheck.LimitedIssueDate.ToString("yyyy'-'MM'-'dd") + "\r\n";
            }
            if (LicenseCheck.IsLimitedToVersion)
            {
                text = text + "Wersje programu do: " + LicenseCheck.LimitedVersion.ToString() + "\r\n";
            }
            if (LicenseCheck.IsLimitedToClients)
            {
                text = text + "Liczba sklepów: " + LicenseCheck.LimitedClients.ToString() + "\r\n";
            }

            string modules = "";
            foreach (KeyValuePair<string, bool> module in LicenseCheck.ModuleList)
            {
                if (module.Value)
                {
                    modules = modules + (modules.Equals("") ? "" : ", ") + module.Key;
                }
            }
            text = text + "Moduły: " + (modules.Equals("") ? "brak" : modules);

            lbLicense.Text = text;
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            timerClose.Stop();
            Close();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
