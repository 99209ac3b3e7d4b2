using System;
using System.Windows.Forms;

namespace ElneRio
{
    public partial class FLLoginForm : Form
    {
        private bool Result = false;

        public FLLoginForm()
        {
            InitializeComponent();
        }

        public bool CheckResult()
        {
            return Result;
        }

        private void btLogin_Click(object sender, EventArgs e)
        {
            // Hasło porównywane jest w postaci skrótu zapisanego w parametrach programu
            if (tbUserName.Text.Equals(Parameters.FLUserName) && PasswordHash.GetPasswordHash(tbPassword.Text).Equals(Parameters.FLUserPassword))
            {
                Result = true;
                Close();
            }
            else
            {
                MessageBox.Show("Nieprawidłowa nazwa użytkownika lub hasło.", "Błąd logowania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbPassword.Text = "";
                tbPassword.Focus();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
