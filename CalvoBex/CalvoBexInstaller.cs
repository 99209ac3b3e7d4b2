/*
 * Registers the service with Windows at install time. The RunInstaller attribute lets the install
 * tool run the two installers added in the constructor: one sets the LocalSystem process account,
 * the other a manual-start service named by ProgramInfo.ServiceName.
 */
using System.Configuration.Install;

using System.ServiceProcess;


namespace CalvoBex
{
    [System.ComponentModel.RunInstaller(true)]
    public class CalvoBexInstaller : Installer
    {
        private ServiceInstaller serviceInstaller;
        private ServiceProcessInstaller processInstaller;
        private System.ComponentModel.IContainer components;


        public CalvoBexInstaller()
            : base()
        {
            InitializeComponent();
            // Tutaj instalujemy samą usługę
            processInstaller = new ServiceProcessInstaller();
            serviceInstaller = new ServiceInstaller();
            // informujemy, że usługę będziemy instalować lokalnie
            processInstaller.Account = ServiceAccount.LocalSystem;
            // uruchamianie ręczne
            serviceInstaller.StartType = ServiceStartMode.Manual;
            // This must equal the ServiceName set in CalvoBex.InitializeComponent; both read
            // ProgramInfo.ServiceName.
            serviceInstaller.ServiceName = ElneRio.ProgramInfo.ServiceName;
            serviceInstaller.Description = "Usługa automatycznej synchronizacji programu ElneRio";

            // Both installers must be added to Installers, or the install tool does not run them.
            this.Installers.Add(serviceInstaller);
            this.Installers.Add(processInstaller);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
