using System;
using System.ServiceProcess;
using Microsoft.Win32;

namespace ServiceControllerExtended
{
    /// <summary>
    /// ServiceController z trybem uruchamiania usługi odczytanym z rejestru.
    /// </summary>
    public class ServiceControllerEx : ServiceController
    {
        private string Name;

        public ServiceControllerEx(string serviceName) : base(serviceName)
        {
            Name = serviceName;
        }

        /// <summary>
        /// Tryb uruchamiania usługi (wartość Start klucza usługi w rejestrze).
        /// </summary>
        public ServiceStartMode StartMode
        {
            get
            {
                RegistryKey serviceKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\" + Name);
                ServiceStartMode startMode = (ServiceStartMode)Convert.ToInt32(serviceKey.GetValue("Start"));
                serviceKey.Close();
                return startMode;
            }
        }
    }
}
