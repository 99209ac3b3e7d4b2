namespace ElneRio
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.elneRioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametryProgramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polaczenieZBazaDanychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.zamknijToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbShopUrl = new System.Windows.Forms.Label();
            this.lbDatabaseName = new System.Windows.Forms.Label();
            this.lbServiceStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btSynchronize = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.elneRioToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.parametryProgramuToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.polaczenieZBazaDanychToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.logProgramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.operacjeSerwisoweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zerujDateSynchronizacjiProduktówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zaznaczZbiorczoTowaryDoEksportuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zaznaczZbiorczoDoEksportuTowaryDostępneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zerujDateSynchronizacjiKlientówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.wczytajSkryptSerwisowyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.zresetujKonfiguracjęProgramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.logSynchronizacjiProduktówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszLogDoPlikuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wyczyśćLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.kontrolaIntegralnościDanychProduktówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zarzadzaniePowiazaniamiProduktowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wykonajKontrolePowiazanProduktowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usunPowiazanieProduktuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zarzadzaniePowiazaniamiKontKlientowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.ręcznyImportZamówieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operacjeB2BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zbiorczyEksportDokumentówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usuwanieDokumentówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tworzenieKontKlientówWSklepieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.zamknijToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramieToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.lbShopName = new System.Windows.Forms.Label();
            this.cbShopList = new System.Windows.Forms.ComboBox();
            this.ustawieniaRODOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // elneRioToolStripMenuItem
            // 
            this.elneRioToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parametryProgramuToolStripMenuItem,
            this.polaczenieZBazaDanychToolStripMenuItem,
            this.toolStripSeparator1,
            this.zamknijToolStripMenuItem});
            this.elneRioToolStripMenuItem.Name = "elneRioToolStripMenuItem";
            this.elneRioToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.elneRioToolStripMenuItem.Text = "ElneRio";
            // 
            // parametryProgramuToolStripMenuItem
            // 
            this.parametryProgramuToolStripMenuItem.Name = "parametryProgramuToolStripMenuItem";
            this.parametryProgramuToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.parametryProgramuToolStripMenuItem.Text = "Parametry programu";
            // 
            // polaczenieZBazaDanychToolStripMenuItem
            // 
            this.polaczenieZBazaDanychToolStripMenuItem.Name = "polaczenieZBazaDanychToolStripMenuItem";
            this.polaczenieZBazaDanychToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.polaczenieZBazaDanychToolStripMenuItem.Text = "Połączenie z bazą danych";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
            // 
            // zamknijToolStripMenuItem
            // 
            this.zamknijToolStripMenuItem.Name = "zamknijToolStripMenuItem";
            this.zamknijToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.zamknijToolStripMenuItem.Text = "Zamknij";
            // 
            // oProgramieToolStripMenuItem
            // 
            this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
            this.oProgramieToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.oProgramieToolStripMenuItem.Text = "O programie";
            // 
            // lbShopUrl
            // 
            this.lbShopUrl.AutoSize = true;
            this.lbShopUrl.BackColor = System.Drawing.Color.Transparent;
            this.lbShopUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbShopUrl.Location = new System.Drawing.Point(115, 212);
            this.lbShopUrl.Name = "lbShopUrl";
            this.lbShopUrl.Size = new System.Drawing.Size(90, 13);
            this.lbShopUrl.TabIndex = 1;
            this.lbShopUrl.Text = "brak informacji";
            // 
            // lbDatabaseName
            // 
            this.lbDatabaseName.AutoSize = true;
            this.lbDatabaseName.BackColor = System.Drawing.Color.Transparent;
            this.lbDatabaseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDatabaseName.Location = new System.Drawing.Point(115, 235);
            this.lbDatabaseName.Name = "lbDatabaseName";
            this.lbDatabaseName.Size = new System.Drawing.Size(90, 13);
            this.lbDatabaseName.TabIndex = 2;
            this.lbDatabaseName.Text = "brak informacji";
            // 
            // lbServiceStatus
            // 
            this.lbServiceStatus.AutoSize = true;
            this.lbServiceStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbServiceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbServiceStatus.Location = new System.Drawing.Point(154, 258);
            this.lbServiceStatus.Name = "lbServiceStatus";
            this.lbServiceStatus.Size = new System.Drawing.Size(90, 13);
            this.lbServiceStatus.TabIndex = 3;
            this.lbServiceStatus.Text = "brak informacji";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 212);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Adres sklepu (API):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 235);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Baza danych:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(12, 258);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Aktualizacja automatyczna:";
            // 
            // btSynchronize
            // 
            this.btSynchronize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSynchronize.Image = global::ElneRio.Properties.Resources.ikonasynchro;
            this.btSynchronize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSynchronize.Location = new System.Drawing.Point(149, 98);
            this.btSynchronize.Name = "btSynchronize";
            this.btSynchronize.Size = new System.Drawing.Size(138, 39);
            this.btSynchronize.TabIndex = 7;
            this.btSynchronize.Text = "      Synchronizuj";
            this.btSynchronize.UseVisualStyleBackColor = true;
            this.btSynchronize.Click += new System.EventHandler(this.btSynchronize_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.elneRioToolStripMenuItem1,
            this.oProgramieToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(444, 24);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // elneRioToolStripMenuItem1
            // 
            this.elneRioToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parametryProgramuToolStripMenuItem1,
            this.polaczenieZBazaDanychToolStripMenuItem1,
            this.ustawieniaRODOToolStripMenuItem,
            this.toolStripSeparator2,
            this.logProgramuToolStripMenuItem,
            this.toolStripSeparator3,
            this.operacjeSerwisoweToolStripMenuItem,
            this.operacjeB2BToolStripMenuItem,
            this.toolStripSeparator4,
            this.zamknijToolStripMenuItem1});
            this.elneRioToolStripMenuItem1.Name = "elneRioToolStripMenuItem1";
            this.elneRioToolStripMenuItem1.Size = new System.Drawing.Size(76, 20);
            this.elneRioToolStripMenuItem1.Text = "ElneRio";
            // 
            // parametryProgramuToolStripMenuItem1
            // 
            this.parametryProgramuToolStripMenuItem1.Name = "parametryProgramuToolStripMenuItem1";
            this.parametryProgramuToolStripMenuItem1.Size = new System.Drawing.Size(207, 22);
            this.parametryProgramuToolStripMenuItem1.Text = "Parametry programu";
            this.parametryProgramuToolStripMenuItem1.Click += new System.EventHandler(this.parametryProgramuToolStripMenuItem1_Click);
            // 
            // polaczenieZBazaDanychToolStripMenuItem1
            // 
            this.polaczenieZBazaDanychToolStripMenuItem1.Name = "polaczenieZBazaDanychToolStripMenuItem1";
            this.polaczenieZBazaDanychToolStripMenuItem1.Size = new System.Drawing.Size(207, 22);
            this.polaczenieZBazaDanychToolStripMenuItem1.Text = "Połączenie z bazą danych";
            this.polaczenieZBazaDanychToolStripMenuItem1.Click += new System.EventHandler(this.polaczenieZBazaDanychToolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(204, 6);
            // 
            // logProgramuToolStripMenuItem
            // 
            this.logProgramuToolStripMenuItem.Name = "logProgramuToolStripMenuItem";
            this.logProgramuToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.logProgramuToolStripMenuItem.Text = "Log programu";
            this.logProgramuToolStripMenuItem.Click += new System.EventHandler(this.logProgramuToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(204, 6);
            // 
            // operacjeSerwisoweToolStripMenuItem
            // 
            this.operacjeSerwisoweToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zerujDateSynchronizacjiProduktówToolStripMenuItem,
            this.zaznaczZbiorczoTowaryDoEksportuToolStripMenuItem,
            this.zaznaczZbiorczoDoEksportuTowaryDostępneToolStripMenuItem,
            this.zerujDateSynchronizacjiKlientówToolStripMenuItem,
            this.toolStripSeparator5,
            this.wczytajSkryptSerwisowyToolStripMenuItem,
            this.toolStripSeparator6,
            this.zresetujKonfiguracjęProgramuToolStripMenuItem,
            this.toolStripSeparator7,
            this.logSynchronizacjiProduktówToolStripMenuItem,
            this.toolStripSeparator8,
            this.kontrolaIntegralnościDanychProduktówToolStripMenuItem,
            this.zarzadzaniePowiazaniamiKontKlientowToolStripMenuItem,
            this.toolStripSeparator9,
            this.ręcznyImportZamówieniaToolStripMenuItem});
            this.operacjeSerwisoweToolStripMenuItem.Name = "operacjeSerwisoweToolStripMenuItem";
            this.operacjeSerwisoweToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.operacjeSerwisoweToolStripMenuItem.Text = "Operacje serwisowe";
            // 
            // zerujDateSynchronizacjiProduktówToolStripMenuItem
            // 
            this.zerujDateSynchronizacjiProduktówToolStripMenuItem.Name = "zerujDateSynchronizacjiProduktówToolStripMenuItem";
            this.zerujDateSynchronizacjiProduktówToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.zerujDateSynchronizacjiProduktówToolStripMenuItem.Text = "Zeruj date synchronizacji produktów";
            this.zerujDateSynchronizacjiProduktówToolStripMenuItem.Click += new System.EventHandler(this.zerujDateSynchronizacjiProduktówToolStripMenuItem_Click);
            // 
            // zaznaczZbiorczoTowaryDoEksportuToolStripMenuItem
            // 
            this.zaznaczZbiorczoTowaryDoEksportuToolStripMenuItem.Name = "zaznaczZbiorczoTowaryDoEksportuToolStripMenuItem";
            this.zaznaczZbiorczoTowaryDoEksportuToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.zaznaczZbiorczoTowaryDoEksportuToolStripMenuItem.Text = "Zaznacz zbiorczo produkty do eksportu";
            this.zaznaczZbiorczoTowaryDoEksportuToolStripMenuItem.Click += new System.EventHandler(this.zaznaczZbiorczoTowaryDoEksportuToolStripMenuItem_Click);
            // 
            // zaznaczZbiorczoDoEksportuTowaryDostępneToolStripMenuItem
            // 
            this.zaznaczZbiorczoDoEksportuTowaryDostępneToolStripMenuItem.Name = "zaznaczZbiorczoDoEksportuTowaryDostępneToolStripMenuItem";
            this.zaznaczZbiorczoDoEksportuTowaryDostępneToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.zaznaczZbiorczoDoEksportuTowaryDostępneToolStripMenuItem.Text = "Zaznacz zbiorczo do eksportu produkty dostępne";
            this.zaznaczZbiorczoDoEksportuTowaryDostępneToolStripMenuItem.Click += new System.EventHandler(this.zaznaczZbiorczoDoEksportuTowaryDostępneToolStripMenuItem_Click);
            // 
            // zerujDateSynchronizacjiKlientówToolStripMenuItem
            // 
            this.zerujDateSynchronizacjiKlientówToolStripMenuItem.Name = "zerujDateSynchronizacjiKlientówToolStripMenuItem";
            this.zerujDateSynchronizacjiKlientówToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.zerujDateSynchronizacjiKlientówToolStripMenuItem.Text = "Zeruj date synchronizacji klientów";
            this.zerujDateSynchronizacjiKlientówToolStripMenuItem.Visible = false;
            this.zerujDateSynchronizacjiKlientówToolStripMenuItem.Click += new System.EventHandler(this.zerujDateSynchronizacjiKlientówToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(329, 6);
            // 
            // wczytajSkryptSerwisowyToolStripMenuItem
            // 
            this.wczytajSkryptSerwisowyToolStripMenuItem.Name = "wczytajSkryptSerwisowyToolStripMenuItem";
            this.wczytajSkryptSerwisowyToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.wczytajSkryptSerwisowyToolStripMenuItem.Text = "Uruchom skrypt serwisowy";
            this.wczytajSkryptSerwisowyToolStripMenuItem.Click += new System.EventHandler(this.wczytajSkryptSerwisowyToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(329, 6);
            // 
            // zresetujKonfiguracjęProgramuToolStripMenuItem
            // 
            this.zresetujKonfiguracjęProgramuToolStripMenuItem.Name = "zresetujKonfiguracjęProgramuToolStripMenuItem";
            this.zresetujKonfiguracjęProgramuToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.zresetujKonfiguracjęProgramuToolStripMenuItem.Text = "Zresetuj konfigurację programu";
            this.zresetujKonfiguracjęProgramuToolStripMenuItem.Click += new System.EventHandler(this.zresetujKonfiguracjęProgramuToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(329, 6);
            // 
            // logSynchronizacjiProduktówToolStripMenuItem
            // 
            this.logSynchronizacjiProduktówToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zapiszLogDoPlikuToolStripMenuItem,
            this.wyczyśćLogToolStripMenuItem});
            this.logSynchronizacjiProduktówToolStripMenuItem.Name = "logSynchronizacjiProduktówToolStripMenuItem";
            this.logSynchronizacjiProduktówToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.logSynchronizacjiProduktówToolStripMenuItem.Text = "Log synchronizacji produktów";
            // 
            // zapiszLogDoPlikuToolStripMenuItem
            // 
            this.zapiszLogDoPlikuToolStripMenuItem.Name = "zapiszLogDoPlikuToolStripMenuItem";
            this.zapiszLogDoPlikuToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.zapiszLogDoPlikuToolStripMenuItem.Text = "Zapisz log do pliku";
            this.zapiszLogDoPlikuToolStripMenuItem.Click += new System.EventHandler(this.zapiszLogDoPlikuToolStripMenuItem_Click);
            // 
            // wyczyśćLogToolStripMenuItem
            // 
            this.wyczyśćLogToolStripMenuItem.Name = "wyczyśćLogToolStripMenuItem";
            this.wyczyśćLogToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.wyczyśćLogToolStripMenuItem.Text = "Wyczyść log";
            this.wyczyśćLogToolStripMenuItem.Click += new System.EventHandler(this.wyczyscLogToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(329, 6);
            // 
            // kontrolaIntegralnościDanychProduktówToolStripMenuItem
            // 
            this.kontrolaIntegralnościDanychProduktówToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zarzadzaniePowiazaniamiProduktowToolStripMenuItem,
            this.wykonajKontrolePowiazanProduktowToolStripMenuItem,
            this.usunPowiazanieProduktuToolStripMenuItem});
            this.kontrolaIntegralnościDanychProduktówToolStripMenuItem.Name = "kontrolaIntegralnościDanychProduktówToolStripMenuItem";
            this.kontrolaIntegralnościDanychProduktówToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.kontrolaIntegralnościDanychProduktówToolStripMenuItem.Text = "Powiązania produktów";
            // 
            // zarzadzaniePowiazaniamiProduktowToolStripMenuItem
            // 
            this.zarzadzaniePowiazaniamiProduktowToolStripMenuItem.Name = "zarzadzaniePowiazaniamiProduktowToolStripMenuItem";
            this.zarzadzaniePowiazaniamiProduktowToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.zarzadzaniePowiazaniamiProduktowToolStripMenuItem.Text = "Zarządzanie powiązaniami produktów";
            this.zarzadzaniePowiazaniamiProduktowToolStripMenuItem.Click += new System.EventHandler(this.zarzadzaniePowiazaniamiProduktowToolStripMenuItem_Click);
            // 
            // wykonajKontrolePowiazanProduktowToolStripMenuItem
            // 
            this.wykonajKontrolePowiazanProduktowToolStripMenuItem.Name = "wykonajKontrolePowiazanProduktowToolStripMenuItem";
            this.wykonajKontrolePowiazanProduktowToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.wykonajKontrolePowiazanProduktowToolStripMenuItem.Text = "Wykonaj kontrole powiązań produktów";
            this.wykonajKontrolePowiazanProduktowToolStripMenuItem.Click += new System.EventHandler(this.wykonajKontrolePowiazanProduktowToolStripMenuItem_Click);
            // 
            // usunPowiazanieProduktuToolStripMenuItem
            // 
            this.usunPowiazanieProduktuToolStripMenuItem.Name = "usunPowiazanieProduktuToolStripMenuItem";
            this.usunPowiazanieProduktuToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.usunPowiazanieProduktuToolStripMenuItem.Text = "Usuń powiązanie produktu";
            this.usunPowiazanieProduktuToolStripMenuItem.Click += new System.EventHandler(this.usunPowiazanieProduktuToolStripMenuItem_Click);
            // 
            // zarzadzaniePowiazaniamiKontKlientowToolStripMenuItem
            // 
            this.zarzadzaniePowiazaniamiKontKlientowToolStripMenuItem.Name = "zarzadzaniePowiazaniamiKontKlientowToolStripMenuItem";
            this.zarzadzaniePowiazaniamiKontKlientowToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.zarzadzaniePowiazaniamiKontKlientowToolStripMenuItem.Text = "Zarzadząnie powiązaniami kont klientów";
            this.zarzadzaniePowiazaniamiKontKlientowToolStripMenuItem.Click += new System.EventHandler(this.zarzadzaniePowiazaniamiKontKlientowToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(329, 6);
            // 
            // ręcznyImportZamówieniaToolStripMenuItem
            // 
            this.ręcznyImportZamówieniaToolStripMenuItem.Name = "ręcznyImportZamówieniaToolStripMenuItem";
            this.ręcznyImportZamówieniaToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.ręcznyImportZamówieniaToolStripMenuItem.Text = "Ręczny import zamówienia";
            this.ręcznyImportZamówieniaToolStripMenuItem.Click += new System.EventHandler(this.ręcznyImportZamówieniaToolStripMenuItem_Click);
            // 
            // operacjeB2BToolStripMenuItem
            // 
            this.operacjeB2BToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zbiorczyEksportDokumentówToolStripMenuItem,
            this.usuwanieDokumentówToolStripMenuItem,
            this.toolStripSeparator10,
            this.tworzenieKontKlientówWSklepieToolStripMenuItem});
            this.operacjeB2BToolStripMenuItem.Name = "operacjeB2BToolStripMenuItem";
            this.operacjeB2BToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.operacjeB2BToolStripMenuItem.Text = "Operacje B2B";
            // 
            // zbiorczyEksportDokumentówToolStripMenuItem
            // 
            this.zbiorczyEksportDokumentówToolStripMenuItem.Name = "zbiorczyEksportDokumentówToolStripMenuItem";
            this.zbiorczyEksportDokumentówToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.zbiorczyEksportDokumentówToolStripMenuItem.Text = "Zbiorczy eksport dokumentów";
            this.zbiorczyEksportDokumentówToolStripMenuItem.Click += new System.EventHandler(this.zbiorczyEksportDokumentówToolStripMenuItem_Click);
            // 
            // usuwanieDokumentówToolStripMenuItem
            // 
            this.usuwanieDokumentówToolStripMenuItem.Name = "usuwanieDokumentówToolStripMenuItem";
            this.usuwanieDokumentówToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.usuwanieDokumentówToolStripMenuItem.Text = "Usuwanie dokumentów";
            this.usuwanieDokumentówToolStripMenuItem.Click += new System.EventHandler(this.usuwanieDokumentówToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(250, 6);
            // 
            // tworzenieKontKlientówWSklepieToolStripMenuItem
            // 
            this.tworzenieKontKlientówWSklepieToolStripMenuItem.Name = "tworzenieKontKlientówWSklepieToolStripMenuItem";
            this.tworzenieKontKlientówWSklepieToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.tworzenieKontKlientówWSklepieToolStripMenuItem.Text = "Tworzenie kont klientów w sklepie";
            this.tworzenieKontKlientówWSklepieToolStripMenuItem.Click += new System.EventHandler(this.tworzenieKontKlientówWSklepieToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(204, 6);
            // 
            // zamknijToolStripMenuItem1
            // 
            this.zamknijToolStripMenuItem1.Name = "zamknijToolStripMenuItem1";
            this.zamknijToolStripMenuItem1.Size = new System.Drawing.Size(207, 22);
            this.zamknijToolStripMenuItem1.Text = "Zamknij";
            this.zamknijToolStripMenuItem1.Click += new System.EventHandler(this.zamknijToolStripMenuItem1_Click);
            // 
            // oProgramieToolStripMenuItem1
            // 
            this.oProgramieToolStripMenuItem1.Name = "oProgramieToolStripMenuItem1";
            this.oProgramieToolStripMenuItem1.Size = new System.Drawing.Size(86, 20);
            this.oProgramieToolStripMenuItem1.Text = "O programie";
            this.oProgramieToolStripMenuItem1.Click += new System.EventHandler(this.oProgramieToolStripMenuItem1_Click);
            // 
            // lbShopName
            // 
            this.lbShopName.AutoSize = true;
            this.lbShopName.BackColor = System.Drawing.Color.Transparent;
            this.lbShopName.Location = new System.Drawing.Point(191, 30);
            this.lbShopName.Name = "lbShopName";
            this.lbShopName.Size = new System.Drawing.Size(80, 13);
            this.lbShopName.TabIndex = 20;
            this.lbShopName.Text = "Wybrany sklep:";
            this.lbShopName.Visible = false;
            // 
            // cbShopList
            // 
            this.cbShopList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShopList.FormattingEnabled = true;
            this.cbShopList.Location = new System.Drawing.Point(277, 27);
            this.cbShopList.Name = "cbShopList";
            this.cbShopList.Size = new System.Drawing.Size(155, 21);
            this.cbShopList.TabIndex = 19;
            this.cbShopList.Visible = false;
            this.cbShopList.SelectedIndexChanged += new System.EventHandler(this.cbShopList_SelectedIndexChanged);
            // 
            // ustawieniaRODOToolStripMenuItem
            // 
            this.ustawieniaRODOToolStripMenuItem.Name = "ustawieniaRODOToolStripMenuItem";
            this.ustawieniaRODOToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.ustawieniaRODOToolStripMenuItem.Text = "Ustawienia RODO";
            this.ustawieniaRODOToolStripMenuItem.Click += new System.EventHandler(this.ustawieniaRODOToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = global::ElneRio.Properties.Resources.tlo_presta_wfmag;
            this.ClientSize = new System.Drawing.Size(444, 287);
            this.Controls.Add(this.lbShopName);
            this.Controls.Add(this.cbShopList);
            this.Controls.Add(this.btSynchronize);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbServiceStatus);
            this.Controls.Add(this.lbDatabaseName);
            this.Controls.Add(this.lbShopUrl);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ElneRio: PrestaShop - WF-MAG";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripMenuItem elneRioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parametryProgramuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem polaczenieZBazaDanychToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem zamknijToolStripMenuItem;
        private System.Windows.Forms.Label lbShopUrl;
        private System.Windows.Forms.Label lbDatabaseName;
        private System.Windows.Forms.Label lbServiceStatus;
        private System.Windows.Forms.ToolStripMenuItem oProgramieToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btSynchronize;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem elneRioToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem parametryProgramuToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem polaczenieZBazaDanychToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem logProgramuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem zamknijToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem oProgramieToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem operacjeSerwisoweToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zerujDateSynchronizacjiProduktówToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem wczytajSkryptSerwisowyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem zresetujKonfiguracjęProgramuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem logSynchronizacjiProduktówToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zapiszLogDoPlikuToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem wyczyśćLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zaznaczZbiorczoTowaryDoEksportuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zaznaczZbiorczoDoEksportuTowaryDostępneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kontrolaIntegralnościDanychProduktówToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wykonajKontrolePowiazanProduktowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usunPowiazanieProduktuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zarzadzaniePowiazaniamiProduktowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem zarzadzaniePowiazaniamiKontKlientowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem ręcznyImportZamówieniaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem operacjeB2BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zbiorczyEksportDokumentówToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usuwanieDokumentówToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem tworzenieKontKlientówWSklepieToolStripMenuItem;
        private System.Windows.Forms.Label lbShopName;
        private System.Windows.Forms.ComboBox cbShopList;
        private System.Windows.Forms.ToolStripMenuItem zerujDateSynchronizacjiKlientówToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ustawieniaRODOToolStripMenuItem;
    }
}
