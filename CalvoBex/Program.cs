using System.ServiceProcess;

namespace CalvoBex
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new CalvoBex()
			};
			// Run blocks until the services stop, and it works only when the service control
			// manager starts the process.
			ServiceBase.Run(ServicesToRun);
        }
    }
}
