/*
 * Runs a Windows service whose timer drives all of its work. The first tick reads configuration,
 * checks the license, loads Parameters and records which modules are licensed. Later ticks run a
 * full synchronization through PluginPrestaShop, either for the single SourceId or for each store
 * in StoreList. The firstRun flag chooses between these two phases and is cleared only at the end
 * of a successful startup. The module flags are kept in fields and copied back onto Parameters
 * after every GetParameters reload. workInProgress, currentTry and ContinuousErrorCount carry
 * state from tick to tick, so a busy pass is skipped and repeated failures stop the service.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Timers;
using ElneRio;
using Taltanor.Startup;
using Taltanor.PluginPrestaShop;
using System;

namespace CalvoBex
{
    public class CalvoBex : ServiceBase
    {
        /// <summary>
        /// Source name for every EventLog.WriteEntry call here; it holds the same text as
        /// ProgramInfo.ServiceName.
        /// </summary>
        private string serviceName = "CalvoBex PrestaShop-WFMAG";

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts with a five-minute period; the first tick replaces it with
        /// Parameters.ServiceInterval minutes.
        /// </summary>
        private Timer ServiceTimer;
        /// <summary>
        /// Set while a synchronization pass runs, so a tick that finds it set only counts
        /// currentTry instead of starting another pass.
        /// </summary>
        private bool workInProgress;
        private bool firstRun = true;
        /// <summary>
        /// Counts ticks skipped while a pass is marked busy. Once it exceeds maxTries (60),
        /// workInProgress is forced back to false, so a stuck flag blocks at most 61 ticks.
        /// </summary>
        private int currentTry;
        private int maxTries = 60;
        /// <summary>
        /// Counts consecutive failed passes and caught exceptions; a clean pass resets it, and
        /// above 30 the service stops itself.
        /// </summary>
        private int ContinuousErrorCount = 0;

        private string ConnectionString = "";
        private string ProgramDataPath = "";
        private int SourceId = 1;
        private int CompanyId = 1;
        private Taltanor.Startup.StartUp startup;
        private string SourceName = "";
        /// <summary>
        /// These module flags keep the license result, because each GetParameters call reloads
        /// Parameters and the flags must be written back afterwards.
        /// </summary>
        private bool MultiStore = false;
        private bool ModuleB2B = false;
        private bool ModuleB2BPriceRules = false;
        private bool ModuleB2BDocumentDelivery = false;
        private bool ModuleAsystent = false;
        private bool ModuleShopAdvancedStock = false;
        private bool ModuleStockManagerReservations = false;
        /// <summary>
        /// Maps store id to shop name; it is filled only when the license enables MultiStore.
        /// </summary>
        private Dictionary<int,string> StoreList = new Dictionary<int,string>();
        private MultiStoreTools mst;
        
        public CalvoBex()
        {
            InitializeComponent();
            
            ServiceTimer = new Timer(300000); // 5 x 60 x 1000 = 5 min
            ServiceTimer.Elapsed += new ElapsedEventHandler(this.OnTimer);

        }

        /// <summary>
        /// Obsługa zdarzenia OnStart
        /// </summary>
        protected override void OnStart(string[] args)
        {
            // Resetting firstRun makes a restarted service read configuration and license again.
            firstRun = true;
            // The first Elapsed event comes one full interval after start, so configuration
            // happens then and not immediately.
            ServiceTimer.Start();
            EventLog.WriteEntry(this.serviceName, "Usługa automatycznej synchronizacji została uruchomiona.", EventLogEntryType.Information);
        }

        /// <summary>
        /// Obsługa zdarzenia OnStop
        /// </summary>
        protected override void OnStop()
        {
            ServiceTimer.Stop();
            // Counters are cleared so that a later start does not inherit old error or busy
            // counts.
            ContinuousErrorCount = 0;
            currentTry = 0;
            EventLog.WriteEntry(this.serviceName, "Usługa automatycznej synchronizacji została zatrzymana.", EventLogEntryType.Information);
        }

        /// <summary>
        /// Handles each timer Elapsed event. Any exception clears workInProgress, counts as an
        /// error and is logged instead of being rethrown, so the timer keeps firing.
        /// </summary>
        protected void OnTimer(object sender, System.EventArgs e)
        {
            // obsługa zdarzenia timera

            try
            {
                if (firstRun)
                {
                    #region Konfiguracja

                    // pierwsze uruchomienie
                
                    // WSTĘPNE POBRANIE DANYCH

                    startup = new StartUp(ProgramInfo.SystemName, ProgramInfo.ProgramName, ProgramInfo.ProgramVersion, true);

                    // The && stops at a failed Configure, so the connection is only tested once
                    // configuration succeeded.
                    if (startup.Configure(false) && startup.CheckConnection())
                    {
                        // ProgramInfo must hold the connection string and CompanyId before
                        // CheckLicense runs, because its GetOwnerData call queries the database
                        // with them.
                        ProgramInfo.ConnectionString = startup.GetConnectionString();
                        ProgramInfo.ProgramDataPath = startup.GetProgramDataPath();
                        ConnectionString = startup.GetConnectionString();
                        ProgramDataPath = startup.GetProgramDataPath();

                        CompanyId = startup.GetCompanyId();
                        ProgramInfo.CompanyId = CompanyId;
                    }
                    else
                    {
                        EventLog.WriteEntry(this.serviceName, "Program nie jest prawidłowo skonfigurowany. Działanie usługi zostało zatrzymane. Uruchom program ElneRio i skonfiguruj połączenie z bazą danych.", EventLogEntryType.Error);
                        Stop();
                    }

                    // CheckLicense fills the LicenseCheck statics (source id, module list, client
                    // limit) that the following steps read, so it must run first.
                    if (!LicenseCheck.CheckLicense(false))
                    {
                        EventLog.WriteEntry(this.serviceName, "Brak prawidłowej licencji programu. Działanie usługi zostało zatrzymane. Uruchom program ElneRio i wczytaj plik licencji.", EventLogEntryType.Error);
                        ServiceTimer.Stop();
                        Stop();
                    }

                    // SourceId stays at its default of 1 unless the license gives a larger value.
                    // For example, a license value of 3 sets both fields to 3, while 0 or 1 leaves
                    // them at 1.
                    if (LicenseCheck.SourcedId > 1)
                    {
                        SourceId = LicenseCheck.SourcedId;
                        ProgramInfo.SourceId = SourceId;
                    }
                    
                    // Loads the shop settings for SourceId into the static Parameters, which
                    // supplies the interval, shop name, URL and keys used below.
                    Parameters.GetParameters(ConnectionString, SourceId, 0);

                    // Converts minutes to milliseconds; for example, 10 gives 10 * 60 * 1000 =
                    // 600000. A result of zero or less makes the Timer throw ArgumentException,
                    // which the catch below logs.
                    ServiceTimer.Interval = Parameters.ServiceInterval * 60 * 1000;
                    SourceName = Parameters.ShopName;

                    // Only RodoMode 1 or 2 lets startup continue.
                    if (Parameters.RodoMode != 1 && Parameters.RodoMode != 2)
                    {
                        EventLog.WriteEntry(this.serviceName, "Uwaga. Przed dalszą pracą należy ustawić parametry obsługi RODO.", EventLogEntryType.Error);
                        ServiceTimer.Stop();
                        Stop();
                    }

                    // MODUŁY

                    if (LicenseCheck.ModuleB2B)
                    {
                        // B2B 
                        ModuleB2B = true;
                        // Both the field and Parameters are set, because the field is what gets
                        // copied back after later reloads.
                        Parameters.ModuleB2B = true;
                    }

                    if (LicenseCheck.ModuleMultiStore)
                    {
                        // MultiStore
                        MultiStore = true;
                        StoreList.Clear();
                        // The list is replaced by whatever getStoreList returns;
                        // LicenseCheck.LimitedClients passes on the license's client limit.
                        mst = new MultiStoreTools(ConnectionString, LicenseCheck.LimitedClients);
                        StoreList = mst.getStoreList();
                    }

                    // CheckLicenseModule is true only when the named module appears in the license
                    // and is enabled.
                    if (LicenseCheck.CheckLicenseModule("B2BPriceRules"))
                    {
                        Parameters.ModuleB2BPriceRules = true;
                        ModuleB2BPriceRules = true;
                    }

                    if (LicenseCheck.CheckLicenseModule("B2BDocumentDelivery"))
                    {
                        ModuleB2BDocumentDelivery = true;
                        Parameters.ModuleB2BDocumentDelivery = true;
                    }

                    if (LicenseCheck.CheckLicenseModule("ElneRioAsystent"))
                    {
                        ModuleAsystent = true;
                        Parameters.ModuleAsystent = true;
                    }

                    if (LicenseCheck.CheckLicenseModule("ShopAdvancedStock"))
                    {
                        ModuleShopAdvancedStock = true;
                        Parameters.ModuleShopAdvancedStock = true;
                    }

                    if (LicenseCheck.CheckLicenseModule("StockManagerReservations"))
                    {
                        ModuleStockManagerReservations = true;
                        Parameters.ModuleStockManagerReservations = true;
                    }

                    #endregion

                    #region Konfiguracja wtyczki

                    // The version check is skipped when CurrentVersion is empty.
                    if (!Parameters.VersionOnInstall.Equals(Parameters.CurrentVersion) && !Parameters.CurrentVersion.Equals(""))
                    {
                        EventLog.WriteEntry(this.serviceName, "Program wykrył zmianę wersji bazy danych, która może prowadzić do błędów. Skonfiruguj ponownie połączenie z bazą.", EventLogEntryType.Error);
                        ServiceTimer.Stop();
                        Stop();
                    }
                    // zdefiniuj parametry połaczenia z wtyczką
                    PluginPrestaShop.Configure(
                        ProgramInfo.ConnectionString,
                        Parameters.ShopUrl,
                        Parameters.ShopAuthKey,
                        SourceId,
                        CompanyId
                    );

                    // Only single-store mode tests the shop connection here, and startup succeeds
                    // only when the test returns 1; multi-store mode configures each store
                    // separately on each pass.
                    if (!MultiStore)
                    {
                        if (PluginPrestaShop.CheckConnection(Parameters.ShopUrl, Parameters.ShopAuthKey) != 1)
                        {
                            EventLog.WriteEntry(this.serviceName, "Usługa automatycznej synchronizacji nie może działać prawidłowo. Ustawiono zły adres sklepu internetowego lub klucz autoryzacyjny.", EventLogEntryType.Error);
                            Stop();
                        }
                        else
                        {
                            EventLog.WriteEntry(this.serviceName, "Usługa automatycznej synchronizacji wystartowała prawidłowo.", EventLogEntryType.Information);
                            firstRun = false;
                        }
                        
                    }
                    else
                    {
                        EventLog.WriteEntry(this.serviceName, "Usługa automatycznej synchronizacji wystartowała prawidłowo.", EventLogEntryType.Information);
                        firstRun = false;
                    }

                    #endregion

                }
                else
                {
                    // wykonanie synchronizacji

                    if (MultiStore)
                    {
                        // Multi-store pass: all stores are handled one after another within a
                        // single tick.
                        if (!workInProgress)
                        {
                            // zlecanie nowego zadania
                            currentTry = 0;
                            workInProgress = true;


                            foreach (KeyValuePair<int, string> kvp in StoreList)
                            {
                                int storeId = kvp.Key;
                                string shopName = kvp.Value;

                                

                                // Each store id is used as the source id for the reload, so every
                                // store gets its own ShopUrl and ShopAuthKey; the module flags are
                                // then restored from the fields.
                                Parameters.GetParameters(ConnectionString, storeId, 0);
                                Parameters.ModuleB2B = ModuleB2B;
                                Parameters.ModuleB2BPriceRules = ModuleB2BPriceRules;
                                Parameters.ModuleB2BDocumentDelivery = ModuleB2BDocumentDelivery;
                                Parameters.ModuleAsystent = ModuleAsystent;
                                Parameters.ModuleShopAdvancedStock = ModuleShopAdvancedStock;
                                Parameters.ModuleStockManagerReservations = ModuleStockManagerReservations;

                                PluginPrestaShop.Configure(
                                    ProgramInfo.ConnectionString,
                                    Parameters.ShopUrl,
                                    Parameters.ShopAuthKey,
                                    storeId,
                                    CompanyId
                                );

                                // In this branch a failed buffer preparation is only logged, and
                                // Synchronizuj still runs for the store.
                                if (!PluginPrestaShop.PrepareSendBuffer())
                                {
                                    EventLog.WriteEntry(this.serviceName, "Błąd przygotowania danych do wysyłki.");
                                }
                                PluginPrestaShop.Synchronizuj(PluginPrestaShop.OperationType_SynchronizeAll);


                                // The counter is updated per store, so the last store decides
                                // whether the pass ends at zero. For example, store A failing and
                                // store B clean leaves the count at 0.
                                if (PluginPrestaShop.Bledy.Length > 0)
                                {
                                    EventLog.WriteEntry(this.serviceName, "Uwaga! Wystąpiły błędy w trakcie synchronizacji.\r\n---\r\nSklep: " + shopName + "\r\n" + PluginPrestaShop.Bledy, EventLogEntryType.Error);
                                    ContinuousErrorCount++;
                                }
                                else
                                {
                                    ContinuousErrorCount = 0;
                                }

                            }

                            // Cleared only after every store has been processed.
                            workInProgress = false;

                        }
                        else
                        {
                            // zadanie trwa...
                            currentTry++;
                            // Busy tick: counts toward releasing the flag after more than maxTries
                            // ticks.
                            if (currentTry > maxTries)
                            {
                                currentTry = 0;
                                workInProgress = false;
                            }
                        }
                    }
                    else
                    {
                        // bez MultiStore
                        if (!workInProgress)
                        {
                            // zlecanie nowego zadania
                            currentTry = 0;
                            workInProgress = true;

                            // Single-store pass: reloads the settings for SourceId and restores
                            // the module flags before configuring the plugin.
                            Parameters.GetParameters(ConnectionString, SourceId, 0);
                            Parameters.ModuleB2B = ModuleB2B;
                            Parameters.ModuleB2BPriceRules = ModuleB2BPriceRules;
                            Parameters.ModuleAsystent = ModuleAsystent;
                            Parameters.ModuleShopAdvancedStock = ModuleShopAdvancedStock;
                            Parameters.ModuleStockManagerReservations = ModuleStockManagerReservations;

                            Parameters.ModuleB2BDocumentDelivery = ModuleB2BDocumentDelivery;

                            PluginPrestaShop.Configure(
                                ProgramInfo.ConnectionString,
                                Parameters.ShopUrl,
                                Parameters.ShopAuthKey,
                                SourceId, 
                                CompanyId
                            );

                            // Synchronizuj runs only when the buffer was prepared. Otherwise Bledy
                            // gets a message, so the check below logs it and counts it as an
                            // error.
                            if (PluginPrestaShop.PrepareSendBuffer())
                            {
                                PluginPrestaShop.Synchronizuj(PluginPrestaShop.OperationType_SynchronizeAll);
                            }
                            else
                            {
                                PluginPrestaShop.Bledy = "Błąd przygotowania danych do wysyłki.";
                            }


                            if (PluginPrestaShop.Bledy.Length > 0)
                            {
                                EventLog.WriteEntry(this.serviceName, "Uwaga! Wystąpiły błędy w trakcie synchronizacji.\r\n---\r\n" + PluginPrestaShop.Bledy, EventLogEntryType.Error);
                                ContinuousErrorCount++;
                            }
                            else
                            {
                                ContinuousErrorCount = 0;
                            }

                            workInProgress = false;

                        }
                        else
                        {
                            // zadanie trwa...
                            currentTry++;
                            if (currentTry > maxTries)
                            {
                                currentTry = 0;
                                workInProgress = false;
                            }
                        }
                    }

                    // The stop happens on the 31st consecutive error. Only ticks that reach this
                    // point test it, not the catch block.
                    if (ContinuousErrorCount > 30)
                    {
                        EventLog.WriteEntry(this.serviceName, "Usługa zostala zatrzymana z powodu zbyt wielu wystąpień błędów.", EventLogEntryType.Warning);
                        Stop();
                    }

                }
            }
            catch (Exception ex)
            {
                // Clearing the flag lets the next tick start a new pass instead of counting it as
                // busy.
                workInProgress = false;
                ContinuousErrorCount++;
                EventLog.WriteEntry(this.serviceName, "Błąd." + ex.Message, EventLogEntryType.Error);
            }

        }

        /// <summary>
        /// Disposes the designer container before the base ServiceBase cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets ServiceName from ProgramInfo.ServiceName, which matches the name CalvoBexInstaller
        /// registers, so the service control manager can find this service.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ServiceName = ElneRio.ProgramInfo.ServiceName;
        }
    }
}
