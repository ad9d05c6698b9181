/*
 * Defines the main window of a Windows Forms program and the start of its case wizard. The
 * constructor turns on TLS 1.2 alongside any protocols already enabled, points the error log at a
 * per-user folder and loads stored settings. InitializeCaseWizard opens a BlockCursor at the
 * session offset. PopulateRowList then builds five wizard steps whose colours depend on that
 * cursor's state, and the remaining fillers and session values populate the controls. The
 * validators share validationMessageBox and run as a chain that stops at the first failure.
 * ShowStatus and SetBusyState drive the progress label and bar and lock the form during long work.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Net;
using System.Net.Security;
using System.Text;
using System.ServiceModel;
using System.Xml.XPath;

public sealed partial class MainForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Null until InitializeCaseWizard creates it and loads the block at the session offset.
	/// PopulateRowList checks for null before asking whether it is loaded, so a null cursor gives
	/// the same step colours as an unloaded one.
	/// </summary>
	private BlockCursor cadastreReport;
	/// <summary>
	/// History of tab positions for the case wizard. InitializeCaseWizard pushes 0 right after
	/// switching to position 0, so that position sits at the bottom of the stack.
	/// </summary>
	private System.Collections.Generic.Stack<int> stepHistory = new System.Collections.Generic.Stack<int>();
	private int previewPrintIndex;
	private int detailPrintIndex;
	private string[] previewPrintLines;
	private int summaryPrintIndex;
	private string[] detailPrintLines;
	private int exportPrintIndex;
	private string[] summaryPrintLines;
	private ConfigBundle currentDetail;
	private string[] itemKeys;
	private OdbcDatabase dataService;
	/// <summary>
	/// Steps of the case wizard, cleared and refilled by PopulateRowList. The rows of listView14
	/// are added in this list's order, so a row index in listView14 is also an index into this
	/// list.
	/// </summary>
	private System.Collections.Generic.List<ActionStep> caseSteps = new System.Collections.Generic.List<ActionStep>();
	private EntryCollection categoryCatalog = new EntryCollection();
	private CodeCatalog entryCatalog = new CodeCatalog();
	/// <summary>
	/// Created with the form. The constructor gives it a log folder and then enables logging, in
	/// that order.
	/// </summary>
	private ErrorHandler errorHandler = new ErrorHandler();
	private string[] exportPrintLines;
	/// <summary>
	/// Source of the record offset, source text and code that InitializeCaseWizard reads into the
	/// cursor, purposeBox and courtBox.
	/// </summary>
	private RecordState session = new RecordState();
	private string proxyUrl;
	private PageCursor activeDocument = new PageCursor();
	private System.Collections.Generic.Stack<int> documentHistory = new System.Collections.Generic.Stack<int>();
	private GroupList cache = new GroupList();
	private System.Collections.Generic.List<ActionStep> documentSteps = new System.Collections.Generic.List<ActionStep>();
	private System.Collections.Generic.Stack<int> settingsHistory = new System.Collections.Generic.Stack<int>();
	private System.Collections.Generic.List<ActionStep> settingsSteps = new System.Collections.Generic.List<ActionStep>();
	private static System.Net.Security.RemoteCertificateValidationCallback certificateCallback;
	private static System.Net.Security.RemoteCertificateValidationCallback remoteCertCallback02;
	private static System.Net.Security.RemoteCertificateValidationCallback remoteCertCallback03;
	private static System.Net.Security.RemoteCertificateValidationCallback remoteCertCallback04;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button button01;
	private System.Windows.Forms.TextBox textBox01;
	private System.Windows.Forms.ComboBox comboBox01;
	private System.Windows.Forms.Label label01;
	private System.Windows.Forms.Button button02;
	private System.Windows.Forms.TreeView treeView01;
	private System.Windows.Forms.Label label02;
	private System.Windows.Forms.Button button03;
	private System.Windows.Forms.Label label03;
	private System.Windows.Forms.ComboBox comboBox02;
	private System.Windows.Forms.Label label04;
	private System.Windows.Forms.ComboBox comboBox03;
	private System.Windows.Forms.Label label05;
	private System.Windows.Forms.Button button04;
	private System.Drawing.Printing.PrintDocument printDocument01;
	private System.Windows.Forms.PrintDialog printDialog01;
	private System.Windows.Forms.PrintDialog printDialog02;
	private System.Drawing.Printing.PrintDocument printDocument02;
	private System.Windows.Forms.TextBox textBox02;
	private System.Windows.Forms.TabPage tabPage01;
	private System.Windows.Forms.ListView listView01;
	private System.Windows.Forms.ColumnHeader columnHeader01;
	private System.Windows.Forms.Label label06;
	private System.Windows.Forms.TabPage tabPage02;
	private System.Windows.Forms.Label label07;
	private System.Windows.Forms.TextBox textBox03;
	private System.Windows.Forms.Label label08;
	private System.Windows.Forms.TextBox textBox04;
	private System.Windows.Forms.Label label09;
	private System.Windows.Forms.TabPage tabPage03;
	private System.Windows.Forms.TextBox textBox05;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.TextBox textBox06;
	private System.Windows.Forms.Label label11;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.TextBox textBox07;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.TextBox textBox08;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.TabPage tabPage04;
	private System.Windows.Forms.ListBox listBox01;
	private System.Windows.Forms.TabPage tabPage05;
	private System.Windows.Forms.ListView listView02;
	private System.Windows.Forms.ColumnHeader columnHeader02;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.TabPage tabPage06;
	private System.Windows.Forms.Label label16;
	private System.Windows.Forms.TextBox textBox09;
	private System.Windows.Forms.Label label17;
	private System.Windows.Forms.TextBox textBox10;
	private System.Windows.Forms.Label label18;
	private System.Windows.Forms.TabPage tabPage07;
	private System.Windows.Forms.TextBox textBox11;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.TextBox textBox12;
	private System.Windows.Forms.Label label20;
	private System.Windows.Forms.Label label21;
	private System.Windows.Forms.TextBox textBox13;
	private System.Windows.Forms.Label label22;
	private System.Windows.Forms.TextBox textBox14;
	private System.Windows.Forms.Label label23;
	private System.Windows.Forms.TabPage tabPage08;
	private System.Windows.Forms.ListBox listBox02;
	private System.Windows.Forms.TextBox textBox15;
	private System.Windows.Forms.Label label24;
	private System.Windows.Forms.TextBox textBox16;
	private System.Windows.Forms.Label label25;
	private System.Windows.Forms.Label label26;
	private System.Windows.Forms.TextBox textBox17;
	private System.Windows.Forms.Label label27;
	private System.Windows.Forms.TextBox textBox18;
	private System.Windows.Forms.Label label28;
	private System.Windows.Forms.TabPage tabPage09;
	private System.Windows.Forms.WebBrowser logBrowser;
	private System.Windows.Forms.Button button05;
	private System.Windows.Forms.TabPage tabPage10;
	private System.Windows.Forms.Panel panel01;
	private System.Windows.Forms.Panel panel02;
	private System.Windows.Forms.Panel panel03;
	private System.Windows.Forms.TextBox settingsHeaderBox;
	private System.Windows.Forms.Panel panel04;
	private System.Windows.Forms.TabControl tabControl01;
	private System.Windows.Forms.TabPage tabPage11;
	private System.Windows.Forms.ListView listView03;
	private System.Windows.Forms.ColumnHeader columnHeader03;
	private System.Windows.Forms.Label label29;
	private System.Windows.Forms.TabPage tabPage12;
	private System.Windows.Forms.Label label30;
	private System.Windows.Forms.TextBox passwordBox;
	private System.Windows.Forms.Label label31;
	private System.Windows.Forms.TextBox primaryInputBox;
	private System.Windows.Forms.Label label32;
	private System.Windows.Forms.TabPage tabPage13;
	private System.Windows.Forms.TextBox textBox22;
	private System.Windows.Forms.Label label33;
	private System.Windows.Forms.TextBox textBox23;
	private System.Windows.Forms.Label label34;
	private System.Windows.Forms.Label label35;
	private System.Windows.Forms.TextBox textBox24;
	private System.Windows.Forms.Label label36;
	private System.Windows.Forms.TextBox textBox25;
	private System.Windows.Forms.Label label37;
	private System.Windows.Forms.TabPage tabPage14;
	private System.Windows.Forms.TabPage tabPage15;
	private System.Windows.Forms.ListBox listBox03;
	private System.Windows.Forms.Button button06;
	private System.Windows.Forms.Button button07;
	private System.Windows.Forms.Button button08;
	private System.Windows.Forms.TabPage tabPage16;
	private System.Windows.Forms.Panel panel05;
	private System.Windows.Forms.Panel panel06;
	private System.Windows.Forms.Panel panel07;
	private System.Windows.Forms.Button button09;
	private System.Windows.Forms.Button caseCancelButton;
	private System.Windows.Forms.Button button11;
	private System.Windows.Forms.Panel panel08;
	private System.Windows.Forms.TextBox descriptionBox;
	private System.Windows.Forms.TabPage tabPage17;
	private System.Windows.Forms.Label progressLabel;
	private System.Windows.Forms.ProgressBar progressBar;
	private System.Windows.Forms.Panel contentHost;
	private System.Windows.Forms.TabControl mainTabs;
	private System.Windows.Forms.TabPage tabPage18;
	private System.Windows.Forms.Label statusLabel;
	private System.Windows.Forms.ListView listView04;
	private System.Windows.Forms.ColumnHeader columnHeader04;
	private System.Windows.Forms.Label label40;
	private System.Windows.Forms.TabPage tabPage19;
	private System.Windows.Forms.Label label41;
	private System.Windows.Forms.Label label42;
	private System.Windows.Forms.TextBox commentBox;
	private System.Windows.Forms.Label label43;
	private System.Windows.Forms.TextBox secondaryTextBox;
	private System.Windows.Forms.Label label44;
	private System.Windows.Forms.TextBox primaryTextBox;
	private System.Windows.Forms.TabPage tabPage20;
	private System.Windows.Forms.CheckBox checkBox01;
	private System.Windows.Forms.ListView listView05;
	private System.Windows.Forms.ColumnHeader columnHeader05;
	private System.Windows.Forms.ColumnHeader columnHeader06;
	private System.Windows.Forms.ColumnHeader columnHeader07;
	private System.Windows.Forms.ColumnHeader columnHeader08;
	private System.Windows.Forms.Label label45;
	private System.Windows.Forms.TabPage tabPage21;
	private System.Windows.Forms.Label label46;
	private System.Windows.Forms.TextBox filterBox;
	private System.Windows.Forms.TabPage tabPage22;
	private System.Windows.Forms.Button button12;
	private System.Windows.Forms.Button button13;
	private System.Windows.Forms.Button button14;
	private System.Windows.Forms.Button applyButton;
	private System.Windows.Forms.ListView attachmentsListView;
	private System.Windows.Forms.ColumnHeader columnHeader09;
	private System.Windows.Forms.ColumnHeader columnHeader10;
	private System.Windows.Forms.Label label47;
	private System.Windows.Forms.Label label48;
	private System.Windows.Forms.ComboBox comboBox04;
	private System.Windows.Forms.Label label49;
	private System.Windows.Forms.TabPage tabPage23;
	private System.Windows.Forms.Button button16;
	private System.Windows.Forms.ComboBox comboBox05;
	private System.Windows.Forms.Label label50;
	private System.Windows.Forms.Button button17;
	private System.Windows.Forms.Button button18;
	private System.Windows.Forms.Button button19;
	private System.Windows.Forms.ListView actionList;
	private System.Windows.Forms.ColumnHeader columnHeader11;
	private System.Windows.Forms.ColumnHeader columnHeader12;
	private System.Windows.Forms.Label label51;
	private System.Windows.Forms.TextBox patternTextBox;
	private System.Windows.Forms.Label label52;
	private System.Windows.Forms.ComboBox comboBox06;
	private System.Windows.Forms.Label label53;
	private System.Windows.Forms.ComboBox comboBox07;
	private System.Windows.Forms.Label label54;
	private System.Windows.Forms.TabPage tabPage24;
	private System.Windows.Forms.Button button20;
	private System.Windows.Forms.Button button21;
	private System.Windows.Forms.ListView assignedListView;
	private System.Windows.Forms.ColumnHeader columnHeader13;
	private System.Windows.Forms.ColumnHeader columnHeader14;
	private System.Windows.Forms.Label label55;
	private System.Windows.Forms.ComboBox comboBox08;
	private System.Windows.Forms.Label label56;
	private System.Windows.Forms.TabPage tabPage25;
	private System.Windows.Forms.Button button22;
	private System.Windows.Forms.ListView linksListView;
	private System.Windows.Forms.ColumnHeader columnHeader15;
	private System.Windows.Forms.ColumnHeader columnHeader16;
	private System.Windows.Forms.ColumnHeader columnHeader17;
	private System.Windows.Forms.Label label57;
	private System.Windows.Forms.TextBox extraTextBox;
	private System.Windows.Forms.Label extraLabel;
	private System.Windows.Forms.ComboBox comboBox09;
	private System.Windows.Forms.Label label59;
	private System.Windows.Forms.Button button23;
	private System.Windows.Forms.TextBox pageSizeTextBox;
	private System.Windows.Forms.Label label60;
	private System.Windows.Forms.ComboBox comboBox10;
	private System.Windows.Forms.Label label61;
	private System.Windows.Forms.ComboBox comboBox11;
	private System.Windows.Forms.Label label62;
	private System.Windows.Forms.TabPage tabPage26;
	private System.Windows.Forms.TextBox lotNumberTextBox;
	private System.Windows.Forms.Label label63;
	private System.Windows.Forms.Button button24;
	private System.Windows.Forms.Button button25;
	private System.Windows.Forms.ListView entriesListView;
	private System.Windows.Forms.ColumnHeader columnHeader18;
	private System.Windows.Forms.ColumnHeader columnHeader19;
	private System.Windows.Forms.Label label64;
	private System.Windows.Forms.ComboBox comboBox12;
	private System.Windows.Forms.Label label65;
	private System.Windows.Forms.TabPage tabPage27;
	private System.Windows.Forms.Label label66;
	private System.Windows.Forms.TextBox infoTextBox;
	private System.Windows.Forms.TabPage tabPage28;
	private System.Windows.Forms.Button button26;
	private System.Windows.Forms.Button button27;
	private System.Windows.Forms.ListView coordinateList;
	private System.Windows.Forms.ColumnHeader columnHeader20;
	private System.Windows.Forms.ColumnHeader columnHeader21;
	private System.Windows.Forms.Label label67;
	private System.Windows.Forms.TabPage tabPage29;
	private System.Windows.Forms.CheckBox checkBox02;
	private System.Windows.Forms.CheckBox checkBox03;
	private System.Windows.Forms.CheckBox checkBox04;
	private System.Windows.Forms.CheckBox checkBox05;
	private System.Windows.Forms.CheckBox checkBox06;
	private System.Windows.Forms.CheckBox checkBox07;
	private System.Windows.Forms.CheckBox archivedCheck;
	private System.Windows.Forms.CheckBox approvedCheck;
	private System.Windows.Forms.CheckBox checkBox10;
	private System.Windows.Forms.TabPage tabPage30;
	private System.Windows.Forms.Button button28;
	private System.Windows.Forms.RichTextBox outputRichTextBox;
	private System.Windows.Forms.TabPage tabPage31;
	private System.Windows.Forms.Button button29;
	private System.Windows.Forms.RichTextBox detailRichTextBox;
	private System.Windows.Forms.Panel panel10;
	private System.Windows.Forms.Panel panel11;
	private System.Windows.Forms.Button actionButton;
	private System.Windows.Forms.Panel panel12;
	private System.Windows.Forms.TextBox headerBox;
	private System.Windows.Forms.Button documentCancelButton;
	private System.Windows.Forms.Button button32;
	private System.Windows.Forms.TabControl tabControl03;
	private System.Windows.Forms.CheckBox checkBox11;
	private System.Windows.Forms.TextBox certificatePasswordDefaultBox;
	private System.Windows.Forms.Label label68;
	private System.Windows.Forms.Label label69;
	private System.Windows.Forms.Button button33;
	private System.Windows.Forms.TextBox certificatePathDefaultBox;
	private System.Windows.Forms.TabPage tabPage32;
	private System.Windows.Forms.TabPage tabPage33;
	private System.Windows.Forms.TabPage tabPage34;
	private System.Windows.Forms.TabPage tabPage35;
	private System.Windows.Forms.TabPage tabPage36;
	private System.Windows.Forms.TabPage tabPage37;
	private System.Windows.Forms.ComboBox comboBox13;
	private System.Windows.Forms.Label label70;
	private System.Windows.Forms.ComboBox comboBox14;
	private System.Windows.Forms.Label label71;
	private System.Windows.Forms.TextBox textBox39;
	private System.Windows.Forms.Label label72;
	private System.Windows.Forms.TextBox textBox40;
	private System.Windows.Forms.Label label73;
	private System.Windows.Forms.TextBox textBox41;
	private System.Windows.Forms.Label label74;
	private System.Windows.Forms.TextBox textBox42;
	private System.Windows.Forms.Label label75;
	private System.Windows.Forms.Timer timer01;
	private System.Windows.Forms.TextBox textBox43;
	private System.Windows.Forms.Label label76;
	private System.Windows.Forms.TextBox textBox44;
	private System.Windows.Forms.Label label77;
	private System.Windows.Forms.TextBox textBox45;
	private System.Windows.Forms.Label label78;
	private System.Windows.Forms.Label label79;
	private System.Windows.Forms.TextBox textBox46;
	private System.Windows.Forms.Label label80;
	private System.Windows.Forms.TextBox textBox47;
	private System.Windows.Forms.Label label81;
	private System.Windows.Forms.TextBox textBox48;
	private System.Windows.Forms.Label label82;
	private System.Windows.Forms.TextBox textBox49;
	private System.Windows.Forms.Label label83;
	private System.Windows.Forms.TextBox textBox50;
	private System.Windows.Forms.Label label84;
	private System.Windows.Forms.ComboBox comboBox15;
	private System.Windows.Forms.TextBox textBox51;
	private System.Windows.Forms.Label label85;
	private System.Windows.Forms.TextBox textBox52;
	private System.Windows.Forms.Label label86;
	private System.Windows.Forms.ComboBox comboBox16;
	private System.Windows.Forms.Label label87;
	private System.Windows.Forms.TextBox textBox53;
	private System.Windows.Forms.Label label88;
	private System.Windows.Forms.TextBox textBox54;
	private System.Windows.Forms.Label label89;
	private System.Windows.Forms.TextBox textBox55;
	private System.Windows.Forms.Label label90;
	private System.Windows.Forms.ComboBox comboBox17;
	private System.Windows.Forms.Label label91;
	private System.Windows.Forms.TextBox textBox56;
	private System.Windows.Forms.Label label92;
	private System.Windows.Forms.TextBox textBox57;
	private System.Windows.Forms.Label label93;
	private System.Windows.Forms.TextBox textBox58;
	private System.Windows.Forms.Label label94;
	private System.Windows.Forms.ComboBox comboBox18;
	private System.Windows.Forms.TextBox textBox59;
	private System.Windows.Forms.Label label95;
	private System.Windows.Forms.TextBox textBox60;
	private System.Windows.Forms.Label label96;
	private System.Windows.Forms.TabPage tabPage38;
	private System.Windows.Forms.ComboBox comboBox19;
	private System.Windows.Forms.Label label97;
	private System.Windows.Forms.TextBox textBox61;
	private System.Windows.Forms.Label label98;
	private System.Windows.Forms.TextBox textBox62;
	private System.Windows.Forms.Label label99;
	private System.Windows.Forms.TextBox textBox63;
	private System.Windows.Forms.Label label100;
	private System.Windows.Forms.ComboBox comboBox20;
	private System.Windows.Forms.TextBox textBox64;
	private System.Windows.Forms.Label label101;
	private System.Windows.Forms.TextBox textBox65;
	private System.Windows.Forms.Label label102;
	private System.Windows.Forms.TextBox textBox66;
	private System.Windows.Forms.Label label103;
	private System.Windows.Forms.TextBox textBox67;
	private System.Windows.Forms.Label label104;
	private System.Windows.Forms.TextBox textBox68;
	private System.Windows.Forms.Label label105;
	private System.Windows.Forms.Label label106;
	private System.Windows.Forms.TextBox textBox69;
	private System.Windows.Forms.Label label107;
	private System.Windows.Forms.TextBox textBox70;
	private System.Windows.Forms.Label label108;
	private System.Windows.Forms.TextBox textBox71;
	private System.Windows.Forms.Label label109;
	private System.Windows.Forms.TextBox textBox72;
	private System.Windows.Forms.Label label110;
	private System.Windows.Forms.TextBox textBox73;
	private System.Windows.Forms.Label label111;
	private System.Windows.Forms.TextBox textBox74;
	private System.Windows.Forms.Label label112;
	private System.Windows.Forms.TextBox textBox75;
	private System.Windows.Forms.Label label113;
	private System.Windows.Forms.ComboBox comboBox21;
	private System.Windows.Forms.Label label114;
	private System.Windows.Forms.TextBox textBox76;
	private System.Windows.Forms.Label label115;
	private System.Windows.Forms.TextBox textBox77;
	private System.Windows.Forms.Label label116;
	private System.Windows.Forms.TextBox textBox78;
	private System.Windows.Forms.Label label117;
	private System.Windows.Forms.ComboBox comboBox22;
	private System.Windows.Forms.TextBox textBox79;
	private System.Windows.Forms.Label label118;
	private System.Windows.Forms.TextBox textBox80;
	private System.Windows.Forms.Label label119;
	private System.Windows.Forms.Label label120;
	private System.Windows.Forms.TextBox textBox81;
	private System.Windows.Forms.Label label121;
	private System.Windows.Forms.TextBox textBox82;
	private System.Windows.Forms.Label label122;
	private System.Windows.Forms.Label label123;
	private System.Windows.Forms.ComboBox comboBox23;
	private System.Windows.Forms.TextBox textBox83;
	private System.Windows.Forms.Label label124;
	private System.Windows.Forms.Label label125;
	private System.Windows.Forms.TextBox textBox84;
	private System.Windows.Forms.Label label126;
	private System.Windows.Forms.TextBox textBox85;
	private System.Windows.Forms.Label label127;
	private System.Windows.Forms.TextBox textBox86;
	private System.Windows.Forms.Label label128;
	private System.Windows.Forms.TextBox textBox87;
	private System.Windows.Forms.Label label129;
	private System.Windows.Forms.TabPage tabPage39;
	private System.Windows.Forms.ComboBox comboBox24;
	private System.Windows.Forms.Label label130;
	private System.Windows.Forms.TabPage tabPage40;
	private System.Windows.Forms.Label label131;
	private System.Windows.Forms.Button button34;
	private System.Windows.Forms.TextBox textBox88;
	private System.Windows.Forms.TabPage tabPage41;
	private System.Windows.Forms.Label label132;
	private System.Windows.Forms.Button button35;
	private System.Windows.Forms.TextBox textBox89;
	private System.Windows.Forms.Label label133;
	private System.Windows.Forms.ComboBox comboBox25;
	private System.Windows.Forms.Label label134;
	private System.Windows.Forms.TextBox textBox90;
	private System.Windows.Forms.Button button36;
	private System.Windows.Forms.Button button37;
	private System.Windows.Forms.Button button38;
	private System.Windows.Forms.ComboBox comboBox26;
	private System.Windows.Forms.Label label135;
	private System.Windows.Forms.Button button39;
	private System.Windows.Forms.ListView listView12;
	private System.Windows.Forms.ColumnHeader columnHeader22;
	private System.Windows.Forms.ColumnHeader columnHeader23;
	private System.Windows.Forms.Label label136;
	private System.Windows.Forms.TextBox textBox91;
	private System.Windows.Forms.Label label137;
	private System.Windows.Forms.ComboBox comboBox27;
	private System.Windows.Forms.Label label138;
	private System.Windows.Forms.ComboBox comboBox28;
	private System.Windows.Forms.Label label139;
	private System.Windows.Forms.Button button40;
	private System.Windows.Forms.Button button41;
	private System.Windows.Forms.Button button42;
	private System.Windows.Forms.ComboBox comboBox29;
	private System.Windows.Forms.Label label140;
	private System.Windows.Forms.Button button43;
	private System.Windows.Forms.ListView listView13;
	private System.Windows.Forms.ColumnHeader columnHeader24;
	private System.Windows.Forms.ColumnHeader columnHeader25;
	private System.Windows.Forms.Label label141;
	private System.Windows.Forms.TextBox textBox92;
	private System.Windows.Forms.Label label142;
	private System.Windows.Forms.ComboBox comboBox30;
	private System.Windows.Forms.Label label143;
	private System.Windows.Forms.ComboBox comboBox31;
	private System.Windows.Forms.Label label144;
	private System.Windows.Forms.PrintDialog printDialog;
	private System.Drawing.Printing.PrintDocument printDocument;
	private System.Windows.Forms.TabControl mainTabs2;
	private System.Windows.Forms.TabPage tabPage42;
	private System.Windows.Forms.Label caseStatusLabel;
	/// <summary>
	/// Single message area shared by the validators. Each one hides it before checking, and only a
	/// failing check shows it again with its own text, so at most one check's message is visible at
	/// a time.
	/// </summary>
	private System.Windows.Forms.TextBox validationMessageBox;
	/// <summary>
	/// Shows one row per entry in caseSteps, with the row's text and colour taken from that step.
	/// </summary>
	private System.Windows.Forms.ListView listView14;
	private System.Windows.Forms.ColumnHeader columnHeader26;
	private System.Windows.Forms.Label label146;
	private System.Windows.Forms.TabPage tabPage43;
	private System.Windows.Forms.Label label147;
	private System.Windows.Forms.TextBox referenceBox;
	private System.Windows.Forms.TextBox courtBox;
	private System.Windows.Forms.ComboBox comboBox32;
	private System.Windows.Forms.Label label148;
	private System.Windows.Forms.Label label149;
	private System.Windows.Forms.Label label150;
	private System.Windows.Forms.TabPage tabPage44;
	private System.Windows.Forms.Button button44;
	private System.Windows.Forms.ComboBox comboBox33;
	private System.Windows.Forms.Label label151;
	private System.Windows.Forms.Button button45;
	private System.Windows.Forms.Button button46;
	private System.Windows.Forms.Button button47;
	private System.Windows.Forms.ListView fileList;
	private System.Windows.Forms.ColumnHeader columnHeader27;
	private System.Windows.Forms.ColumnHeader columnHeader28;
	private System.Windows.Forms.TextBox textBox96;
	private System.Windows.Forms.Label label152;
	private System.Windows.Forms.Label label153;
	private System.Windows.Forms.ComboBox codeCombo;
	private System.Windows.Forms.Label label154;
	private System.Windows.Forms.ComboBox comboBox35;
	private System.Windows.Forms.Label label155;
	private System.Windows.Forms.TabPage tabPage45;
	private System.Windows.Forms.Button button48;
	private System.Windows.Forms.Button button49;
	private System.Windows.Forms.Button button50;
	private System.Windows.Forms.ListView itemList;
	private System.Windows.Forms.ColumnHeader columnHeader29;
	private System.Windows.Forms.Label label156;
	private System.Windows.Forms.ComboBox comboBox36;
	private System.Windows.Forms.Label label157;
	private System.Windows.Forms.TabPage tabPage46;
	private System.Windows.Forms.Label label158;
	private System.Windows.Forms.Button button51;
	private System.Windows.Forms.TextBox configFileBox;
	private System.Windows.Forms.TextBox targetFileBox;
	private System.Windows.Forms.TextBox sourceFileBox;
	private System.Windows.Forms.Label label159;
	private System.Windows.Forms.Button button52;
	private System.Windows.Forms.Label label160;
	private System.Windows.Forms.Button button53;
	private System.Windows.Forms.TabPage tabPage47;
	private System.Windows.Forms.Button button54;
	private System.Windows.Forms.RichTextBox outputBox;
	private System.Windows.Forms.TabPage tabPage48;
	private System.Windows.Forms.TextBox textBox100;
	private System.Windows.Forms.Label label161;
	private System.Windows.Forms.TextBox textBox101;
	private System.Windows.Forms.Label label162;
	private System.Windows.Forms.DateTimePicker dateTimePicker01;
	private System.Windows.Forms.DateTimePicker dateTimePicker02;
	private System.Windows.Forms.ToolTip toolTip01;
	private System.Windows.Forms.TextBox textBox102;
	private System.Windows.Forms.Label label163;
	private System.Windows.Forms.TextBox textBox103;
	private System.Windows.Forms.Label label164;
	private System.Windows.Forms.RichTextBox outputText;
	private System.Windows.Forms.ListView entryList;
	private System.Windows.Forms.ColumnHeader columnHeader30;
	private System.Windows.Forms.TabPage tabPage49;
	private System.Windows.Forms.TextBox resultBox;
	private System.Windows.Forms.Label label165;
	private System.Windows.Forms.TextBox errorBox;
	/// <summary>
	/// Status text written by ShowStatus. SetBusyState clears it and shows or hides it together
	/// with the progress bar.
	/// </summary>
	private System.Windows.Forms.Label caseProgressLabel;
	/// <summary>
	/// Progress bar that SetBusyState shows and hides together with caseProgressLabel.
	/// </summary>
	private System.Windows.Forms.ProgressBar checkProgress;
	private System.Windows.Forms.TabPage tabPage50;
	private System.Windows.Forms.TextBox certificatePasswordBox;
	private System.Windows.Forms.Label label167;
	private System.Windows.Forms.Label label168;
	private System.Windows.Forms.TextBox certificatePathBox;
	private System.Windows.Forms.Label label169;
	private System.Windows.Forms.Label label170;
	private System.Windows.Forms.Label label171;
	private System.Windows.Forms.Button button55;
	private System.Drawing.Printing.PrintDocument previewPrintDocument;
	private System.Windows.Forms.PrintDialog previewPrintDialog;
	private System.Windows.Forms.GroupBox groupBox01;
	private System.Windows.Forms.GroupBox groupBox02;
	private System.Windows.Forms.GroupBox groupBox03;
	private System.Windows.Forms.TextBox purposeBox;
	private System.Windows.Forms.Label label172;
	private System.Windows.Forms.ComboBox actionCombo;
	private System.Windows.Forms.Label label173;
	private System.Windows.Forms.TabPage tabPage51;
	private System.Windows.Forms.Button button56;
	private System.Windows.Forms.Label label174;
	private System.Windows.Forms.Label label175;
	private System.Windows.Forms.RichTextBox richTextBox05;
	private System.Windows.Forms.RichTextBox descriptionText;
	private System.Windows.Forms.TabPage tabPage52;
	private System.Windows.Forms.ListView listView18;
	private System.Windows.Forms.ColumnHeader columnHeader31;
	private System.Windows.Forms.ColumnHeader columnHeader32;
	private System.Windows.Forms.ColumnHeader columnHeader33;
	private System.Windows.Forms.ColumnHeader columnHeader34;
	private System.Windows.Forms.Label label176;
	private System.Windows.Forms.ColumnHeader columnHeader35;

	public MainForm()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
		// Tests the Tls12 flag alone with a bitwise AND and ORs it in only when it is absent, so
		// protocols that are already enabled stay on. For example, a value of Tls | Tls11 gives 0
		// after the AND, which differs from Tls12, so it becomes Tls | Tls11 | Tls12. If Tls12 is
		// already set, nothing changes.
		if ((ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls12) != SecurityProtocolType.Tls12)
			ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
		// Logs go to a fixed "MTSyncZalsatra" folder under the per-user local application data
		// folder. The folder is set before logging is switched on, so the first logged entry
		// already has its target.
		string prjAppDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
		prjAppDataPath = Path.Combine(prjAppDataPath, "MTSyncZalsatra");
		errorHandler.SetLogFolder(prjAppDataPath);
		errorHandler.SetLoggingEnabled(true);
		// Stored settings are loaded last, after the controls exist and logging is active.
		SettingsStore.LoadConfig();
	}
	/// <summary>
	/// Writes a progress message and gets it on screen at once, for use while a long operation
	/// keeps the UI thread busy.
	/// </summary>
	private void ShowStatus (string message)
	{
		// Sets the text only. Showing the label is left to SetBusyState(true), so a call made
		// while idle may change the text of a hidden label.
		caseProgressLabel.Text = message;
		// Pumps pending window messages so the new text is painted even though the caller has not
		// returned to the message loop. Other queued events can also run here; SetBusyState(true)
		// disables the form, which keeps user input from starting new work in the meantime.
		System.Windows.Forms.Application.DoEvents();
		// Forces an immediate repaint of the form and its children, so the label is drawn even if
		// DoEvents found no paint message waiting.
		this.Refresh();
	}
	/// <summary>
	/// Switches the form between its busy and idle look. With busy true the progress bar and label
	/// appear and the whole form stops taking input. With busy false they are hidden and input is
	/// allowed again.
	/// </summary>
	private void SetBusyState (bool busy)
	{
		// The text is cleared in both directions, so a new busy period starts without a stale
		// message and ending one leaves no text behind.
		caseProgressLabel.Text = string.Empty;
		checkProgress.Visible = busy;
		caseProgressLabel.Visible = busy;
		// A disabled form makes all of its child controls unusable too, including the buttons that
		// start work.
		this.Enabled = !busy;
	}
	/// <summary>
	/// Sets up the case wizard, in a fixed order. The second tab control is taken off its
	/// panel and the first tab is shown. The record cursor is opened and loaded before the step
	/// list is built, because the step colours depend on whether the cursor is loaded. The combo
	/// and list fillers run after that, and the text boxes are filled from the session at the end.
	/// </summary>
	private void InitializeCaseWizard ()
	{
		// Takes mainTabs2 out of panel06's control collection, so from here on it is no longer
		// shown inside that panel.
		panel06.Controls.Remove (mainTabs2);
		SwitchTab (-1, 0);
		// Records position 0 as the starting point of the wizard's history, matching the SwitchTab
		// call just before.
		stepHistory.Push (0);
		// The cursor is built over dataService for the session offset and then loaded for that
		// same offset. Each of the two calls reads session.GetOffset separately.
		cadastreReport = new BlockCursor (dataService, session.GetOffset ( ));
		cadastreReport.LoadBlock (session.GetOffset ( ));

		// Runs after LoadBlock so IsLoaded, HasCode and HasName already describe the
		// loaded block when the step colours are worked out.
		PopulateRowList ( );

		PopulateEntryList ( );
		PopulateLanguages ( );
		PopulateCodes ( );
		PopulateTypes ( );
		PopulateGroups ( );
		PopulateGroupFilter ( );

		// Session values go into the text boxes after the list fillers have run, and courtBox is
		// the last control set.
		purposeBox.Text = session.GetSource ( );
		AddAllFiles ( );
		PopulateEntryCombo ( );
		AddAllItems ( );
		courtBox.Text = session.GetCode ( );
	}
	/// <summary>
	/// Requires a non-empty default certificate path. Both null and "" count as missing. The message box is
	/// hidden first and shown again only on failure, so an old message does not stay up after the
	/// input is corrected.
	/// </summary>
	private bool ValidateDefaultCertificatePath ()
	{
		// string.IsNullOrEmpty does not trim, so a path made only of spaces passes this check.
		// Whether the file exists is not tested here.
		bool isValid = !string.IsNullOrEmpty (certificatePathDefaultBox.Text);
		validationMessageBox.Visible = false;
		if (! isValid)
		{
			validationMessageBox.Visible = true;
			// The message text is looked up from Localizer by its integer key instead of being
			// written inline.
			validationMessageBox.Text = Localizer.GetString (-826615074);
		}
		return isValid;
	}
	/// <summary>
	/// Reports whether the form's current input yields a complete ConfigBundle. It uses the same
	/// hide-then-show pattern on validationMessageBox as ValidateDefaultCertificatePath. The bundle
	/// comes from BuildRecordFromForm on each call and is not kept in a field.
	/// </summary>
	private bool ValidatePartyBundle ()
	{
		ConfigBundle bundle = BuildRecordFromForm ();
		// Short-circuit &&: a null bundle counts as invalid without IsComplete being called, so a
		// form that yields no bundle gets the same message as an incomplete one.
		bool isValid = bundle != null && bundle.IsComplete ( );
		validationMessageBox.Visible = false;
		if (! isValid)
		{
			validationMessageBox.Visible = true;
			validationMessageBox.Text = Localizer.GetString (-826616571);
		}
		return isValid;
	}
	/// <summary>
	/// Runs three checks in a fixed order and stops at the first that fails. Stopping matters
	/// because each check hides validationMessageBox before testing, so a later check would
	/// otherwise hide or overwrite the earlier message. Example: a valid login and an empty default
	/// certificate path give the path message, and ValidatePartyBundle is never called. The results
	/// are not returned, so callers see only the message box.
	/// </summary>
	private void ValidateForm ()
	{
		// ValidateLogin is passed the same shared message box as the other two checks.
		if (! ValidateLogin (validationMessageBox))
			return;
		if (! ValidateDefaultCertificatePath ())
			return;
		ValidatePartyBundle ();
	}


	/// <summary>
	/// Rebuilds the wizard's step list and its listView14 rows, and keeps the selected row position
	/// across the rebuild.
	/// </summary>
	private void PopulateRowList ()
	{
		// Validation runs on every rebuild, so the message box reflects the form at the moment the
		// list is redrawn. When called from InitializeCaseWizard, this happens before purposeBox
		// and courtBox are filled from the session.
		ValidateForm ();
		int index;
		// With no row selected the loop body never runs, selected stays -1 and the reselect at the
		// end is skipped. If several indices are selected, the loop keeps the last one enumerated.
		int selected = -1;
		foreach (int i in listView14.SelectedIndices)
		{
			selected = i;
		}
		// Cleared first so that repeated calls replace the five steps instead of appending another
		// five.
		caseSteps.Clear ( );
		// Each step gets a number from 1 to 5, a localized title, false, an 11-element int array
		// passed through as written, and a colour. Step 1 uses the opposite test to steps 3 and 4:
		// it is Unavailable once the cursor is loaded, and Available while the cursor is null or
		// not loaded.
		caseSteps.Add (new ActionStep (1, Localizer.GetString (-826616827), false, new int[]{0, 1, -1, 3, 4, 5, 6, 7, -1, 9, 10}, cadastreReport != null && cadastreReport.IsLoaded ( ) ? Colors.Unavailable : Colors.Available));
		// Step 2 is Available only when all of these hold: the cursor exists, is loaded, HasCode
		// is true and HasName is false. The null test comes first, so no method is called on a
		// null cursor. Example: a loaded block with both a code and a name makes this step
		// Unavailable, while steps 3 and 4 are Available.
		caseSteps.Add (new ActionStep (2, Localizer.GetString (-826615934), false, new int[]{0, -1, -1, -1, -1, -1, -1, -1, 8, -1, -1}, cadastreReport != null && cadastreReport.IsLoaded ( ) && cadastreReport.HasCode ( ) && ! cadastreReport.HasName ( ) ? Colors.Available : Colors.Unavailable));
		// Steps 3 and 4 share the same condition and are Available whenever the cursor exists and
		// is loaded.
		caseSteps.Add (new ActionStep (3, Localizer.GetString (-826615853), false, new int[]{0, -1, -1, -1, -1, -1, -1, -1, -1, -1, 10}, cadastreReport != null && cadastreReport.IsLoaded ( ) ? Colors.Available : Colors.Unavailable));
		caseSteps.Add (new ActionStep (4, Localizer.GetString (-826615968), false, new int[]{0, -1, -1, -1, -1, -1, -1, -1, -1, -1, 10}, cadastreReport != null && cadastreReport.IsLoaded ( ) ? Colors.Available : Colors.Unavailable));
		// Step 5 is Available in every state, so its colour never changes with the cursor.
		caseSteps.Add (new ActionStep (5, Localizer.GetString (-826616181), false, new int[]{0, -1, 2, -1, -1, -1, -1, -1, -1, -1, -1}, Colors.Available));
		// Rows are rebuilt from scratch. This also drops the old selection, which is why the index
		// was read beforehand.
		listView14.Items.Clear ( );
		index = 0;
		// Adds one row per step in list order, with the step's title as the text and its colour as
		// ForeColor.
		while (index < caseSteps.Count)
		{
			System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem (caseSteps [ index ].GetTitle ( ));
			item.ForeColor = caseSteps [ index ].GetColor ( );
			listView14.Items.Add (item);
			index = index + 1;
		}
		// With HideSelection false, the selected row stays highlighted when listView14 loses
		// focus, for example while the user types in another control.
		listView14.HideSelection = false;
		// Restores the selection by position, not by step: an index of 2 before the rebuild
		// selects whatever row is at position 2 afterwards. Because this method always adds the
		// same five steps in the same order, an index taken from a list it built points back to
		// the same step.
		if (selected >= 0)
			listView14.Items [ selected ].Selected = true;
	}
}
