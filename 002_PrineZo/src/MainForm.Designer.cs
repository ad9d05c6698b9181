/// <summary>
/// Rozvržení hlavního formuláře: tři průvodci a stránka protokolu v tabControl03. Každý průvodce má
/// svou odkládací záložku (mainTabs2, tabControl01, mainTabs) v panelu, do kterého kód přesouvá
/// ovládací prvky zobrazené stránky.
/// </summary>
public sealed partial class MainForm
{
	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.tabControl03 = new System.Windows.Forms.TabControl();
		this.panel01 = new System.Windows.Forms.Panel();
		this.button01 = new System.Windows.Forms.Button();
		this.button02 = new System.Windows.Forms.Button();
		this.button03 = new System.Windows.Forms.Button();
		this.tabPage16 = new System.Windows.Forms.TabPage();
		this.tabPage10 = new System.Windows.Forms.TabPage();
		this.tabPage17 = new System.Windows.Forms.TabPage();
		this.tabPage09 = new System.Windows.Forms.TabPage();
		this.logBrowser = new System.Windows.Forms.WebBrowser();
		this.panel06 = new System.Windows.Forms.Panel();
		this.panel07 = new System.Windows.Forms.Panel();
		this.descriptionBox = new System.Windows.Forms.TextBox();
		this.button11 = new System.Windows.Forms.Button();
		this.button09 = new System.Windows.Forms.Button();
		this.caseCancelButton = new System.Windows.Forms.Button();
		this.caseStatusLabel = new System.Windows.Forms.Label();
		this.caseProgressLabel = new System.Windows.Forms.Label();
		this.checkProgress = new System.Windows.Forms.ProgressBar();
		this.mainTabs2 = new System.Windows.Forms.TabControl();
		this.tabPage42 = new System.Windows.Forms.TabPage();
		this.listView14 = new System.Windows.Forms.ListView();
		this.validationMessageBox = new System.Windows.Forms.TextBox();
		this.tabPage43 = new System.Windows.Forms.TabPage();
		this.courtBox = new System.Windows.Forms.TextBox();
		this.referenceBox = new System.Windows.Forms.TextBox();
		this.comboBox32 = new System.Windows.Forms.ComboBox();
		this.entryList = new System.Windows.Forms.ListView();
		this.tabPage52 = new System.Windows.Forms.TabPage();
		this.listView18 = new System.Windows.Forms.ListView();
		this.tabPage44 = new System.Windows.Forms.TabPage();
		this.fileList = new System.Windows.Forms.ListView();
		this.button45 = new System.Windows.Forms.Button();
		this.button46 = new System.Windows.Forms.Button();
		this.button47 = new System.Windows.Forms.Button();
		this.codeCombo = new System.Windows.Forms.ComboBox();
		this.comboBox33 = new System.Windows.Forms.ComboBox();
		this.comboBox35 = new System.Windows.Forms.ComboBox();
		this.tabPage45 = new System.Windows.Forms.TabPage();
		this.comboBox36 = new System.Windows.Forms.ComboBox();
		this.button48 = new System.Windows.Forms.Button();
		this.button50 = new System.Windows.Forms.Button();
		this.itemList = new System.Windows.Forms.ListView();
		this.tabPage51 = new System.Windows.Forms.TabPage();
		this.richTextBox05 = new System.Windows.Forms.RichTextBox();
		this.descriptionText = new System.Windows.Forms.RichTextBox();
		this.tabPage46 = new System.Windows.Forms.TabPage();
		this.sourceFileBox = new System.Windows.Forms.TextBox();
		this.button51 = new System.Windows.Forms.Button();
		this.targetFileBox = new System.Windows.Forms.TextBox();
		this.button52 = new System.Windows.Forms.Button();
		this.configFileBox = new System.Windows.Forms.TextBox();
		this.button53 = new System.Windows.Forms.Button();
		this.purposeBox = new System.Windows.Forms.TextBox();
		this.actionCombo = new System.Windows.Forms.ComboBox();
		this.tabPage50 = new System.Windows.Forms.TabPage();
		this.certificatePathBox = new System.Windows.Forms.TextBox();
		this.certificatePasswordBox = new System.Windows.Forms.TextBox();
		this.tabPage49 = new System.Windows.Forms.TabPage();
		this.resultBox = new System.Windows.Forms.TextBox();
		this.tabPage47 = new System.Windows.Forms.TabPage();
		this.outputBox = new System.Windows.Forms.RichTextBox();
		this.button54 = new System.Windows.Forms.Button();
		this.tabPage48 = new System.Windows.Forms.TabPage();
		this.outputText = new System.Windows.Forms.RichTextBox();
		this.button55 = new System.Windows.Forms.Button();
		this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
		this.panel04 = new System.Windows.Forms.Panel();
		this.panel02 = new System.Windows.Forms.Panel();
		this.settingsHeaderBox = new System.Windows.Forms.TextBox();
		this.button08 = new System.Windows.Forms.Button();
		this.button06 = new System.Windows.Forms.Button();
		this.button07 = new System.Windows.Forms.Button();
		this.tabControl01 = new System.Windows.Forms.TabControl();
		this.tabPage11 = new System.Windows.Forms.TabPage();
		this.listView03 = new System.Windows.Forms.ListView();
		this.tabPage12 = new System.Windows.Forms.TabPage();
		this.primaryInputBox = new System.Windows.Forms.TextBox();
		this.passwordBox = new System.Windows.Forms.TextBox();
		this.tabPage13 = new System.Windows.Forms.TabPage();
		this.textBox23 = new System.Windows.Forms.TextBox();
		this.textBox22 = new System.Windows.Forms.TextBox();
		this.textBox25 = new System.Windows.Forms.TextBox();
		this.textBox24 = new System.Windows.Forms.TextBox();
		this.tabPage14 = new System.Windows.Forms.TabPage();
		this.certificatePathDefaultBox = new System.Windows.Forms.TextBox();
		this.certificatePasswordDefaultBox = new System.Windows.Forms.TextBox();
		this.checkBox11 = new System.Windows.Forms.CheckBox();
		this.tabPage41 = new System.Windows.Forms.TabPage();
		this.textBox89 = new System.Windows.Forms.TextBox();
		this.button35 = new System.Windows.Forms.Button();
		this.tabPage39 = new System.Windows.Forms.TabPage();
		this.comboBox24 = new System.Windows.Forms.ComboBox();
		this.tabPage40 = new System.Windows.Forms.TabPage();
		this.textBox88 = new System.Windows.Forms.TextBox();
		this.button34 = new System.Windows.Forms.Button();
		this.tabPage32 = new System.Windows.Forms.TabPage();
		this.comboBox13 = new System.Windows.Forms.ComboBox();
		this.comboBox23 = new System.Windows.Forms.ComboBox();
		this.textBox81 = new System.Windows.Forms.TextBox();
		this.textBox82 = new System.Windows.Forms.TextBox();
		this.textBox83 = new System.Windows.Forms.TextBox();
		this.tabPage33 = new System.Windows.Forms.TabPage();
		this.textBox42 = new System.Windows.Forms.TextBox();
		this.textBox41 = new System.Windows.Forms.TextBox();
		this.textBox40 = new System.Windows.Forms.TextBox();
		this.textBox39 = new System.Windows.Forms.TextBox();
		this.dateTimePicker01 = new System.Windows.Forms.DateTimePicker();
		this.textBox45 = new System.Windows.Forms.TextBox();
		this.textBox47 = new System.Windows.Forms.TextBox();
		this.textBox46 = new System.Windows.Forms.TextBox();
		this.textBox52 = new System.Windows.Forms.TextBox();
		this.textBox51 = new System.Windows.Forms.TextBox();
		this.comboBox15 = new System.Windows.Forms.ComboBox();
		this.textBox84 = new System.Windows.Forms.TextBox();
		this.textBox50 = new System.Windows.Forms.TextBox();
		this.textBox49 = new System.Windows.Forms.TextBox();
		this.textBox48 = new System.Windows.Forms.TextBox();
		this.comboBox16 = new System.Windows.Forms.ComboBox();
		this.tabPage34 = new System.Windows.Forms.TabPage();
		this.textBox55 = new System.Windows.Forms.TextBox();
		this.textBox54 = new System.Windows.Forms.TextBox();
		this.textBox53 = new System.Windows.Forms.TextBox();
		this.textBox101 = new System.Windows.Forms.TextBox();
		this.textBox100 = new System.Windows.Forms.TextBox();
		this.textBox60 = new System.Windows.Forms.TextBox();
		this.textBox59 = new System.Windows.Forms.TextBox();
		this.comboBox18 = new System.Windows.Forms.ComboBox();
		this.textBox85 = new System.Windows.Forms.TextBox();
		this.textBox58 = new System.Windows.Forms.TextBox();
		this.textBox57 = new System.Windows.Forms.TextBox();
		this.textBox56 = new System.Windows.Forms.TextBox();
		this.comboBox17 = new System.Windows.Forms.ComboBox();
		this.tabPage35 = new System.Windows.Forms.TabPage();
		this.comboBox14 = new System.Windows.Forms.ComboBox();
		this.tabPage38 = new System.Windows.Forms.TabPage();
		this.textBox72 = new System.Windows.Forms.TextBox();
		this.textBox71 = new System.Windows.Forms.TextBox();
		this.textBox70 = new System.Windows.Forms.TextBox();
		this.textBox69 = new System.Windows.Forms.TextBox();
		this.dateTimePicker02 = new System.Windows.Forms.DateTimePicker();
		this.textBox68 = new System.Windows.Forms.TextBox();
		this.textBox67 = new System.Windows.Forms.TextBox();
		this.textBox66 = new System.Windows.Forms.TextBox();
		this.textBox65 = new System.Windows.Forms.TextBox();
		this.textBox64 = new System.Windows.Forms.TextBox();
		this.comboBox20 = new System.Windows.Forms.ComboBox();
		this.textBox86 = new System.Windows.Forms.TextBox();
		this.textBox63 = new System.Windows.Forms.TextBox();
		this.textBox62 = new System.Windows.Forms.TextBox();
		this.textBox61 = new System.Windows.Forms.TextBox();
		this.comboBox19 = new System.Windows.Forms.ComboBox();
		this.tabPage36 = new System.Windows.Forms.TabPage();
		this.textBox75 = new System.Windows.Forms.TextBox();
		this.textBox74 = new System.Windows.Forms.TextBox();
		this.textBox73 = new System.Windows.Forms.TextBox();
		this.textBox103 = new System.Windows.Forms.TextBox();
		this.textBox102 = new System.Windows.Forms.TextBox();
		this.textBox80 = new System.Windows.Forms.TextBox();
		this.textBox79 = new System.Windows.Forms.TextBox();
		this.comboBox22 = new System.Windows.Forms.ComboBox();
		this.textBox87 = new System.Windows.Forms.TextBox();
		this.textBox78 = new System.Windows.Forms.TextBox();
		this.textBox77 = new System.Windows.Forms.TextBox();
		this.textBox76 = new System.Windows.Forms.TextBox();
		this.comboBox21 = new System.Windows.Forms.ComboBox();
		this.tabPage37 = new System.Windows.Forms.TabPage();
		this.tabPage15 = new System.Windows.Forms.TabPage();
		this.listBox03 = new System.Windows.Forms.ListBox();
		this.columnHeader03 = new System.Windows.Forms.ColumnHeader();
		this.contentHost = new System.Windows.Forms.Panel();
		this.panel11 = new System.Windows.Forms.Panel();
		this.headerBox = new System.Windows.Forms.TextBox();
		this.button32 = new System.Windows.Forms.Button();
		this.actionButton = new System.Windows.Forms.Button();
		this.documentCancelButton = new System.Windows.Forms.Button();
		this.statusLabel = new System.Windows.Forms.Label();
		this.progressLabel = new System.Windows.Forms.Label();
		this.progressBar = new System.Windows.Forms.ProgressBar();
		this.mainTabs = new System.Windows.Forms.TabControl();
		this.tabPage18 = new System.Windows.Forms.TabPage();
		this.listView04 = new System.Windows.Forms.ListView();
		this.tabPage19 = new System.Windows.Forms.TabPage();
		this.primaryTextBox = new System.Windows.Forms.TextBox();
		this.secondaryTextBox = new System.Windows.Forms.TextBox();
		this.commentBox = new System.Windows.Forms.TextBox();
		this.tabPage20 = new System.Windows.Forms.TabPage();
		this.checkBox01 = new System.Windows.Forms.CheckBox();
		this.listView05 = new System.Windows.Forms.ListView();
		this.tabPage21 = new System.Windows.Forms.TabPage();
		this.filterBox = new System.Windows.Forms.TextBox();
		this.tabPage22 = new System.Windows.Forms.TabPage();
		this.comboBox04 = new System.Windows.Forms.ComboBox();
		this.applyButton = new System.Windows.Forms.Button();
		this.button14 = new System.Windows.Forms.Button();
		this.attachmentsListView = new System.Windows.Forms.ListView();
		this.tabPage23 = new System.Windows.Forms.TabPage();
		this.comboBox07 = new System.Windows.Forms.ComboBox();
		this.comboBox06 = new System.Windows.Forms.ComboBox();
		this.comboBox05 = new System.Windows.Forms.ComboBox();
		this.patternTextBox = new System.Windows.Forms.TextBox();
		this.button16 = new System.Windows.Forms.Button();
		this.button19 = new System.Windows.Forms.Button();
		this.actionList = new System.Windows.Forms.ListView();
		this.tabPage24 = new System.Windows.Forms.TabPage();
		this.comboBox08 = new System.Windows.Forms.ComboBox();
		this.button20 = new System.Windows.Forms.Button();
		this.button21 = new System.Windows.Forms.Button();
		this.assignedListView = new System.Windows.Forms.ListView();
		this.tabPage25 = new System.Windows.Forms.TabPage();
		this.comboBox11 = new System.Windows.Forms.ComboBox();
		this.comboBox09 = new System.Windows.Forms.ComboBox();
		this.comboBox10 = new System.Windows.Forms.ComboBox();
		this.pageSizeTextBox = new System.Windows.Forms.TextBox();
		this.extraLabel = new System.Windows.Forms.Label();
		this.extraTextBox = new System.Windows.Forms.TextBox();
		this.button23 = new System.Windows.Forms.Button();
		this.button22 = new System.Windows.Forms.Button();
		this.linksListView = new System.Windows.Forms.ListView();
		this.tabPage26 = new System.Windows.Forms.TabPage();
		this.comboBox12 = new System.Windows.Forms.ComboBox();
		this.lotNumberTextBox = new System.Windows.Forms.TextBox();
		this.button24 = new System.Windows.Forms.Button();
		this.button25 = new System.Windows.Forms.Button();
		this.entriesListView = new System.Windows.Forms.ListView();
		this.tabPage27 = new System.Windows.Forms.TabPage();
		this.infoTextBox = new System.Windows.Forms.TextBox();
		this.tabPage28 = new System.Windows.Forms.TabPage();
		this.coordinateList = new System.Windows.Forms.ListView();
		this.button27 = new System.Windows.Forms.Button();
		this.tabPage29 = new System.Windows.Forms.TabPage();
		this.checkBox02 = new System.Windows.Forms.CheckBox();
		this.checkBox03 = new System.Windows.Forms.CheckBox();
		this.checkBox04 = new System.Windows.Forms.CheckBox();
		this.checkBox05 = new System.Windows.Forms.CheckBox();
		this.checkBox06 = new System.Windows.Forms.CheckBox();
		this.checkBox07 = new System.Windows.Forms.CheckBox();
		this.archivedCheck = new System.Windows.Forms.CheckBox();
		this.approvedCheck = new System.Windows.Forms.CheckBox();
		this.checkBox10 = new System.Windows.Forms.CheckBox();
		this.tabPage30 = new System.Windows.Forms.TabPage();
		this.outputRichTextBox = new System.Windows.Forms.RichTextBox();
		this.button28 = new System.Windows.Forms.Button();
		this.tabPage31 = new System.Windows.Forms.TabPage();
		this.detailRichTextBox = new System.Windows.Forms.RichTextBox();
		this.button29 = new System.Windows.Forms.Button();
		this.columnHeader04 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader05 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader06 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader07 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader08 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader09 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
		this.printDocument = new System.Drawing.Printing.PrintDocument();
		this.printDialog = new System.Windows.Forms.PrintDialog();
		this.previewPrintDocument = new System.Drawing.Printing.PrintDocument();
		this.previewPrintDialog = new System.Windows.Forms.PrintDialog();
		this.printDocument01 = new System.Drawing.Printing.PrintDocument();
		this.printDialog01 = new System.Windows.Forms.PrintDialog();
		this.printDocument02 = new System.Drawing.Printing.PrintDocument();
		this.printDialog02 = new System.Windows.Forms.PrintDialog();
		this.tabControl03.SuspendLayout();
		this.panel01.SuspendLayout();
		this.tabPage16.SuspendLayout();
		this.tabPage10.SuspendLayout();
		this.tabPage17.SuspendLayout();
		this.tabPage09.SuspendLayout();
		this.panel06.SuspendLayout();
		this.panel07.SuspendLayout();
		this.mainTabs2.SuspendLayout();
		this.tabPage42.SuspendLayout();
		this.tabPage43.SuspendLayout();
		this.tabPage52.SuspendLayout();
		this.tabPage44.SuspendLayout();
		this.tabPage45.SuspendLayout();
		this.tabPage51.SuspendLayout();
		this.tabPage46.SuspendLayout();
		this.tabPage50.SuspendLayout();
		this.tabPage49.SuspendLayout();
		this.tabPage47.SuspendLayout();
		this.tabPage48.SuspendLayout();
		this.panel04.SuspendLayout();
		this.panel02.SuspendLayout();
		this.tabControl01.SuspendLayout();
		this.tabPage11.SuspendLayout();
		this.tabPage12.SuspendLayout();
		this.tabPage13.SuspendLayout();
		this.tabPage14.SuspendLayout();
		this.tabPage41.SuspendLayout();
		this.tabPage39.SuspendLayout();
		this.tabPage40.SuspendLayout();
		this.tabPage32.SuspendLayout();
		this.tabPage33.SuspendLayout();
		this.tabPage34.SuspendLayout();
		this.tabPage35.SuspendLayout();
		this.tabPage38.SuspendLayout();
		this.tabPage36.SuspendLayout();
		this.tabPage15.SuspendLayout();
		this.contentHost.SuspendLayout();
		this.panel11.SuspendLayout();
		this.mainTabs.SuspendLayout();
		this.tabPage18.SuspendLayout();
		this.tabPage19.SuspendLayout();
		this.tabPage20.SuspendLayout();
		this.tabPage21.SuspendLayout();
		this.tabPage22.SuspendLayout();
		this.tabPage23.SuspendLayout();
		this.tabPage24.SuspendLayout();
		this.tabPage25.SuspendLayout();
		this.tabPage26.SuspendLayout();
		this.tabPage27.SuspendLayout();
		this.tabPage28.SuspendLayout();
		this.tabPage29.SuspendLayout();
		this.tabPage30.SuspendLayout();
		this.tabPage31.SuspendLayout();
		this.SuspendLayout();
		// 
		// tabControl03
		// 
		this.tabControl03.Controls.Add(this.tabPage16);
		this.tabControl03.Controls.Add(this.tabPage10);
		this.tabControl03.Controls.Add(this.tabPage17);
		this.tabControl03.Controls.Add(this.tabPage09);
		this.tabControl03.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabControl03.Name = "tabControl03";
		this.tabControl03.TabIndex = 0;
		this.tabControl03.SelectedIndexChanged += new System.EventHandler(this.OnTabSelected);
		// 
		// panel01
		// 
		this.panel01.Controls.Add(this.button01);
		this.panel01.Controls.Add(this.button02);
		this.panel01.Controls.Add(this.button03);
		this.panel01.Dock = System.Windows.Forms.DockStyle.Top;
		this.panel01.Size = new System.Drawing.Size(1000, 32);
		this.panel01.Name = "panel01";
		this.panel01.TabIndex = 1;
		// 
		// button01
		// 
		this.button01.Location = new System.Drawing.Point(8, 8);
		this.button01.Size = new System.Drawing.Size(110, 23);
		this.button01.Text = "Otevřít";
		this.button01.Name = "button01";
		this.button01.TabIndex = 0;
		this.button01.Click += new System.EventHandler(this.OnOpenClick);
		// 
		// button02
		// 
		this.button02.Location = new System.Drawing.Point(124, 8);
		this.button02.Size = new System.Drawing.Size(110, 23);
		this.button02.Text = "Obnovit";
		this.button02.Name = "button02";
		this.button02.TabIndex = 1;
		this.button02.Click += new System.EventHandler(this.OnRefreshClick);
		// 
		// button03
		// 
		this.button03.Location = new System.Drawing.Point(240, 8);
		this.button03.Size = new System.Drawing.Size(110, 23);
		this.button03.Text = "Konec";
		this.button03.Name = "button03";
		this.button03.TabIndex = 2;
		this.button03.Click += new System.EventHandler(this.OnExitClick);
		// 
		// tabPage16
		// 
		this.tabPage16.Controls.Add(this.panel06);
		this.tabPage16.Controls.Add(this.panel07);
		this.tabPage16.Controls.Add(this.descriptionBox);
		this.tabPage16.Text = "Zakázka";
		this.tabPage16.Name = "tabPage16";
		this.tabPage16.TabIndex = 0;
		// 
		// tabPage10
		// 
		this.tabPage10.Controls.Add(this.panel04);
		this.tabPage10.Controls.Add(this.panel02);
		this.tabPage10.Controls.Add(this.settingsHeaderBox);
		this.tabPage10.Text = "Nastavení";
		this.tabPage10.Name = "tabPage10";
		this.tabPage10.TabIndex = 1;
		// 
		// tabPage17
		// 
		this.tabPage17.Controls.Add(this.contentHost);
		this.tabPage17.Controls.Add(this.panel11);
		this.tabPage17.Controls.Add(this.headerBox);
		this.tabPage17.Text = "Dokument";
		this.tabPage17.Name = "tabPage17";
		this.tabPage17.TabIndex = 2;
		// 
		// tabPage09
		// 
		this.tabPage09.Controls.Add(this.logBrowser);
		this.tabPage09.Text = "Protokol";
		this.tabPage09.Name = "tabPage09";
		this.tabPage09.TabIndex = 3;
		// 
		// logBrowser
		// 
		this.logBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
		this.logBrowser.Name = "logBrowser";
		this.logBrowser.TabIndex = 0;
		// 
		// panel06
		// 
		this.panel06.Controls.Add(this.mainTabs2);
		this.panel06.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel06.AutoScroll = true;
		this.panel06.Name = "panel06";
		this.panel06.TabIndex = 0;
		// 
		// panel07
		// 
		this.panel07.Controls.Add(this.button11);
		this.panel07.Controls.Add(this.button09);
		this.panel07.Controls.Add(this.caseCancelButton);
		this.panel07.Controls.Add(this.caseStatusLabel);
		this.panel07.Controls.Add(this.caseProgressLabel);
		this.panel07.Controls.Add(this.checkProgress);
		this.panel07.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel07.Size = new System.Drawing.Size(1000, 64);
		this.panel07.Name = "panel07";
		this.panel07.TabIndex = 1;
		// 
		// descriptionBox
		// 
		this.descriptionBox.Dock = System.Windows.Forms.DockStyle.Top;
		this.descriptionBox.ReadOnly = true;
		this.descriptionBox.Name = "descriptionBox";
		this.descriptionBox.TabIndex = 2;
		// 
		// button11
		// 
		this.button11.Location = new System.Drawing.Point(8, 8);
		this.button11.Size = new System.Drawing.Size(110, 23);
		this.button11.Text = "< Zpět";
		this.button11.Name = "button11";
		this.button11.TabIndex = 0;
		this.button11.Click += new System.EventHandler(this.GoBack);
		// 
		// button09
		// 
		this.button09.Location = new System.Drawing.Point(124, 8);
		this.button09.Size = new System.Drawing.Size(110, 23);
		this.button09.Name = "button09";
		this.button09.TabIndex = 1;
		this.button09.Click += new System.EventHandler(this.GoNext);
		// 
		// caseCancelButton
		// 
		this.caseCancelButton.Location = new System.Drawing.Point(240, 8);
		this.caseCancelButton.Size = new System.Drawing.Size(110, 23);
		this.caseCancelButton.Text = "Storno";
		this.caseCancelButton.Name = "caseCancelButton";
		this.caseCancelButton.TabIndex = 2;
		this.caseCancelButton.Click += new System.EventHandler(this.ConfirmRestart);
		// 
		// caseStatusLabel
		// 
		this.caseStatusLabel.Location = new System.Drawing.Point(8, 37);
		this.caseStatusLabel.Size = new System.Drawing.Size(300, 20);
		this.caseStatusLabel.Visible = false;
		this.caseStatusLabel.Name = "caseStatusLabel";
		this.caseStatusLabel.TabIndex = 3;
		// 
		// caseProgressLabel
		// 
		this.caseProgressLabel.Location = new System.Drawing.Point(314, 37);
		this.caseProgressLabel.Size = new System.Drawing.Size(300, 20);
		this.caseProgressLabel.Visible = false;
		this.caseProgressLabel.Name = "caseProgressLabel";
		this.caseProgressLabel.TabIndex = 4;
		// 
		// checkProgress
		// 
		this.checkProgress.Location = new System.Drawing.Point(620, 37);
		this.checkProgress.Size = new System.Drawing.Size(300, 20);
		this.checkProgress.Visible = false;
		this.checkProgress.Name = "checkProgress";
		this.checkProgress.TabIndex = 5;
		// 
		// mainTabs2
		// 
		this.mainTabs2.Controls.Add(this.tabPage42);
		this.mainTabs2.Controls.Add(this.tabPage43);
		this.mainTabs2.Controls.Add(this.tabPage52);
		this.mainTabs2.Controls.Add(this.tabPage44);
		this.mainTabs2.Controls.Add(this.tabPage45);
		this.mainTabs2.Controls.Add(this.tabPage51);
		this.mainTabs2.Controls.Add(this.tabPage46);
		this.mainTabs2.Controls.Add(this.tabPage50);
		this.mainTabs2.Controls.Add(this.tabPage49);
		this.mainTabs2.Controls.Add(this.tabPage47);
		this.mainTabs2.Controls.Add(this.tabPage48);
		this.mainTabs2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mainTabs2.Name = "mainTabs2";
		this.mainTabs2.TabIndex = 0;
		// 
		// tabPage42
		// 
		this.tabPage42.Controls.Add(this.listView14);
		this.tabPage42.Controls.Add(this.validationMessageBox);
		this.tabPage42.Name = "tabPage42";
		this.tabPage42.TabIndex = 0;
		// 
		// listView14
		// 
		this.listView14.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader26});
		this.listView14.Location = new System.Drawing.Point(8, 8);
		this.listView14.Size = new System.Drawing.Size(700, 200);
		this.listView14.View = System.Windows.Forms.View.Details;
		this.listView14.FullRowSelect = true;
		this.listView14.HideSelection = false;
		this.listView14.MultiSelect = false;
		this.listView14.Name = "listView14";
		this.listView14.TabIndex = 0;
		// 
		// validationMessageBox
		// 
		this.validationMessageBox.Location = new System.Drawing.Point(8, 214);
		this.validationMessageBox.Size = new System.Drawing.Size(700, 40);
		this.validationMessageBox.Multiline = true;
		this.validationMessageBox.Name = "validationMessageBox";
		this.validationMessageBox.TabIndex = 1;
		// 
		// tabPage43
		// 
		this.tabPage43.Controls.Add(this.courtBox);
		this.tabPage43.Controls.Add(this.referenceBox);
		this.tabPage43.Controls.Add(this.comboBox32);
		this.tabPage43.Controls.Add(this.entryList);
		this.tabPage43.Name = "tabPage43";
		this.tabPage43.TabIndex = 1;
		// 
		// courtBox
		// 
		this.courtBox.Location = new System.Drawing.Point(8, 8);
		this.courtBox.Size = new System.Drawing.Size(360, 20);
		this.courtBox.Name = "courtBox";
		this.courtBox.TabIndex = 0;
		// 
		// referenceBox
		// 
		this.referenceBox.Location = new System.Drawing.Point(8, 34);
		this.referenceBox.Size = new System.Drawing.Size(360, 20);
		this.referenceBox.Name = "referenceBox";
		this.referenceBox.TabIndex = 1;
		// 
		// comboBox32
		// 
		this.comboBox32.Location = new System.Drawing.Point(8, 60);
		this.comboBox32.Size = new System.Drawing.Size(360, 21);
		this.comboBox32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox32.Name = "comboBox32";
		this.comboBox32.TabIndex = 2;
		// 
		// entryList
		// 
		this.entryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader30});
		this.entryList.Location = new System.Drawing.Point(8, 87);
		this.entryList.Size = new System.Drawing.Size(700, 200);
		this.entryList.View = System.Windows.Forms.View.Details;
		this.entryList.FullRowSelect = true;
		this.entryList.HideSelection = false;
		this.entryList.CheckBoxes = true;
		this.entryList.Name = "entryList";
		this.entryList.TabIndex = 3;
		// 
		// tabPage52
		// 
		this.tabPage52.Controls.Add(this.listView18);
		this.tabPage52.Name = "tabPage52";
		this.tabPage52.TabIndex = 2;
		// 
		// listView18
		// 
		this.listView18.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader31,
			this.columnHeader32,
			this.columnHeader33,
			this.columnHeader34,
			this.columnHeader35});
		this.listView18.Location = new System.Drawing.Point(8, 8);
		this.listView18.Size = new System.Drawing.Size(700, 300);
		this.listView18.View = System.Windows.Forms.View.Details;
		this.listView18.FullRowSelect = true;
		this.listView18.HideSelection = false;
		this.listView18.Name = "listView18";
		this.listView18.TabIndex = 0;
		// 
		// tabPage44
		// 
		this.tabPage44.Controls.Add(this.fileList);
		this.tabPage44.Controls.Add(this.button45);
		this.tabPage44.Controls.Add(this.button46);
		this.tabPage44.Controls.Add(this.button47);
		this.tabPage44.Controls.Add(this.codeCombo);
		this.tabPage44.Controls.Add(this.comboBox33);
		this.tabPage44.Controls.Add(this.comboBox35);
		this.tabPage44.Name = "tabPage44";
		this.tabPage44.TabIndex = 3;
		// 
		// fileList
		// 
		this.fileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader27,
			this.columnHeader28});
		this.fileList.Location = new System.Drawing.Point(8, 8);
		this.fileList.Size = new System.Drawing.Size(700, 200);
		this.fileList.View = System.Windows.Forms.View.Details;
		this.fileList.FullRowSelect = true;
		this.fileList.HideSelection = false;
		this.fileList.Name = "fileList";
		this.fileList.TabIndex = 0;
		// 
		// button45
		// 
		this.button45.Location = new System.Drawing.Point(8, 214);
		this.button45.Size = new System.Drawing.Size(110, 23);
		this.button45.Text = "Načíst...";
		this.button45.Name = "button45";
		this.button45.TabIndex = 1;
		this.button45.Click += new System.EventHandler(this.AddFiles);
		// 
		// button46
		// 
		this.button46.Location = new System.Drawing.Point(124, 214);
		this.button46.Size = new System.Drawing.Size(110, 23);
		this.button46.Text = "Odebrat";
		this.button46.Name = "button46";
		this.button46.TabIndex = 2;
		this.button46.Click += new System.EventHandler(this.RemoveSelectedFiles);
		// 
		// button47
		// 
		this.button47.Location = new System.Drawing.Point(240, 214);
		this.button47.Size = new System.Drawing.Size(110, 23);
		this.button47.Text = "Vymazat";
		this.button47.Name = "button47";
		this.button47.TabIndex = 3;
		this.button47.Click += new System.EventHandler(this.ClearFiles);
		// 
		// codeCombo
		// 
		this.codeCombo.Location = new System.Drawing.Point(8, 243);
		this.codeCombo.Size = new System.Drawing.Size(360, 21);
		this.codeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.codeCombo.Name = "codeCombo";
		this.codeCombo.TabIndex = 4;
		// 
		// comboBox33
		// 
		this.comboBox33.Location = new System.Drawing.Point(8, 270);
		this.comboBox33.Size = new System.Drawing.Size(360, 21);
		this.comboBox33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox33.Name = "comboBox33";
		this.comboBox33.TabIndex = 5;
		// 
		// comboBox35
		// 
		this.comboBox35.Location = new System.Drawing.Point(8, 297);
		this.comboBox35.Size = new System.Drawing.Size(360, 21);
		this.comboBox35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox35.Name = "comboBox35";
		this.comboBox35.TabIndex = 6;
		// 
		// tabPage45
		// 
		this.tabPage45.Controls.Add(this.comboBox36);
		this.tabPage45.Controls.Add(this.button48);
		this.tabPage45.Controls.Add(this.button50);
		this.tabPage45.Controls.Add(this.itemList);
		this.tabPage45.Name = "tabPage45";
		this.tabPage45.TabIndex = 4;
		// 
		// comboBox36
		// 
		this.comboBox36.Location = new System.Drawing.Point(8, 8);
		this.comboBox36.Size = new System.Drawing.Size(360, 21);
		this.comboBox36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox36.Name = "comboBox36";
		this.comboBox36.TabIndex = 0;
		// 
		// button48
		// 
		this.button48.Location = new System.Drawing.Point(8, 35);
		this.button48.Size = new System.Drawing.Size(110, 23);
		this.button48.Text = "Přidat";
		this.button48.Name = "button48";
		this.button48.TabIndex = 1;
		this.button48.Click += new System.EventHandler(this.ApplySelectedEntry);
		// 
		// button50
		// 
		this.button50.Location = new System.Drawing.Point(124, 35);
		this.button50.Size = new System.Drawing.Size(110, 23);
		this.button50.Text = "Vymazat";
		this.button50.Name = "button50";
		this.button50.TabIndex = 2;
		this.button50.Click += new System.EventHandler(this.ClearItems);
		// 
		// itemList
		// 
		this.itemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader29});
		this.itemList.Location = new System.Drawing.Point(8, 64);
		this.itemList.Size = new System.Drawing.Size(700, 200);
		this.itemList.View = System.Windows.Forms.View.Details;
		this.itemList.FullRowSelect = true;
		this.itemList.HideSelection = false;
		this.itemList.Name = "itemList";
		this.itemList.TabIndex = 3;
		// 
		// tabPage51
		// 
		this.tabPage51.Controls.Add(this.richTextBox05);
		this.tabPage51.Controls.Add(this.descriptionText);
		this.tabPage51.Name = "tabPage51";
		this.tabPage51.TabIndex = 5;
		// 
		// richTextBox05
		// 
		this.richTextBox05.Location = new System.Drawing.Point(8, 8);
		this.richTextBox05.Size = new System.Drawing.Size(700, 150);
		this.richTextBox05.Name = "richTextBox05";
		this.richTextBox05.TabIndex = 0;
		// 
		// descriptionText
		// 
		this.descriptionText.Location = new System.Drawing.Point(8, 164);
		this.descriptionText.Size = new System.Drawing.Size(700, 150);
		this.descriptionText.Name = "descriptionText";
		this.descriptionText.TabIndex = 1;
		// 
		// tabPage46
		// 
		this.tabPage46.Controls.Add(this.sourceFileBox);
		this.tabPage46.Controls.Add(this.button51);
		this.tabPage46.Controls.Add(this.targetFileBox);
		this.tabPage46.Controls.Add(this.button52);
		this.tabPage46.Controls.Add(this.configFileBox);
		this.tabPage46.Controls.Add(this.button53);
		this.tabPage46.Controls.Add(this.purposeBox);
		this.tabPage46.Controls.Add(this.actionCombo);
		this.tabPage46.Name = "tabPage46";
		this.tabPage46.TabIndex = 6;
		// 
		// sourceFileBox
		// 
		this.sourceFileBox.Location = new System.Drawing.Point(8, 8);
		this.sourceFileBox.Size = new System.Drawing.Size(360, 20);
		this.sourceFileBox.Name = "sourceFileBox";
		this.sourceFileBox.TabIndex = 0;
		// 
		// button51
		// 
		this.button51.Location = new System.Drawing.Point(374, 8);
		this.button51.Size = new System.Drawing.Size(110, 23);
		this.button51.Text = "Procházet...";
		this.button51.Name = "button51";
		this.button51.TabIndex = 1;
		this.button51.Click += new System.EventHandler(this.BrowseSourceFile);
		// 
		// targetFileBox
		// 
		this.targetFileBox.Location = new System.Drawing.Point(8, 37);
		this.targetFileBox.Size = new System.Drawing.Size(360, 20);
		this.targetFileBox.Name = "targetFileBox";
		this.targetFileBox.TabIndex = 2;
		// 
		// button52
		// 
		this.button52.Location = new System.Drawing.Point(374, 37);
		this.button52.Size = new System.Drawing.Size(110, 23);
		this.button52.Text = "Procházet...";
		this.button52.Name = "button52";
		this.button52.TabIndex = 3;
		this.button52.Click += new System.EventHandler(this.BrowseTargetFile);
		// 
		// configFileBox
		// 
		this.configFileBox.Location = new System.Drawing.Point(8, 66);
		this.configFileBox.Size = new System.Drawing.Size(360, 20);
		this.configFileBox.Name = "configFileBox";
		this.configFileBox.TabIndex = 4;
		// 
		// button53
		// 
		this.button53.Location = new System.Drawing.Point(374, 66);
		this.button53.Size = new System.Drawing.Size(110, 23);
		this.button53.Text = "Procházet...";
		this.button53.Name = "button53";
		this.button53.TabIndex = 5;
		this.button53.Click += new System.EventHandler(this.BrowseConfigFile);
		// 
		// purposeBox
		// 
		this.purposeBox.Location = new System.Drawing.Point(8, 95);
		this.purposeBox.Size = new System.Drawing.Size(360, 20);
		this.purposeBox.Name = "purposeBox";
		this.purposeBox.TabIndex = 6;
		// 
		// actionCombo
		// 
		this.actionCombo.Location = new System.Drawing.Point(8, 121);
		this.actionCombo.Size = new System.Drawing.Size(360, 21);
		this.actionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.actionCombo.Name = "actionCombo";
		this.actionCombo.TabIndex = 7;
		// 
		// tabPage50
		// 
		this.tabPage50.Controls.Add(this.certificatePathBox);
		this.tabPage50.Controls.Add(this.certificatePasswordBox);
		this.tabPage50.Name = "tabPage50";
		this.tabPage50.TabIndex = 7;
		// 
		// certificatePathBox
		// 
		this.certificatePathBox.Location = new System.Drawing.Point(8, 8);
		this.certificatePathBox.Size = new System.Drawing.Size(360, 20);
		this.certificatePathBox.Name = "certificatePathBox";
		this.certificatePathBox.TabIndex = 0;
		// 
		// certificatePasswordBox
		// 
		this.certificatePasswordBox.Location = new System.Drawing.Point(8, 34);
		this.certificatePasswordBox.Size = new System.Drawing.Size(360, 20);
		this.certificatePasswordBox.UseSystemPasswordChar = true;
		this.certificatePasswordBox.Name = "certificatePasswordBox";
		this.certificatePasswordBox.TabIndex = 1;
		// 
		// tabPage49
		// 
		this.tabPage49.Controls.Add(this.resultBox);
		this.tabPage49.Name = "tabPage49";
		this.tabPage49.TabIndex = 8;
		// 
		// resultBox
		// 
		this.resultBox.Location = new System.Drawing.Point(8, 8);
		this.resultBox.Size = new System.Drawing.Size(700, 120);
		this.resultBox.Multiline = true;
		this.resultBox.Name = "resultBox";
		this.resultBox.TabIndex = 0;
		// 
		// tabPage47
		// 
		this.tabPage47.Controls.Add(this.outputBox);
		this.tabPage47.Controls.Add(this.button54);
		this.tabPage47.Name = "tabPage47";
		this.tabPage47.TabIndex = 9;
		// 
		// outputBox
		// 
		this.outputBox.Location = new System.Drawing.Point(8, 8);
		this.outputBox.Size = new System.Drawing.Size(700, 320);
		this.outputBox.Name = "outputBox";
		this.outputBox.TabIndex = 0;
		// 
		// button54
		// 
		this.button54.Location = new System.Drawing.Point(8, 334);
		this.button54.Size = new System.Drawing.Size(110, 23);
		this.button54.Text = "Tisk...";
		this.button54.Name = "button54";
		this.button54.TabIndex = 1;
		this.button54.Click += new System.EventHandler(this.OnPrintSummaryClick);
		// 
		// tabPage48
		// 
		this.tabPage48.Controls.Add(this.outputText);
		this.tabPage48.Controls.Add(this.button55);
		this.tabPage48.Name = "tabPage48";
		this.tabPage48.TabIndex = 10;
		// 
		// outputText
		// 
		this.outputText.Location = new System.Drawing.Point(8, 8);
		this.outputText.Size = new System.Drawing.Size(700, 320);
		this.outputText.Name = "outputText";
		this.outputText.TabIndex = 0;
		// 
		// button55
		// 
		this.button55.Location = new System.Drawing.Point(8, 334);
		this.button55.Size = new System.Drawing.Size(110, 23);
		this.button55.Text = "Tisk...";
		this.button55.Name = "button55";
		this.button55.TabIndex = 1;
		this.button55.Click += new System.EventHandler(this.OnPreviewPrintClick);
		// 
		// columnHeader26
		// 
		this.columnHeader26.Text = "";
		this.columnHeader26.Width = 680;
		// 
		// columnHeader30
		// 
		this.columnHeader30.Text = "";
		this.columnHeader30.Width = 680;
		// 
		// columnHeader31
		// 
		this.columnHeader31.Text = "";
		this.columnHeader31.Width = 136;
		// 
		// columnHeader32
		// 
		this.columnHeader32.Text = "";
		this.columnHeader32.Width = 136;
		// 
		// columnHeader33
		// 
		this.columnHeader33.Text = "";
		this.columnHeader33.Width = 136;
		// 
		// columnHeader34
		// 
		this.columnHeader34.Text = "";
		this.columnHeader34.Width = 136;
		// 
		// columnHeader35
		// 
		this.columnHeader35.Text = "";
		this.columnHeader35.Width = 136;
		// 
		// columnHeader27
		// 
		this.columnHeader27.Text = "";
		this.columnHeader27.Width = 340;
		// 
		// columnHeader28
		// 
		this.columnHeader28.Text = "";
		this.columnHeader28.Width = 340;
		// 
		// columnHeader29
		// 
		this.columnHeader29.Text = "";
		this.columnHeader29.Width = 680;
		// 
		// panel04
		// 
		this.panel04.Controls.Add(this.tabControl01);
		this.panel04.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel04.AutoScroll = true;
		this.panel04.Name = "panel04";
		this.panel04.TabIndex = 0;
		// 
		// panel02
		// 
		this.panel02.Controls.Add(this.button08);
		this.panel02.Controls.Add(this.button06);
		this.panel02.Controls.Add(this.button07);
		this.panel02.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel02.Size = new System.Drawing.Size(1000, 64);
		this.panel02.Name = "panel02";
		this.panel02.TabIndex = 1;
		// 
		// settingsHeaderBox
		// 
		this.settingsHeaderBox.Dock = System.Windows.Forms.DockStyle.Top;
		this.settingsHeaderBox.ReadOnly = true;
		this.settingsHeaderBox.Name = "settingsHeaderBox";
		this.settingsHeaderBox.TabIndex = 2;
		// 
		// button08
		// 
		this.button08.Location = new System.Drawing.Point(8, 8);
		this.button08.Size = new System.Drawing.Size(110, 23);
		this.button08.Text = "< Zpět";
		this.button08.Name = "button08";
		this.button08.TabIndex = 0;
		this.button08.Click += new System.EventHandler(this.OnBackClick);
		// 
		// button06
		// 
		this.button06.Location = new System.Drawing.Point(124, 8);
		this.button06.Size = new System.Drawing.Size(110, 23);
		this.button06.Name = "button06";
		this.button06.TabIndex = 1;
		this.button06.Click += new System.EventHandler(this.OnNextClick);
		// 
		// button07
		// 
		this.button07.Location = new System.Drawing.Point(240, 8);
		this.button07.Size = new System.Drawing.Size(110, 23);
		this.button07.Text = "Storno";
		this.button07.Name = "button07";
		this.button07.TabIndex = 2;
		this.button07.Click += new System.EventHandler(this.OnCancelClick);
		// 
		// tabControl01
		// 
		this.tabControl01.Controls.Add(this.tabPage11);
		this.tabControl01.Controls.Add(this.tabPage12);
		this.tabControl01.Controls.Add(this.tabPage13);
		this.tabControl01.Controls.Add(this.tabPage14);
		this.tabControl01.Controls.Add(this.tabPage41);
		this.tabControl01.Controls.Add(this.tabPage39);
		this.tabControl01.Controls.Add(this.tabPage40);
		this.tabControl01.Controls.Add(this.tabPage32);
		this.tabControl01.Controls.Add(this.tabPage33);
		this.tabControl01.Controls.Add(this.tabPage34);
		this.tabControl01.Controls.Add(this.tabPage35);
		this.tabControl01.Controls.Add(this.tabPage38);
		this.tabControl01.Controls.Add(this.tabPage36);
		this.tabControl01.Controls.Add(this.tabPage37);
		this.tabControl01.Controls.Add(this.tabPage15);
		this.tabControl01.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabControl01.Name = "tabControl01";
		this.tabControl01.TabIndex = 0;
		// 
		// tabPage11
		// 
		this.tabPage11.Controls.Add(this.listView03);
		this.tabPage11.Name = "tabPage11";
		this.tabPage11.TabIndex = 0;
		// 
		// listView03
		// 
		this.listView03.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader03});
		this.listView03.Location = new System.Drawing.Point(8, 8);
		this.listView03.Size = new System.Drawing.Size(700, 200);
		this.listView03.View = System.Windows.Forms.View.Details;
		this.listView03.FullRowSelect = true;
		this.listView03.HideSelection = false;
		this.listView03.MultiSelect = false;
		this.listView03.Name = "listView03";
		this.listView03.TabIndex = 0;
		// 
		// tabPage12
		// 
		this.tabPage12.Controls.Add(this.primaryInputBox);
		this.tabPage12.Controls.Add(this.passwordBox);
		this.tabPage12.Name = "tabPage12";
		this.tabPage12.TabIndex = 1;
		// 
		// primaryInputBox
		// 
		this.primaryInputBox.Location = new System.Drawing.Point(8, 8);
		this.primaryInputBox.Size = new System.Drawing.Size(360, 20);
		this.primaryInputBox.Name = "primaryInputBox";
		this.primaryInputBox.TabIndex = 0;
		// 
		// passwordBox
		// 
		this.passwordBox.Location = new System.Drawing.Point(8, 34);
		this.passwordBox.Size = new System.Drawing.Size(360, 20);
		this.passwordBox.UseSystemPasswordChar = true;
		this.passwordBox.Name = "passwordBox";
		this.passwordBox.TabIndex = 1;
		// 
		// tabPage13
		// 
		this.tabPage13.Controls.Add(this.textBox23);
		this.tabPage13.Controls.Add(this.textBox22);
		this.tabPage13.Controls.Add(this.textBox25);
		this.tabPage13.Controls.Add(this.textBox24);
		this.tabPage13.Name = "tabPage13";
		this.tabPage13.TabIndex = 2;
		// 
		// textBox23
		// 
		this.textBox23.Location = new System.Drawing.Point(8, 8);
		this.textBox23.Size = new System.Drawing.Size(360, 20);
		this.textBox23.Name = "textBox23";
		this.textBox23.TabIndex = 0;
		// 
		// textBox22
		// 
		this.textBox22.Location = new System.Drawing.Point(8, 34);
		this.textBox22.Size = new System.Drawing.Size(360, 20);
		this.textBox22.UseSystemPasswordChar = true;
		this.textBox22.Name = "textBox22";
		this.textBox22.TabIndex = 1;
		// 
		// textBox25
		// 
		this.textBox25.Location = new System.Drawing.Point(8, 60);
		this.textBox25.Size = new System.Drawing.Size(360, 20);
		this.textBox25.UseSystemPasswordChar = true;
		this.textBox25.Name = "textBox25";
		this.textBox25.TabIndex = 2;
		// 
		// textBox24
		// 
		this.textBox24.Location = new System.Drawing.Point(8, 86);
		this.textBox24.Size = new System.Drawing.Size(360, 20);
		this.textBox24.UseSystemPasswordChar = true;
		this.textBox24.Name = "textBox24";
		this.textBox24.TabIndex = 3;
		// 
		// tabPage14
		// 
		this.tabPage14.Controls.Add(this.certificatePathDefaultBox);
		this.tabPage14.Controls.Add(this.certificatePasswordDefaultBox);
		this.tabPage14.Controls.Add(this.checkBox11);
		this.tabPage14.Name = "tabPage14";
		this.tabPage14.TabIndex = 3;
		// 
		// certificatePathDefaultBox
		// 
		this.certificatePathDefaultBox.Location = new System.Drawing.Point(8, 8);
		this.certificatePathDefaultBox.Size = new System.Drawing.Size(360, 20);
		this.certificatePathDefaultBox.Name = "certificatePathDefaultBox";
		this.certificatePathDefaultBox.TabIndex = 0;
		// 
		// certificatePasswordDefaultBox
		// 
		this.certificatePasswordDefaultBox.Location = new System.Drawing.Point(8, 34);
		this.certificatePasswordDefaultBox.Size = new System.Drawing.Size(360, 20);
		this.certificatePasswordDefaultBox.UseSystemPasswordChar = true;
		this.certificatePasswordDefaultBox.Name = "certificatePasswordDefaultBox";
		this.certificatePasswordDefaultBox.TabIndex = 1;
		// 
		// checkBox11
		// 
		this.checkBox11.Location = new System.Drawing.Point(8, 60);
		this.checkBox11.Size = new System.Drawing.Size(360, 20);
		this.checkBox11.Name = "checkBox11";
		this.checkBox11.TabIndex = 2;
		// 
		// tabPage41
		// 
		this.tabPage41.Controls.Add(this.textBox89);
		this.tabPage41.Controls.Add(this.button35);
		this.tabPage41.Name = "tabPage41";
		this.tabPage41.TabIndex = 4;
		// 
		// textBox89
		// 
		this.textBox89.Location = new System.Drawing.Point(8, 8);
		this.textBox89.Size = new System.Drawing.Size(360, 20);
		this.textBox89.Name = "textBox89";
		this.textBox89.TabIndex = 0;
		// 
		// button35
		// 
		this.button35.Location = new System.Drawing.Point(374, 8);
		this.button35.Size = new System.Drawing.Size(110, 23);
		this.button35.Text = "Procházet...";
		this.button35.Name = "button35";
		this.button35.TabIndex = 1;
		this.button35.Click += new System.EventHandler(this.OnBrowseSaveClick);
		// 
		// tabPage39
		// 
		this.tabPage39.Controls.Add(this.comboBox24);
		this.tabPage39.Name = "tabPage39";
		this.tabPage39.TabIndex = 5;
		// 
		// comboBox24
		// 
		this.comboBox24.Location = new System.Drawing.Point(8, 8);
		this.comboBox24.Size = new System.Drawing.Size(360, 21);
		this.comboBox24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox24.Name = "comboBox24";
		this.comboBox24.TabIndex = 0;
		// 
		// tabPage40
		// 
		this.tabPage40.Controls.Add(this.textBox88);
		this.tabPage40.Controls.Add(this.button34);
		this.tabPage40.Name = "tabPage40";
		this.tabPage40.TabIndex = 6;
		// 
		// textBox88
		// 
		this.textBox88.Location = new System.Drawing.Point(8, 8);
		this.textBox88.Size = new System.Drawing.Size(360, 20);
		this.textBox88.Name = "textBox88";
		this.textBox88.TabIndex = 0;
		// 
		// button34
		// 
		this.button34.Location = new System.Drawing.Point(374, 8);
		this.button34.Size = new System.Drawing.Size(110, 23);
		this.button34.Text = "Procházet...";
		this.button34.Name = "button34";
		this.button34.TabIndex = 1;
		this.button34.Click += new System.EventHandler(this.OnBrowseOpenClick);
		// 
		// tabPage32
		// 
		this.tabPage32.Controls.Add(this.comboBox13);
		this.tabPage32.Controls.Add(this.comboBox23);
		this.tabPage32.Controls.Add(this.textBox81);
		this.tabPage32.Controls.Add(this.textBox82);
		this.tabPage32.Controls.Add(this.textBox83);
		this.tabPage32.Name = "tabPage32";
		this.tabPage32.TabIndex = 7;
		// 
		// comboBox13
		// 
		this.comboBox13.Location = new System.Drawing.Point(8, 8);
		this.comboBox13.Size = new System.Drawing.Size(360, 21);
		this.comboBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox13.Name = "comboBox13";
		this.comboBox13.TabIndex = 0;
		// 
		// comboBox23
		// 
		this.comboBox23.Location = new System.Drawing.Point(8, 35);
		this.comboBox23.Size = new System.Drawing.Size(360, 21);
		this.comboBox23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox23.Name = "comboBox23";
		this.comboBox23.TabIndex = 1;
		// 
		// textBox81
		// 
		this.textBox81.Location = new System.Drawing.Point(8, 62);
		this.textBox81.Size = new System.Drawing.Size(360, 20);
		this.textBox81.Name = "textBox81";
		this.textBox81.TabIndex = 2;
		// 
		// textBox82
		// 
		this.textBox82.Location = new System.Drawing.Point(8, 88);
		this.textBox82.Size = new System.Drawing.Size(360, 20);
		this.textBox82.Name = "textBox82";
		this.textBox82.TabIndex = 3;
		// 
		// textBox83
		// 
		this.textBox83.Location = new System.Drawing.Point(8, 114);
		this.textBox83.Size = new System.Drawing.Size(360, 20);
		this.textBox83.Name = "textBox83";
		this.textBox83.TabIndex = 4;
		// 
		// tabPage33
		// 
		this.tabPage33.Controls.Add(this.textBox42);
		this.tabPage33.Controls.Add(this.textBox41);
		this.tabPage33.Controls.Add(this.textBox40);
		this.tabPage33.Controls.Add(this.textBox39);
		this.tabPage33.Controls.Add(this.dateTimePicker01);
		this.tabPage33.Controls.Add(this.textBox45);
		this.tabPage33.Controls.Add(this.textBox47);
		this.tabPage33.Controls.Add(this.textBox46);
		this.tabPage33.Controls.Add(this.textBox52);
		this.tabPage33.Controls.Add(this.textBox51);
		this.tabPage33.Controls.Add(this.comboBox15);
		this.tabPage33.Controls.Add(this.textBox84);
		this.tabPage33.Controls.Add(this.textBox50);
		this.tabPage33.Controls.Add(this.textBox49);
		this.tabPage33.Controls.Add(this.textBox48);
		this.tabPage33.Controls.Add(this.comboBox16);
		this.tabPage33.Name = "tabPage33";
		this.tabPage33.TabIndex = 8;
		// 
		// textBox42
		// 
		this.textBox42.Location = new System.Drawing.Point(8, 8);
		this.textBox42.Size = new System.Drawing.Size(360, 20);
		this.textBox42.Name = "textBox42";
		this.textBox42.TabIndex = 0;
		// 
		// textBox41
		// 
		this.textBox41.Location = new System.Drawing.Point(8, 34);
		this.textBox41.Size = new System.Drawing.Size(360, 20);
		this.textBox41.Name = "textBox41";
		this.textBox41.TabIndex = 1;
		// 
		// textBox40
		// 
		this.textBox40.Location = new System.Drawing.Point(8, 60);
		this.textBox40.Size = new System.Drawing.Size(360, 20);
		this.textBox40.Name = "textBox40";
		this.textBox40.TabIndex = 2;
		// 
		// textBox39
		// 
		this.textBox39.Location = new System.Drawing.Point(8, 86);
		this.textBox39.Size = new System.Drawing.Size(360, 20);
		this.textBox39.Name = "textBox39";
		this.textBox39.TabIndex = 3;
		// 
		// dateTimePicker01
		// 
		this.dateTimePicker01.Location = new System.Drawing.Point(8, 112);
		this.dateTimePicker01.Size = new System.Drawing.Size(200, 20);
		this.dateTimePicker01.Name = "dateTimePicker01";
		this.dateTimePicker01.TabIndex = 4;
		// 
		// textBox45
		// 
		this.textBox45.Location = new System.Drawing.Point(8, 138);
		this.textBox45.Size = new System.Drawing.Size(360, 20);
		this.textBox45.Name = "textBox45";
		this.textBox45.TabIndex = 5;
		// 
		// textBox47
		// 
		this.textBox47.Location = new System.Drawing.Point(8, 164);
		this.textBox47.Size = new System.Drawing.Size(360, 20);
		this.textBox47.Name = "textBox47";
		this.textBox47.TabIndex = 6;
		// 
		// textBox46
		// 
		this.textBox46.Location = new System.Drawing.Point(8, 190);
		this.textBox46.Size = new System.Drawing.Size(360, 20);
		this.textBox46.Name = "textBox46";
		this.textBox46.TabIndex = 7;
		// 
		// textBox52
		// 
		this.textBox52.Location = new System.Drawing.Point(8, 216);
		this.textBox52.Size = new System.Drawing.Size(360, 20);
		this.textBox52.Name = "textBox52";
		this.textBox52.TabIndex = 8;
		// 
		// textBox51
		// 
		this.textBox51.Location = new System.Drawing.Point(8, 242);
		this.textBox51.Size = new System.Drawing.Size(360, 20);
		this.textBox51.Name = "textBox51";
		this.textBox51.TabIndex = 9;
		// 
		// comboBox15
		// 
		this.comboBox15.Location = new System.Drawing.Point(8, 268);
		this.comboBox15.Size = new System.Drawing.Size(360, 21);
		this.comboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox15.Name = "comboBox15";
		this.comboBox15.TabIndex = 10;
		// 
		// textBox84
		// 
		this.textBox84.Location = new System.Drawing.Point(8, 295);
		this.textBox84.Size = new System.Drawing.Size(360, 20);
		this.textBox84.Name = "textBox84";
		this.textBox84.TabIndex = 11;
		// 
		// textBox50
		// 
		this.textBox50.Location = new System.Drawing.Point(8, 321);
		this.textBox50.Size = new System.Drawing.Size(360, 20);
		this.textBox50.Name = "textBox50";
		this.textBox50.TabIndex = 12;
		// 
		// textBox49
		// 
		this.textBox49.Location = new System.Drawing.Point(8, 347);
		this.textBox49.Size = new System.Drawing.Size(360, 20);
		this.textBox49.Name = "textBox49";
		this.textBox49.TabIndex = 13;
		// 
		// textBox48
		// 
		this.textBox48.Location = new System.Drawing.Point(8, 373);
		this.textBox48.Size = new System.Drawing.Size(360, 20);
		this.textBox48.Name = "textBox48";
		this.textBox48.TabIndex = 14;
		// 
		// comboBox16
		// 
		this.comboBox16.Location = new System.Drawing.Point(8, 399);
		this.comboBox16.Size = new System.Drawing.Size(360, 21);
		this.comboBox16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox16.Name = "comboBox16";
		this.comboBox16.TabIndex = 15;
		// 
		// tabPage34
		// 
		this.tabPage34.Controls.Add(this.textBox55);
		this.tabPage34.Controls.Add(this.textBox54);
		this.tabPage34.Controls.Add(this.textBox53);
		this.tabPage34.Controls.Add(this.textBox101);
		this.tabPage34.Controls.Add(this.textBox100);
		this.tabPage34.Controls.Add(this.textBox60);
		this.tabPage34.Controls.Add(this.textBox59);
		this.tabPage34.Controls.Add(this.comboBox18);
		this.tabPage34.Controls.Add(this.textBox85);
		this.tabPage34.Controls.Add(this.textBox58);
		this.tabPage34.Controls.Add(this.textBox57);
		this.tabPage34.Controls.Add(this.textBox56);
		this.tabPage34.Controls.Add(this.comboBox17);
		this.tabPage34.Name = "tabPage34";
		this.tabPage34.TabIndex = 9;
		// 
		// textBox55
		// 
		this.textBox55.Location = new System.Drawing.Point(8, 8);
		this.textBox55.Size = new System.Drawing.Size(360, 20);
		this.textBox55.Name = "textBox55";
		this.textBox55.TabIndex = 0;
		// 
		// textBox54
		// 
		this.textBox54.Location = new System.Drawing.Point(8, 34);
		this.textBox54.Size = new System.Drawing.Size(360, 20);
		this.textBox54.Name = "textBox54";
		this.textBox54.TabIndex = 1;
		// 
		// textBox53
		// 
		this.textBox53.Location = new System.Drawing.Point(8, 60);
		this.textBox53.Size = new System.Drawing.Size(360, 20);
		this.textBox53.Name = "textBox53";
		this.textBox53.TabIndex = 2;
		// 
		// textBox101
		// 
		this.textBox101.Location = new System.Drawing.Point(8, 86);
		this.textBox101.Size = new System.Drawing.Size(360, 20);
		this.textBox101.Name = "textBox101";
		this.textBox101.TabIndex = 3;
		// 
		// textBox100
		// 
		this.textBox100.Location = new System.Drawing.Point(8, 112);
		this.textBox100.Size = new System.Drawing.Size(360, 20);
		this.textBox100.Name = "textBox100";
		this.textBox100.TabIndex = 4;
		// 
		// textBox60
		// 
		this.textBox60.Location = new System.Drawing.Point(8, 138);
		this.textBox60.Size = new System.Drawing.Size(360, 20);
		this.textBox60.Name = "textBox60";
		this.textBox60.TabIndex = 5;
		// 
		// textBox59
		// 
		this.textBox59.Location = new System.Drawing.Point(8, 164);
		this.textBox59.Size = new System.Drawing.Size(360, 20);
		this.textBox59.Name = "textBox59";
		this.textBox59.TabIndex = 6;
		// 
		// comboBox18
		// 
		this.comboBox18.Location = new System.Drawing.Point(8, 190);
		this.comboBox18.Size = new System.Drawing.Size(360, 21);
		this.comboBox18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox18.Name = "comboBox18";
		this.comboBox18.TabIndex = 7;
		// 
		// textBox85
		// 
		this.textBox85.Location = new System.Drawing.Point(8, 217);
		this.textBox85.Size = new System.Drawing.Size(360, 20);
		this.textBox85.Name = "textBox85";
		this.textBox85.TabIndex = 8;
		// 
		// textBox58
		// 
		this.textBox58.Location = new System.Drawing.Point(8, 243);
		this.textBox58.Size = new System.Drawing.Size(360, 20);
		this.textBox58.Name = "textBox58";
		this.textBox58.TabIndex = 9;
		// 
		// textBox57
		// 
		this.textBox57.Location = new System.Drawing.Point(8, 269);
		this.textBox57.Size = new System.Drawing.Size(360, 20);
		this.textBox57.Name = "textBox57";
		this.textBox57.TabIndex = 10;
		// 
		// textBox56
		// 
		this.textBox56.Location = new System.Drawing.Point(8, 295);
		this.textBox56.Size = new System.Drawing.Size(360, 20);
		this.textBox56.Name = "textBox56";
		this.textBox56.TabIndex = 11;
		// 
		// comboBox17
		// 
		this.comboBox17.Location = new System.Drawing.Point(8, 321);
		this.comboBox17.Size = new System.Drawing.Size(360, 21);
		this.comboBox17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox17.Name = "comboBox17";
		this.comboBox17.TabIndex = 12;
		// 
		// tabPage35
		// 
		this.tabPage35.Controls.Add(this.comboBox14);
		this.tabPage35.Name = "tabPage35";
		this.tabPage35.TabIndex = 10;
		// 
		// comboBox14
		// 
		this.comboBox14.Location = new System.Drawing.Point(8, 8);
		this.comboBox14.Size = new System.Drawing.Size(360, 21);
		this.comboBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox14.Name = "comboBox14";
		this.comboBox14.TabIndex = 0;
		// 
		// tabPage38
		// 
		this.tabPage38.Controls.Add(this.textBox72);
		this.tabPage38.Controls.Add(this.textBox71);
		this.tabPage38.Controls.Add(this.textBox70);
		this.tabPage38.Controls.Add(this.textBox69);
		this.tabPage38.Controls.Add(this.dateTimePicker02);
		this.tabPage38.Controls.Add(this.textBox68);
		this.tabPage38.Controls.Add(this.textBox67);
		this.tabPage38.Controls.Add(this.textBox66);
		this.tabPage38.Controls.Add(this.textBox65);
		this.tabPage38.Controls.Add(this.textBox64);
		this.tabPage38.Controls.Add(this.comboBox20);
		this.tabPage38.Controls.Add(this.textBox86);
		this.tabPage38.Controls.Add(this.textBox63);
		this.tabPage38.Controls.Add(this.textBox62);
		this.tabPage38.Controls.Add(this.textBox61);
		this.tabPage38.Controls.Add(this.comboBox19);
		this.tabPage38.Name = "tabPage38";
		this.tabPage38.TabIndex = 11;
		// 
		// textBox72
		// 
		this.textBox72.Location = new System.Drawing.Point(8, 8);
		this.textBox72.Size = new System.Drawing.Size(360, 20);
		this.textBox72.Name = "textBox72";
		this.textBox72.TabIndex = 0;
		// 
		// textBox71
		// 
		this.textBox71.Location = new System.Drawing.Point(8, 34);
		this.textBox71.Size = new System.Drawing.Size(360, 20);
		this.textBox71.Name = "textBox71";
		this.textBox71.TabIndex = 1;
		// 
		// textBox70
		// 
		this.textBox70.Location = new System.Drawing.Point(8, 60);
		this.textBox70.Size = new System.Drawing.Size(360, 20);
		this.textBox70.Name = "textBox70";
		this.textBox70.TabIndex = 2;
		// 
		// textBox69
		// 
		this.textBox69.Location = new System.Drawing.Point(8, 86);
		this.textBox69.Size = new System.Drawing.Size(360, 20);
		this.textBox69.Name = "textBox69";
		this.textBox69.TabIndex = 3;
		// 
		// dateTimePicker02
		// 
		this.dateTimePicker02.Location = new System.Drawing.Point(8, 112);
		this.dateTimePicker02.Size = new System.Drawing.Size(200, 20);
		this.dateTimePicker02.Name = "dateTimePicker02";
		this.dateTimePicker02.TabIndex = 4;
		// 
		// textBox68
		// 
		this.textBox68.Location = new System.Drawing.Point(8, 138);
		this.textBox68.Size = new System.Drawing.Size(360, 20);
		this.textBox68.Name = "textBox68";
		this.textBox68.TabIndex = 5;
		// 
		// textBox67
		// 
		this.textBox67.Location = new System.Drawing.Point(8, 164);
		this.textBox67.Size = new System.Drawing.Size(360, 20);
		this.textBox67.Name = "textBox67";
		this.textBox67.TabIndex = 6;
		// 
		// textBox66
		// 
		this.textBox66.Location = new System.Drawing.Point(8, 190);
		this.textBox66.Size = new System.Drawing.Size(360, 20);
		this.textBox66.Name = "textBox66";
		this.textBox66.TabIndex = 7;
		// 
		// textBox65
		// 
		this.textBox65.Location = new System.Drawing.Point(8, 216);
		this.textBox65.Size = new System.Drawing.Size(360, 20);
		this.textBox65.Name = "textBox65";
		this.textBox65.TabIndex = 8;
		// 
		// textBox64
		// 
		this.textBox64.Location = new System.Drawing.Point(8, 242);
		this.textBox64.Size = new System.Drawing.Size(360, 20);
		this.textBox64.Name = "textBox64";
		this.textBox64.TabIndex = 9;
		// 
		// comboBox20
		// 
		this.comboBox20.Location = new System.Drawing.Point(8, 268);
		this.comboBox20.Size = new System.Drawing.Size(360, 21);
		this.comboBox20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox20.Name = "comboBox20";
		this.comboBox20.TabIndex = 10;
		// 
		// textBox86
		// 
		this.textBox86.Location = new System.Drawing.Point(8, 295);
		this.textBox86.Size = new System.Drawing.Size(360, 20);
		this.textBox86.Name = "textBox86";
		this.textBox86.TabIndex = 11;
		// 
		// textBox63
		// 
		this.textBox63.Location = new System.Drawing.Point(8, 321);
		this.textBox63.Size = new System.Drawing.Size(360, 20);
		this.textBox63.Name = "textBox63";
		this.textBox63.TabIndex = 12;
		// 
		// textBox62
		// 
		this.textBox62.Location = new System.Drawing.Point(8, 347);
		this.textBox62.Size = new System.Drawing.Size(360, 20);
		this.textBox62.Name = "textBox62";
		this.textBox62.TabIndex = 13;
		// 
		// textBox61
		// 
		this.textBox61.Location = new System.Drawing.Point(8, 373);
		this.textBox61.Size = new System.Drawing.Size(360, 20);
		this.textBox61.Name = "textBox61";
		this.textBox61.TabIndex = 14;
		// 
		// comboBox19
		// 
		this.comboBox19.Location = new System.Drawing.Point(8, 399);
		this.comboBox19.Size = new System.Drawing.Size(360, 21);
		this.comboBox19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox19.Name = "comboBox19";
		this.comboBox19.TabIndex = 15;
		// 
		// tabPage36
		// 
		this.tabPage36.Controls.Add(this.textBox75);
		this.tabPage36.Controls.Add(this.textBox74);
		this.tabPage36.Controls.Add(this.textBox73);
		this.tabPage36.Controls.Add(this.textBox103);
		this.tabPage36.Controls.Add(this.textBox102);
		this.tabPage36.Controls.Add(this.textBox80);
		this.tabPage36.Controls.Add(this.textBox79);
		this.tabPage36.Controls.Add(this.comboBox22);
		this.tabPage36.Controls.Add(this.textBox87);
		this.tabPage36.Controls.Add(this.textBox78);
		this.tabPage36.Controls.Add(this.textBox77);
		this.tabPage36.Controls.Add(this.textBox76);
		this.tabPage36.Controls.Add(this.comboBox21);
		this.tabPage36.Name = "tabPage36";
		this.tabPage36.TabIndex = 12;
		// 
		// textBox75
		// 
		this.textBox75.Location = new System.Drawing.Point(8, 8);
		this.textBox75.Size = new System.Drawing.Size(360, 20);
		this.textBox75.Name = "textBox75";
		this.textBox75.TabIndex = 0;
		// 
		// textBox74
		// 
		this.textBox74.Location = new System.Drawing.Point(8, 34);
		this.textBox74.Size = new System.Drawing.Size(360, 20);
		this.textBox74.Name = "textBox74";
		this.textBox74.TabIndex = 1;
		// 
		// textBox73
		// 
		this.textBox73.Location = new System.Drawing.Point(8, 60);
		this.textBox73.Size = new System.Drawing.Size(360, 20);
		this.textBox73.Name = "textBox73";
		this.textBox73.TabIndex = 2;
		// 
		// textBox103
		// 
		this.textBox103.Location = new System.Drawing.Point(8, 86);
		this.textBox103.Size = new System.Drawing.Size(360, 20);
		this.textBox103.Name = "textBox103";
		this.textBox103.TabIndex = 3;
		// 
		// textBox102
		// 
		this.textBox102.Location = new System.Drawing.Point(8, 112);
		this.textBox102.Size = new System.Drawing.Size(360, 20);
		this.textBox102.Name = "textBox102";
		this.textBox102.TabIndex = 4;
		// 
		// textBox80
		// 
		this.textBox80.Location = new System.Drawing.Point(8, 138);
		this.textBox80.Size = new System.Drawing.Size(360, 20);
		this.textBox80.Name = "textBox80";
		this.textBox80.TabIndex = 5;
		// 
		// textBox79
		// 
		this.textBox79.Location = new System.Drawing.Point(8, 164);
		this.textBox79.Size = new System.Drawing.Size(360, 20);
		this.textBox79.Name = "textBox79";
		this.textBox79.TabIndex = 6;
		// 
		// comboBox22
		// 
		this.comboBox22.Location = new System.Drawing.Point(8, 190);
		this.comboBox22.Size = new System.Drawing.Size(360, 21);
		this.comboBox22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox22.Name = "comboBox22";
		this.comboBox22.TabIndex = 7;
		// 
		// textBox87
		// 
		this.textBox87.Location = new System.Drawing.Point(8, 217);
		this.textBox87.Size = new System.Drawing.Size(360, 20);
		this.textBox87.Name = "textBox87";
		this.textBox87.TabIndex = 8;
		// 
		// textBox78
		// 
		this.textBox78.Location = new System.Drawing.Point(8, 243);
		this.textBox78.Size = new System.Drawing.Size(360, 20);
		this.textBox78.Name = "textBox78";
		this.textBox78.TabIndex = 9;
		// 
		// textBox77
		// 
		this.textBox77.Location = new System.Drawing.Point(8, 269);
		this.textBox77.Size = new System.Drawing.Size(360, 20);
		this.textBox77.Name = "textBox77";
		this.textBox77.TabIndex = 10;
		// 
		// textBox76
		// 
		this.textBox76.Location = new System.Drawing.Point(8, 295);
		this.textBox76.Size = new System.Drawing.Size(360, 20);
		this.textBox76.Name = "textBox76";
		this.textBox76.TabIndex = 11;
		// 
		// comboBox21
		// 
		this.comboBox21.Location = new System.Drawing.Point(8, 321);
		this.comboBox21.Size = new System.Drawing.Size(360, 21);
		this.comboBox21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox21.Name = "comboBox21";
		this.comboBox21.TabIndex = 12;
		// 
		// tabPage37
		// 
		this.tabPage37.Name = "tabPage37";
		this.tabPage37.TabIndex = 13;
		// 
		// tabPage15
		// 
		this.tabPage15.Controls.Add(this.listBox03);
		this.tabPage15.Name = "tabPage15";
		this.tabPage15.TabIndex = 14;
		// 
		// listBox03
		// 
		this.listBox03.Location = new System.Drawing.Point(8, 8);
		this.listBox03.Size = new System.Drawing.Size(700, 250);
		this.listBox03.Name = "listBox03";
		this.listBox03.TabIndex = 0;
		// 
		// columnHeader03
		// 
		this.columnHeader03.Text = "";
		this.columnHeader03.Width = 680;
		// 
		// contentHost
		// 
		this.contentHost.Controls.Add(this.mainTabs);
		this.contentHost.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contentHost.AutoScroll = true;
		this.contentHost.Name = "contentHost";
		this.contentHost.TabIndex = 0;
		// 
		// panel11
		// 
		this.panel11.Controls.Add(this.button32);
		this.panel11.Controls.Add(this.actionButton);
		this.panel11.Controls.Add(this.documentCancelButton);
		this.panel11.Controls.Add(this.statusLabel);
		this.panel11.Controls.Add(this.progressLabel);
		this.panel11.Controls.Add(this.progressBar);
		this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel11.Size = new System.Drawing.Size(1000, 64);
		this.panel11.Name = "panel11";
		this.panel11.TabIndex = 1;
		// 
		// headerBox
		// 
		this.headerBox.Dock = System.Windows.Forms.DockStyle.Top;
		this.headerBox.ReadOnly = true;
		this.headerBox.Name = "headerBox";
		this.headerBox.TabIndex = 2;
		// 
		// button32
		// 
		this.button32.Location = new System.Drawing.Point(8, 8);
		this.button32.Size = new System.Drawing.Size(110, 23);
		this.button32.Text = "< Zpět";
		this.button32.Name = "button32";
		this.button32.TabIndex = 0;
		this.button32.Click += new System.EventHandler(this.BackClick);
		// 
		// actionButton
		// 
		this.actionButton.Location = new System.Drawing.Point(124, 8);
		this.actionButton.Size = new System.Drawing.Size(110, 23);
		this.actionButton.Name = "actionButton";
		this.actionButton.TabIndex = 1;
		this.actionButton.Click += new System.EventHandler(this.NextClick);
		// 
		// documentCancelButton
		// 
		this.documentCancelButton.Location = new System.Drawing.Point(240, 8);
		this.documentCancelButton.Size = new System.Drawing.Size(110, 23);
		this.documentCancelButton.Text = "Storno";
		this.documentCancelButton.Name = "documentCancelButton";
		this.documentCancelButton.TabIndex = 2;
		this.documentCancelButton.Click += new System.EventHandler(this.CancelClick);
		// 
		// statusLabel
		// 
		this.statusLabel.Location = new System.Drawing.Point(8, 37);
		this.statusLabel.Size = new System.Drawing.Size(300, 20);
		this.statusLabel.Visible = false;
		this.statusLabel.Name = "statusLabel";
		this.statusLabel.TabIndex = 3;
		// 
		// progressLabel
		// 
		this.progressLabel.Location = new System.Drawing.Point(314, 37);
		this.progressLabel.Size = new System.Drawing.Size(300, 20);
		this.progressLabel.Visible = false;
		this.progressLabel.Name = "progressLabel";
		this.progressLabel.TabIndex = 4;
		// 
		// progressBar
		// 
		this.progressBar.Location = new System.Drawing.Point(620, 37);
		this.progressBar.Size = new System.Drawing.Size(300, 20);
		this.progressBar.Visible = false;
		this.progressBar.Name = "progressBar";
		this.progressBar.TabIndex = 5;
		// 
		// mainTabs
		// 
		this.mainTabs.Controls.Add(this.tabPage18);
		this.mainTabs.Controls.Add(this.tabPage19);
		this.mainTabs.Controls.Add(this.tabPage20);
		this.mainTabs.Controls.Add(this.tabPage21);
		this.mainTabs.Controls.Add(this.tabPage22);
		this.mainTabs.Controls.Add(this.tabPage23);
		this.mainTabs.Controls.Add(this.tabPage24);
		this.mainTabs.Controls.Add(this.tabPage25);
		this.mainTabs.Controls.Add(this.tabPage26);
		this.mainTabs.Controls.Add(this.tabPage27);
		this.mainTabs.Controls.Add(this.tabPage28);
		this.mainTabs.Controls.Add(this.tabPage29);
		this.mainTabs.Controls.Add(this.tabPage30);
		this.mainTabs.Controls.Add(this.tabPage31);
		this.mainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mainTabs.Name = "mainTabs";
		this.mainTabs.TabIndex = 0;
		// 
		// tabPage18
		// 
		this.tabPage18.Controls.Add(this.listView04);
		this.tabPage18.Name = "tabPage18";
		this.tabPage18.TabIndex = 0;
		// 
		// listView04
		// 
		this.listView04.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader04});
		this.listView04.Location = new System.Drawing.Point(8, 8);
		this.listView04.Size = new System.Drawing.Size(700, 200);
		this.listView04.View = System.Windows.Forms.View.Details;
		this.listView04.FullRowSelect = true;
		this.listView04.HideSelection = false;
		this.listView04.MultiSelect = false;
		this.listView04.Name = "listView04";
		this.listView04.TabIndex = 0;
		// 
		// tabPage19
		// 
		this.tabPage19.Controls.Add(this.primaryTextBox);
		this.tabPage19.Controls.Add(this.secondaryTextBox);
		this.tabPage19.Controls.Add(this.commentBox);
		this.tabPage19.Name = "tabPage19";
		this.tabPage19.TabIndex = 1;
		// 
		// primaryTextBox
		// 
		this.primaryTextBox.Location = new System.Drawing.Point(8, 8);
		this.primaryTextBox.Size = new System.Drawing.Size(360, 20);
		this.primaryTextBox.Name = "primaryTextBox";
		this.primaryTextBox.TabIndex = 0;
		// 
		// secondaryTextBox
		// 
		this.secondaryTextBox.Location = new System.Drawing.Point(8, 34);
		this.secondaryTextBox.Size = new System.Drawing.Size(360, 20);
		this.secondaryTextBox.Name = "secondaryTextBox";
		this.secondaryTextBox.TabIndex = 1;
		// 
		// commentBox
		// 
		this.commentBox.Location = new System.Drawing.Point(8, 60);
		this.commentBox.Size = new System.Drawing.Size(360, 60);
		this.commentBox.Multiline = true;
		this.commentBox.Name = "commentBox";
		this.commentBox.TabIndex = 2;
		// 
		// tabPage20
		// 
		this.tabPage20.Controls.Add(this.checkBox01);
		this.tabPage20.Controls.Add(this.listView05);
		this.tabPage20.Name = "tabPage20";
		this.tabPage20.TabIndex = 2;
		// 
		// checkBox01
		// 
		this.checkBox01.Location = new System.Drawing.Point(8, 8);
		this.checkBox01.Size = new System.Drawing.Size(360, 20);
		this.checkBox01.Name = "checkBox01";
		this.checkBox01.TabIndex = 0;
		// 
		// listView05
		// 
		this.listView05.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader05,
			this.columnHeader06,
			this.columnHeader07,
			this.columnHeader08});
		this.listView05.Location = new System.Drawing.Point(8, 34);
		this.listView05.Size = new System.Drawing.Size(700, 300);
		this.listView05.View = System.Windows.Forms.View.Details;
		this.listView05.FullRowSelect = true;
		this.listView05.HideSelection = false;
		this.listView05.MultiSelect = false;
		this.listView05.Name = "listView05";
		this.listView05.TabIndex = 1;
		// 
		// tabPage21
		// 
		this.tabPage21.Controls.Add(this.filterBox);
		this.tabPage21.Name = "tabPage21";
		this.tabPage21.TabIndex = 3;
		// 
		// filterBox
		// 
		this.filterBox.Location = new System.Drawing.Point(8, 8);
		this.filterBox.Size = new System.Drawing.Size(360, 20);
		this.filterBox.Name = "filterBox";
		this.filterBox.TabIndex = 0;
		// 
		// tabPage22
		// 
		this.tabPage22.Controls.Add(this.comboBox04);
		this.tabPage22.Controls.Add(this.applyButton);
		this.tabPage22.Controls.Add(this.button14);
		this.tabPage22.Controls.Add(this.attachmentsListView);
		this.tabPage22.Name = "tabPage22";
		this.tabPage22.TabIndex = 4;
		// 
		// comboBox04
		// 
		this.comboBox04.Location = new System.Drawing.Point(8, 8);
		this.comboBox04.Size = new System.Drawing.Size(360, 21);
		this.comboBox04.Name = "comboBox04";
		this.comboBox04.TabIndex = 0;
		this.comboBox04.TextChanged += new System.EventHandler(this.OnNameChanged);
		// 
		// applyButton
		// 
		this.applyButton.Location = new System.Drawing.Point(8, 35);
		this.applyButton.Size = new System.Drawing.Size(110, 23);
		this.applyButton.Text = "Přidat";
		this.applyButton.Name = "applyButton";
		this.applyButton.TabIndex = 1;
		this.applyButton.Click += new System.EventHandler(this.AddSelectedItem);
		// 
		// button14
		// 
		this.button14.Location = new System.Drawing.Point(124, 35);
		this.button14.Size = new System.Drawing.Size(110, 23);
		this.button14.Text = "Vymazat";
		this.button14.Name = "button14";
		this.button14.TabIndex = 2;
		this.button14.Click += new System.EventHandler(this.ClearAttachments);
		// 
		// attachmentsListView
		// 
		this.attachmentsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader09,
			this.columnHeader10});
		this.attachmentsListView.Location = new System.Drawing.Point(8, 64);
		this.attachmentsListView.Size = new System.Drawing.Size(700, 200);
		this.attachmentsListView.View = System.Windows.Forms.View.Details;
		this.attachmentsListView.FullRowSelect = true;
		this.attachmentsListView.HideSelection = false;
		this.attachmentsListView.Name = "attachmentsListView";
		this.attachmentsListView.TabIndex = 3;
		// 
		// tabPage23
		// 
		this.tabPage23.Controls.Add(this.comboBox07);
		this.tabPage23.Controls.Add(this.comboBox06);
		this.tabPage23.Controls.Add(this.comboBox05);
		this.tabPage23.Controls.Add(this.patternTextBox);
		this.tabPage23.Controls.Add(this.button16);
		this.tabPage23.Controls.Add(this.button19);
		this.tabPage23.Controls.Add(this.actionList);
		this.tabPage23.Name = "tabPage23";
		this.tabPage23.TabIndex = 5;
		// 
		// comboBox07
		// 
		this.comboBox07.Location = new System.Drawing.Point(8, 8);
		this.comboBox07.Size = new System.Drawing.Size(360, 21);
		this.comboBox07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox07.Name = "comboBox07";
		this.comboBox07.TabIndex = 0;
		// 
		// comboBox06
		// 
		this.comboBox06.Location = new System.Drawing.Point(8, 35);
		this.comboBox06.Size = new System.Drawing.Size(360, 21);
		this.comboBox06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox06.Name = "comboBox06";
		this.comboBox06.TabIndex = 1;
		// 
		// comboBox05
		// 
		this.comboBox05.Location = new System.Drawing.Point(8, 62);
		this.comboBox05.Size = new System.Drawing.Size(360, 21);
		this.comboBox05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox05.Name = "comboBox05";
		this.comboBox05.TabIndex = 2;
		// 
		// patternTextBox
		// 
		this.patternTextBox.Location = new System.Drawing.Point(8, 89);
		this.patternTextBox.Size = new System.Drawing.Size(360, 20);
		this.patternTextBox.Name = "patternTextBox";
		this.patternTextBox.TabIndex = 3;
		// 
		// button16
		// 
		this.button16.Location = new System.Drawing.Point(8, 115);
		this.button16.Size = new System.Drawing.Size(110, 23);
		this.button16.Text = "Přidat";
		this.button16.Name = "button16";
		this.button16.TabIndex = 4;
		this.button16.Click += new System.EventHandler(this.OnAddRule);
		// 
		// button19
		// 
		this.button19.Location = new System.Drawing.Point(124, 115);
		this.button19.Size = new System.Drawing.Size(110, 23);
		this.button19.Text = "Vymazat";
		this.button19.Name = "button19";
		this.button19.TabIndex = 5;
		this.button19.Click += new System.EventHandler(this.ClearRules);
		// 
		// actionList
		// 
		this.actionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader11,
			this.columnHeader12});
		this.actionList.Location = new System.Drawing.Point(8, 144);
		this.actionList.Size = new System.Drawing.Size(700, 200);
		this.actionList.View = System.Windows.Forms.View.Details;
		this.actionList.FullRowSelect = true;
		this.actionList.HideSelection = false;
		this.actionList.Name = "actionList";
		this.actionList.TabIndex = 6;
		// 
		// tabPage24
		// 
		this.tabPage24.Controls.Add(this.comboBox08);
		this.tabPage24.Controls.Add(this.button20);
		this.tabPage24.Controls.Add(this.button21);
		this.tabPage24.Controls.Add(this.assignedListView);
		this.tabPage24.Name = "tabPage24";
		this.tabPage24.TabIndex = 6;
		// 
		// comboBox08
		// 
		this.comboBox08.Location = new System.Drawing.Point(8, 8);
		this.comboBox08.Size = new System.Drawing.Size(360, 21);
		this.comboBox08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox08.Name = "comboBox08";
		this.comboBox08.TabIndex = 0;
		// 
		// button20
		// 
		this.button20.Location = new System.Drawing.Point(8, 35);
		this.button20.Size = new System.Drawing.Size(110, 23);
		this.button20.Text = "Přidat";
		this.button20.Name = "button20";
		this.button20.TabIndex = 1;
		this.button20.Click += new System.EventHandler(this.OnInsertClick);
		// 
		// button21
		// 
		this.button21.Location = new System.Drawing.Point(124, 35);
		this.button21.Size = new System.Drawing.Size(110, 23);
		this.button21.Text = "Odebrat";
		this.button21.Name = "button21";
		this.button21.TabIndex = 2;
		this.button21.Click += new System.EventHandler(this.OnRemoveClick);
		// 
		// assignedListView
		// 
		this.assignedListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader13,
			this.columnHeader14});
		this.assignedListView.Location = new System.Drawing.Point(8, 64);
		this.assignedListView.Size = new System.Drawing.Size(700, 200);
		this.assignedListView.View = System.Windows.Forms.View.Details;
		this.assignedListView.FullRowSelect = true;
		this.assignedListView.HideSelection = false;
		this.assignedListView.Name = "assignedListView";
		this.assignedListView.TabIndex = 3;
		// 
		// tabPage25
		// 
		this.tabPage25.Controls.Add(this.comboBox11);
		this.tabPage25.Controls.Add(this.comboBox09);
		this.tabPage25.Controls.Add(this.comboBox10);
		this.tabPage25.Controls.Add(this.pageSizeTextBox);
		this.tabPage25.Controls.Add(this.extraLabel);
		this.tabPage25.Controls.Add(this.extraTextBox);
		this.tabPage25.Controls.Add(this.button23);
		this.tabPage25.Controls.Add(this.button22);
		this.tabPage25.Controls.Add(this.linksListView);
		this.tabPage25.Name = "tabPage25";
		this.tabPage25.TabIndex = 7;
		// 
		// comboBox11
		// 
		this.comboBox11.Location = new System.Drawing.Point(8, 8);
		this.comboBox11.Size = new System.Drawing.Size(360, 21);
		this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox11.Name = "comboBox11";
		this.comboBox11.TabIndex = 0;
		// 
		// comboBox09
		// 
		this.comboBox09.Location = new System.Drawing.Point(8, 35);
		this.comboBox09.Size = new System.Drawing.Size(360, 21);
		this.comboBox09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox09.Name = "comboBox09";
		this.comboBox09.TabIndex = 1;
		this.comboBox09.SelectedIndexChanged += new System.EventHandler(this.OnSearchModeChanged);
		// 
		// comboBox10
		// 
		this.comboBox10.Location = new System.Drawing.Point(8, 62);
		this.comboBox10.Size = new System.Drawing.Size(360, 21);
		this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox10.Name = "comboBox10";
		this.comboBox10.TabIndex = 2;
		// 
		// pageSizeTextBox
		// 
		this.pageSizeTextBox.Location = new System.Drawing.Point(8, 89);
		this.pageSizeTextBox.Size = new System.Drawing.Size(360, 20);
		this.pageSizeTextBox.Name = "pageSizeTextBox";
		this.pageSizeTextBox.TabIndex = 3;
		// 
		// extraLabel
		// 
		this.extraLabel.Location = new System.Drawing.Point(8, 115);
		this.extraLabel.Size = new System.Drawing.Size(150, 20);
		this.extraLabel.Name = "extraLabel";
		this.extraLabel.TabIndex = 4;
		// 
		// extraTextBox
		// 
		this.extraTextBox.Location = new System.Drawing.Point(164, 115);
		this.extraTextBox.Size = new System.Drawing.Size(360, 20);
		this.extraTextBox.Name = "extraTextBox";
		this.extraTextBox.TabIndex = 5;
		// 
		// button23
		// 
		this.button23.Location = new System.Drawing.Point(8, 141);
		this.button23.Size = new System.Drawing.Size(110, 23);
		this.button23.Text = "Odeslat";
		this.button23.Name = "button23";
		this.button23.TabIndex = 6;
		this.button23.Click += new System.EventHandler(this.OnSubmitClick);
		// 
		// button22
		// 
		this.button22.Location = new System.Drawing.Point(124, 141);
		this.button22.Size = new System.Drawing.Size(110, 23);
		this.button22.Text = "Smazat";
		this.button22.Name = "button22";
		this.button22.TabIndex = 7;
		this.button22.Click += new System.EventHandler(this.OnDeleteSelectedClick);
		// 
		// linksListView
		// 
		this.linksListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader15,
			this.columnHeader16,
			this.columnHeader17});
		this.linksListView.Location = new System.Drawing.Point(8, 170);
		this.linksListView.Size = new System.Drawing.Size(700, 200);
		this.linksListView.View = System.Windows.Forms.View.Details;
		this.linksListView.FullRowSelect = true;
		this.linksListView.HideSelection = false;
		this.linksListView.Name = "linksListView";
		this.linksListView.TabIndex = 8;
		// 
		// tabPage26
		// 
		this.tabPage26.Controls.Add(this.comboBox12);
		this.tabPage26.Controls.Add(this.lotNumberTextBox);
		this.tabPage26.Controls.Add(this.button24);
		this.tabPage26.Controls.Add(this.button25);
		this.tabPage26.Controls.Add(this.entriesListView);
		this.tabPage26.Name = "tabPage26";
		this.tabPage26.TabIndex = 8;
		// 
		// comboBox12
		// 
		this.comboBox12.Location = new System.Drawing.Point(8, 8);
		this.comboBox12.Size = new System.Drawing.Size(360, 21);
		this.comboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox12.Name = "comboBox12";
		this.comboBox12.TabIndex = 0;
		// 
		// lotNumberTextBox
		// 
		this.lotNumberTextBox.Location = new System.Drawing.Point(8, 35);
		this.lotNumberTextBox.Size = new System.Drawing.Size(360, 20);
		this.lotNumberTextBox.Name = "lotNumberTextBox";
		this.lotNumberTextBox.TabIndex = 1;
		// 
		// button24
		// 
		this.button24.Location = new System.Drawing.Point(8, 61);
		this.button24.Size = new System.Drawing.Size(110, 23);
		this.button24.Text = "Přidat";
		this.button24.Name = "button24";
		this.button24.TabIndex = 2;
		this.button24.Click += new System.EventHandler(this.OnAddEntryClick);
		// 
		// button25
		// 
		this.button25.Location = new System.Drawing.Point(124, 61);
		this.button25.Size = new System.Drawing.Size(110, 23);
		this.button25.Text = "Odebrat";
		this.button25.Name = "button25";
		this.button25.TabIndex = 3;
		this.button25.Click += new System.EventHandler(this.OnRemoveEntriesClick);
		// 
		// entriesListView
		// 
		this.entriesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader18,
			this.columnHeader19});
		this.entriesListView.Location = new System.Drawing.Point(8, 90);
		this.entriesListView.Size = new System.Drawing.Size(700, 200);
		this.entriesListView.View = System.Windows.Forms.View.Details;
		this.entriesListView.FullRowSelect = true;
		this.entriesListView.HideSelection = false;
		this.entriesListView.Name = "entriesListView";
		this.entriesListView.TabIndex = 4;
		// 
		// tabPage27
		// 
		this.tabPage27.Controls.Add(this.infoTextBox);
		this.tabPage27.Name = "tabPage27";
		this.tabPage27.TabIndex = 9;
		// 
		// infoTextBox
		// 
		this.infoTextBox.Location = new System.Drawing.Point(8, 8);
		this.infoTextBox.Size = new System.Drawing.Size(360, 20);
		this.infoTextBox.Name = "infoTextBox";
		this.infoTextBox.TabIndex = 0;
		// 
		// tabPage28
		// 
		this.tabPage28.Controls.Add(this.coordinateList);
		this.tabPage28.Controls.Add(this.button27);
		this.tabPage28.Name = "tabPage28";
		this.tabPage28.TabIndex = 10;
		// 
		// coordinateList
		// 
		this.coordinateList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader20,
			this.columnHeader21});
		this.coordinateList.Location = new System.Drawing.Point(8, 8);
		this.coordinateList.Size = new System.Drawing.Size(700, 200);
		this.coordinateList.View = System.Windows.Forms.View.Details;
		this.coordinateList.FullRowSelect = true;
		this.coordinateList.HideSelection = false;
		this.coordinateList.Name = "coordinateList";
		this.coordinateList.TabIndex = 0;
		// 
		// button27
		// 
		this.button27.Location = new System.Drawing.Point(8, 214);
		this.button27.Size = new System.Drawing.Size(110, 23);
		this.button27.Text = "Vymazat";
		this.button27.Name = "button27";
		this.button27.TabIndex = 1;
		this.button27.Click += new System.EventHandler(this.ClearCoordinates);
		// 
		// tabPage29
		// 
		this.tabPage29.Controls.Add(this.checkBox02);
		this.tabPage29.Controls.Add(this.checkBox03);
		this.tabPage29.Controls.Add(this.checkBox04);
		this.tabPage29.Controls.Add(this.checkBox05);
		this.tabPage29.Controls.Add(this.checkBox06);
		this.tabPage29.Controls.Add(this.checkBox07);
		this.tabPage29.Controls.Add(this.archivedCheck);
		this.tabPage29.Controls.Add(this.approvedCheck);
		this.tabPage29.Controls.Add(this.checkBox10);
		this.tabPage29.Name = "tabPage29";
		this.tabPage29.TabIndex = 11;
		// 
		// checkBox02
		// 
		this.checkBox02.Location = new System.Drawing.Point(8, 8);
		this.checkBox02.Size = new System.Drawing.Size(360, 20);
		this.checkBox02.Name = "checkBox02";
		this.checkBox02.TabIndex = 0;
		// 
		// checkBox03
		// 
		this.checkBox03.Location = new System.Drawing.Point(8, 34);
		this.checkBox03.Size = new System.Drawing.Size(360, 20);
		this.checkBox03.Name = "checkBox03";
		this.checkBox03.TabIndex = 1;
		// 
		// checkBox04
		// 
		this.checkBox04.Location = new System.Drawing.Point(8, 60);
		this.checkBox04.Size = new System.Drawing.Size(360, 20);
		this.checkBox04.Name = "checkBox04";
		this.checkBox04.TabIndex = 2;
		// 
		// checkBox05
		// 
		this.checkBox05.Location = new System.Drawing.Point(8, 86);
		this.checkBox05.Size = new System.Drawing.Size(360, 20);
		this.checkBox05.Name = "checkBox05";
		this.checkBox05.TabIndex = 3;
		// 
		// checkBox06
		// 
		this.checkBox06.Location = new System.Drawing.Point(8, 112);
		this.checkBox06.Size = new System.Drawing.Size(360, 20);
		this.checkBox06.Name = "checkBox06";
		this.checkBox06.TabIndex = 4;
		// 
		// checkBox07
		// 
		this.checkBox07.Location = new System.Drawing.Point(8, 138);
		this.checkBox07.Size = new System.Drawing.Size(360, 20);
		this.checkBox07.Name = "checkBox07";
		this.checkBox07.TabIndex = 5;
		// 
		// archivedCheck
		// 
		this.archivedCheck.Location = new System.Drawing.Point(8, 164);
		this.archivedCheck.Size = new System.Drawing.Size(360, 20);
		this.archivedCheck.Name = "archivedCheck";
		this.archivedCheck.TabIndex = 6;
		// 
		// approvedCheck
		// 
		this.approvedCheck.Location = new System.Drawing.Point(8, 190);
		this.approvedCheck.Size = new System.Drawing.Size(360, 20);
		this.approvedCheck.Name = "approvedCheck";
		this.approvedCheck.TabIndex = 7;
		// 
		// checkBox10
		// 
		this.checkBox10.Location = new System.Drawing.Point(8, 216);
		this.checkBox10.Size = new System.Drawing.Size(360, 20);
		this.checkBox10.Name = "checkBox10";
		this.checkBox10.TabIndex = 8;
		// 
		// tabPage30
		// 
		this.tabPage30.Controls.Add(this.outputRichTextBox);
		this.tabPage30.Controls.Add(this.button28);
		this.tabPage30.Name = "tabPage30";
		this.tabPage30.TabIndex = 12;
		// 
		// outputRichTextBox
		// 
		this.outputRichTextBox.Location = new System.Drawing.Point(8, 8);
		this.outputRichTextBox.Size = new System.Drawing.Size(700, 320);
		this.outputRichTextBox.Name = "outputRichTextBox";
		this.outputRichTextBox.TabIndex = 0;
		// 
		// button28
		// 
		this.button28.Location = new System.Drawing.Point(8, 334);
		this.button28.Size = new System.Drawing.Size(110, 23);
		this.button28.Text = "Tisk...";
		this.button28.Name = "button28";
		this.button28.TabIndex = 1;
		this.button28.Click += new System.EventHandler(this.OnPrintResultsClick);
		// 
		// tabPage31
		// 
		this.tabPage31.Controls.Add(this.detailRichTextBox);
		this.tabPage31.Controls.Add(this.button29);
		this.tabPage31.Name = "tabPage31";
		this.tabPage31.TabIndex = 13;
		// 
		// detailRichTextBox
		// 
		this.detailRichTextBox.Location = new System.Drawing.Point(8, 8);
		this.detailRichTextBox.Size = new System.Drawing.Size(700, 320);
		this.detailRichTextBox.Name = "detailRichTextBox";
		this.detailRichTextBox.TabIndex = 0;
		// 
		// button29
		// 
		this.button29.Location = new System.Drawing.Point(8, 334);
		this.button29.Size = new System.Drawing.Size(110, 23);
		this.button29.Text = "Tisk...";
		this.button29.Name = "button29";
		this.button29.TabIndex = 1;
		this.button29.Click += new System.EventHandler(this.OnPrintRequestClick);
		// 
		// columnHeader04
		// 
		this.columnHeader04.Text = "";
		this.columnHeader04.Width = 680;
		// 
		// columnHeader05
		// 
		this.columnHeader05.Text = "";
		this.columnHeader05.Width = 170;
		// 
		// columnHeader06
		// 
		this.columnHeader06.Text = "";
		this.columnHeader06.Width = 170;
		// 
		// columnHeader07
		// 
		this.columnHeader07.Text = "";
		this.columnHeader07.Width = 170;
		// 
		// columnHeader08
		// 
		this.columnHeader08.Text = "";
		this.columnHeader08.Width = 170;
		// 
		// columnHeader09
		// 
		this.columnHeader09.Text = "";
		this.columnHeader09.Width = 340;
		// 
		// columnHeader10
		// 
		this.columnHeader10.Text = "";
		this.columnHeader10.Width = 340;
		// 
		// columnHeader11
		// 
		this.columnHeader11.Text = "";
		this.columnHeader11.Width = 340;
		// 
		// columnHeader12
		// 
		this.columnHeader12.Text = "";
		this.columnHeader12.Width = 340;
		// 
		// columnHeader13
		// 
		this.columnHeader13.Text = "";
		this.columnHeader13.Width = 340;
		// 
		// columnHeader14
		// 
		this.columnHeader14.Text = "";
		this.columnHeader14.Width = 340;
		// 
		// columnHeader15
		// 
		this.columnHeader15.Text = "";
		this.columnHeader15.Width = 226;
		// 
		// columnHeader16
		// 
		this.columnHeader16.Text = "";
		this.columnHeader16.Width = 226;
		// 
		// columnHeader17
		// 
		this.columnHeader17.Text = "";
		this.columnHeader17.Width = 226;
		// 
		// columnHeader18
		// 
		this.columnHeader18.Text = "";
		this.columnHeader18.Width = 340;
		// 
		// columnHeader19
		// 
		this.columnHeader19.Text = "";
		this.columnHeader19.Width = 340;
		// 
		// columnHeader20
		// 
		this.columnHeader20.Text = "";
		this.columnHeader20.Width = 340;
		// 
		// columnHeader21
		// 
		this.columnHeader21.Text = "";
		this.columnHeader21.Width = 340;
		// 
		// printDocument
		// 
		this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PrepareOutputPrintLines);
		this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintOutputPage);
		// 
		// printDialog
		// 
		this.printDialog.AllowSelection = true;
		this.printDialog.Document = this.printDocument;
		this.printDialog.UseEXDialog = true;
		// 
		// previewPrintDocument
		// 
		this.previewPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PrepareOutputPreviewLines);
		this.previewPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintPreviewPage);
		// 
		// previewPrintDialog
		// 
		this.previewPrintDialog.AllowSelection = true;
		this.previewPrintDialog.Document = this.previewPrintDocument;
		this.previewPrintDialog.UseEXDialog = true;
		// 
		// printDocument01
		// 
		this.printDocument01.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.SplitRequestLines);
		this.printDocument01.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintRequestPage);
		// 
		// printDialog01
		// 
		this.printDialog01.AllowSelection = true;
		this.printDialog01.Document = this.printDocument01;
		this.printDialog01.UseEXDialog = true;
		// 
		// printDocument02
		// 
		this.printDocument02.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.SplitResultLines);
		this.printDocument02.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintResultsPage);
		// 
		// printDialog02
		// 
		this.printDialog02.AllowSelection = true;
		this.printDialog02.Document = this.printDocument02;
		this.printDialog02.UseEXDialog = true;
		// 
		// MainForm
		// 
		this.ClientSize = new System.Drawing.Size(1000, 760);
		this.Controls.Add(this.tabControl03);
		this.Controls.Add(this.panel01);
		this.Name = "MainForm";
		this.Load += new System.EventHandler(this.OnFormLoad);
		this.tabPage31.ResumeLayout(false);
		this.tabPage30.ResumeLayout(false);
		this.tabPage29.ResumeLayout(false);
		this.tabPage28.ResumeLayout(false);
		this.tabPage27.ResumeLayout(false);
		this.tabPage26.ResumeLayout(false);
		this.tabPage25.ResumeLayout(false);
		this.tabPage24.ResumeLayout(false);
		this.tabPage23.ResumeLayout(false);
		this.tabPage22.ResumeLayout(false);
		this.tabPage21.ResumeLayout(false);
		this.tabPage20.ResumeLayout(false);
		this.tabPage19.ResumeLayout(false);
		this.tabPage18.ResumeLayout(false);
		this.mainTabs.ResumeLayout(false);
		this.panel11.ResumeLayout(false);
		this.contentHost.ResumeLayout(false);
		this.tabPage15.ResumeLayout(false);
		this.tabPage36.ResumeLayout(false);
		this.tabPage38.ResumeLayout(false);
		this.tabPage35.ResumeLayout(false);
		this.tabPage34.ResumeLayout(false);
		this.tabPage33.ResumeLayout(false);
		this.tabPage32.ResumeLayout(false);
		this.tabPage40.ResumeLayout(false);
		this.tabPage39.ResumeLayout(false);
		this.tabPage41.ResumeLayout(false);
		this.tabPage14.ResumeLayout(false);
		this.tabPage13.ResumeLayout(false);
		this.tabPage12.ResumeLayout(false);
		this.tabPage11.ResumeLayout(false);
		this.tabControl01.ResumeLayout(false);
		this.panel02.ResumeLayout(false);
		this.panel04.ResumeLayout(false);
		this.tabPage48.ResumeLayout(false);
		this.tabPage47.ResumeLayout(false);
		this.tabPage49.ResumeLayout(false);
		this.tabPage50.ResumeLayout(false);
		this.tabPage46.ResumeLayout(false);
		this.tabPage51.ResumeLayout(false);
		this.tabPage45.ResumeLayout(false);
		this.tabPage44.ResumeLayout(false);
		this.tabPage52.ResumeLayout(false);
		this.tabPage43.ResumeLayout(false);
		this.tabPage42.ResumeLayout(false);
		this.mainTabs2.ResumeLayout(false);
		this.panel07.ResumeLayout(false);
		this.panel06.ResumeLayout(false);
		this.tabPage09.ResumeLayout(false);
		this.tabPage17.ResumeLayout(false);
		this.tabPage10.ResumeLayout(false);
		this.tabPage16.ResumeLayout(false);
		this.panel01.ResumeLayout(false);
		this.tabControl03.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion
}
