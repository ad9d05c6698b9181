/*
 * Hosts the main sheet window: it restores and saves its placement through application settings,
 * builds each sheet inside a Border host, and keeps the active sheet and host sizes in step with
 * the tabs. After On_UIReady runs, a chain of dispatcher callbacks at ContextIdle priority selects
 * each tab in turn and creates that tab's sheets once it has been laid out, storing them in
 * properties of the App. The last step calls App.InitializeDll and returns to the first tab. Tab
 * GotFocus handlers pass the focused or default sheet to App.ActivateSheet, and SizeChanged
 * handlers route each Grid cell's new size through ResizeBorder to the native sheet window.
 */
namespace Zalsatra.Gp {
    using System.Windows.Controls.Ribbon;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.ComponentModel;


    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        public MainWindow() {
            app = (App) Application.Current;

            InitializeComponent();
            // Finds the top-level window with the class name Zalsatra_Frame and sets it as this
            // window's Win32 owner through WindowInteropHelper.
            System.IntPtr hWndFrame = WinApi.FindWindow("Zalsatra_Frame", null);
            WindowInteropHelper ownerwin = new WindowInteropHelper(this);
            ownerwin.Owner = hWndFrame;

            // Static GSheet setup runs here, before any CreateSheet call in the render chain.
            Ui.GSheet.InitializeComponent();

            // The saved bounds are used only when both edges are non-negative and both sizes
            // exceed 50; for example, a saved Left of -1200 or a Width of 40 keeps the XAML size
            // and place. The empty catch also keeps those defaults when reading the settings
            // throws.
            try {
                if (Zalsatra.Properties.Settings.Default.Left >= 0 &&
                    Zalsatra.Properties.Settings.Default.Top >= 0 &&
                    Zalsatra.Properties.Settings.Default.Height > 50 &&
                    Zalsatra.Properties.Settings.Default.Width > 50) {
                    this.Top = Zalsatra.Properties.Settings.Default.Top;
                    this.Left = Zalsatra.Properties.Settings.Default.Left;
                    this.Height = Zalsatra.Properties.Settings.Default.Height;
                    this.Width = Zalsatra.Properties.Settings.Default.Width;
                    // Maximized is applied after the bounds are set, so the saved values become
                    // the bounds the window returns to when restored.
                    if (Zalsatra.Properties.Settings.Default.Maximized) {
                        WindowState = WindowState.Maximized;
                    }
                }
            }
            catch {
            }

            // Registers the App's command bindings on this window after InitializeComponent has
            // built its content.
            app.AddCmdBindings(this);
        }

        /// <summary>
        /// Settings are written only when GpDll.CanClose allows the close, so a cancelled close
        /// leaves the saved placement unchanged.
        /// </summary>
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (!GpDll.CanClose()) {
                e.Cancel = true;
            } else {
                if (this.WindowState == System.Windows.WindowState.Maximized) {
                    // Use the RestoreBounds as the current values will be 0, 0 and the size of the screen
                    Zalsatra.Properties.Settings.Default.Top = RestoreBounds.Top;
                    Zalsatra.Properties.Settings.Default.Left = RestoreBounds.Left;
                    Zalsatra.Properties.Settings.Default.Height = RestoreBounds.Height;
                    Zalsatra.Properties.Settings.Default.Width = RestoreBounds.Width;
                    Zalsatra.Properties.Settings.Default.Maximized = true;
                } else {
                    Zalsatra.Properties.Settings.Default.Top = this.Top;
                    Zalsatra.Properties.Settings.Default.Left = this.Left;
                    Zalsatra.Properties.Settings.Default.Height = this.Height;
                    Zalsatra.Properties.Settings.Default.Width = this.Width;
                    Zalsatra.Properties.Settings.Default.Maximized = false;
                 }

                // Persists the values so the constructor can read them on the next start.
                Zalsatra.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// GotFocus bubbles up from the tab's content, so focus moving inside a KN sheet also lands
        /// here. The first KN sheet that reports focus, checked in this order, is activated again.
        /// KnOldState is the default when none does.
        /// </summary>
        private void KnStateTab_GotFocus(object sender, RoutedEventArgs e) {
            if (AppGlobalInfo.IsSheetFocused(app.KnNewState)) {
                app.ActivateSheet(app.KnNewState);
            } else
            if (AppGlobalInfo.IsSheetFocused(app.KnParts)) {
                app.ActivateSheet(app.KnParts);
            } else
            if (AppGlobalInfo.IsSheetFocused(app.KnPartsBpej)) {
                app.ActivateSheet(app.KnPartsBpej);
            } else
            if (AppGlobalInfo.IsSheetFocused(app.KnPartsStat)) {
                app.ActivateSheet(app.KnPartsStat);
            } else
            if (AppGlobalInfo.IsSheetFocused(app.KnOldStateStat)) {
                app.ActivateSheet(app.KnOldStateStat);
            } else
            if (AppGlobalInfo.IsSheetFocused(app.KnNewStateBpej)) {
                app.ActivateSheet(app.KnNewStateBpej);
            } else
            if (AppGlobalInfo.IsSheetFocused(app.KnNewStateStat)) {
                app.ActivateSheet(app.KnNewStateStat);
            } else {
                app.ActivateSheet(app.KnOldState);
            }
        }

        /// <summary>
        /// Activates KnPartsBpej and then KnPartsStat, so the statistic sheet is the last one
        /// passed to ActivateSheet.
        /// </summary>
        private void KnPartsTab_GotFocus(object sender, RoutedEventArgs e) {
            app.ActivateSheet(app.KnPartsBpej);
            app.ActivateSheet(app.KnPartsStat);
        }

        /// <summary>
        /// When no other DPE sheet has focus, the DPE old-state sheet becomes active.
        /// </summary>
        private void DpeStateTab_GotFocus(object sender, RoutedEventArgs e) {
            if (AppGlobalInfo.IsSheetFocused(app.DpeParts)) {
                app.ActivateSheet(app.DpeParts);
            } else if (AppGlobalInfo.IsSheetFocused(app.DpeOldStateStat)) {
                app.ActivateSheet(app.DpeOldStateStat);
            } else if (AppGlobalInfo.IsSheetFocused(app.DpePartsBpej)) {
                app.ActivateSheet(app.DpePartsBpej);
            } else if (AppGlobalInfo.IsSheetFocused(app.DpePartsStat)) {
                app.ActivateSheet(app.DpePartsStat);
            } else {
                app.ActivateSheet(app.DpeOldState);
            }
        }

        /// <summary>
        /// Texts or Parameters is activated again when it holds focus; otherwise Patches, not
        /// Texts, becomes the active sheet.
        /// </summary>
        private void TextsTab_GotFocus(object sender, RoutedEventArgs e) {
            if (AppGlobalInfo.IsSheetFocused(app.Texts)) {
                app.ActivateSheet(app.Texts);
            } else if (AppGlobalInfo.IsSheetFocused(app.Parameters)) {
                app.ActivateSheet(app.Parameters);
            } else {
                app.ActivateSheet(app.Patches);
            }
        }

        /// <summary>
        /// These tabs activate their main sheet without a focus check; their statistic sheets,
        /// where they exist, are never activated by these handlers.
        /// </summary>
        private void AreaListTab_GotFocus(object sender, RoutedEventArgs e) {
            app.ActivateSheet(app.AreaList);
        }

        private void ReportTab_GotFocus(object sender, RoutedEventArgs e) {
            app.ActivateSheet(app.Report);
        }

        private void BpejTab_GotFocus(object sender, RoutedEventArgs e) {
            app.ActivateSheet(app.Bpej);
        }

        private void ZpmzTab_GotFocus(object sender, RoutedEventArgs e) {
            app.ActivateSheet(app.Zpmz);
        }

        private void RequestTab_GotFocus(object sender, RoutedEventArgs e) {
            app.ActivateSheet(app.Request);
        }

        private void SketchTab_GotFocus(object sender, RoutedEventArgs e) {
            app.ActivateSheet(app.Sketch);
        }


        /// <summary>
        /// Creates the native sheet host at the Border's current ActualHeight and ActualWidth,
        /// makes it the Border's child, and returns the sheet that GSheet.GetSheet gives for that
        /// host and name. The Border must already be laid out; otherwise both sizes are zero. The
        /// render chain below exists for that reason.
        /// </summary>
        private Ui.GSheet CreateSheet(Border element, string sheetName) {
            var host = new Ui.GSheetControlHost(element.ActualHeight, element.ActualWidth);
            element.Child = host;
            return Ui.GSheet.GetSheet(host, sheetName);
        }

#region Events for each Tab
        /// <summary>
        /// First step of the chain started by On_UIReady. Each step creates the sheets whose tabs
        /// are now laid out, selects the next tab or inner tools tab, and queues the next step at
        /// ContextIdle. The dispatcher reaches that priority only after pending layout and
        /// rendering, so the newly selected Borders have real sizes. The steps must keep this
        /// order, because each one reads Borders that the previous step made visible.
        /// </summary>
        private void On_KnRendered() {
            app.KnOldState = CreateSheet(KnOldStateHost, "Dosavadní stav KN");
            app.KnOldStateStat = CreateSheet(KnOldStateStatHost, "Dosavadní stav KN - statistika");
            app.KnNewState = CreateSheet(KnNewStateHost, "Nový stav KN");
            app.KnNewStateBpej = CreateSheet(KnNewStateBpejHost, "BPEJ díly v novém stavu");
            app.KnParts = CreateSheet(KnPartsHost, "Díly KN");
            app.KnPartsBpej = CreateSheet(KnPartsBpejHost, "BPEJ díly KN");
            KnNewStateToolsTabs.SelectedIndex = 1;  // force statistic sheet to be rendered

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_KnNewStateStatRendered()));
        }

        /// <summary>
        /// KnNewStateStatHost is laid out by now because the previous step selected its inner tab.
        /// Switching that tab back to index 0 afterwards leaves the created host in place as the
        /// Border's child.
        /// </summary>
        private void On_KnNewStateStatRendered() {
            app.KnNewStateStat = CreateSheet(KnNewStateStatHost, "Nový stav KN - statistika");
            KnNewStateToolsTabs.SelectedIndex = 0; // display back the BPEJ sheet
            KnPartsToolsTabs.SelectedIndex = 1;  // force statistic sheet to be rendered

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_KnPartsStatRendered()));
        }

        private void On_KnPartsStatRendered() {
            app.KnPartsStat = CreateSheet(KnPartsStatHost, "Díly KN - statistika");
            KnPartsToolsTabs.SelectedIndex = 0; // display back the BPEJ sheet
            InputTabs.SelectedIndex = 1; // DPE tab

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_DpeRendered()));
        }

        private void On_DpeRendered() {
            app.DpeOldState = CreateSheet(DpeOldStateHost, "Dosavadní stav DPE");
            app.DpeParts = CreateSheet(DpePartsHost, "Díly DPE");
            // DpeOldStateStat is created together with the DPE tab's first sheets, without a
            // separate tab switch, unlike the parts statistic sheets.
            app.DpeOldStateStat = CreateSheet(DpeOldStateStatHost, "Dosavadní stav DPE - statistika");
            app.DpePartsBpej = CreateSheet(DpePartsBpejHost, "BPEJ díly DPE");
            DpePartsToolsTabs.SelectedIndex = 1;  // force statistic sheet to be rendered

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_DpePartsStatRendered()));
        }

        private void On_DpePartsStatRendered() {
            app.DpePartsStat = CreateSheet(DpePartsStatHost, "Díly DPE - statistika");
            DpePartsToolsTabs.SelectedIndex = 0;
            InputTabs.SelectedIndex = 2; // Texts tab

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_TextsRendered()));
        }

        private void On_TextsRendered() {
            app.Texts = CreateSheet(TextsHost, "Vkládané texty");
            app.Parameters = CreateSheet(ParametersHost, "Další parametry");
            app.Patches = CreateSheet(PatchesHost, "Dodatečné úpravy");
            InputTabs.SelectedIndex = 3; // AreaList tab

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_AreaListRendered()));
        }

        /// <summary>
        /// The list sheet and its statistic sheet share one tab, so both are created in the same
        /// step, as they are for Report and Bpej.
        /// </summary>
        private void On_AreaListRendered() {
            app.AreaList = CreateSheet(AreaListHost, "Výpočet výměr");
            app.AreaListStat = CreateSheet(AreaListStatHost, "Výpočet výměr - statistika");
            InputTabs.SelectedIndex = 4; // Report tab

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_ReportRendered()));
        }

        private void On_ReportRendered() {
            app.Report = CreateSheet(ReportHost, "Výkaz výměr");
            app.ReportStat = CreateSheet(ReportStatHost, "Výkaz výměr - statistika");
            InputTabs.SelectedIndex = 5;   // Bpej tab

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_BpejRendered()));
        }

        private void On_BpejRendered() {
            app.Bpej = CreateSheet(BpejHost, "BPEJ");
            app.BpejStat = CreateSheet(BpejStatHost, "BPEJ - statistika");
            InputTabs.SelectedIndex = 6;   // Zpmz tab
            
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_ZpmzRendered()));
        }

        private void On_ZpmzRendered() {
            app.Zpmz = CreateSheet(ZpmzHost, "ZPMZ");
            InputTabs.SelectedIndex = 7;   // Request tab

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_RequestRendered()));
        }

        private void On_RequestRendered() {
            app.Request = CreateSheet(RequestHost, "Žádost");
            InputTabs.SelectedIndex = 8;   // Sketch tab

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_SketchRendered()));
        }

        /// <summary>
        /// Last step. Every sheet this window creates exists by now, so App.InitializeDll runs
        /// after all CreateSheet calls, and the KN tab is shown again.
        /// </summary>
        private void On_SketchRendered() {
            app.Sketch = CreateSheet(SketchHost, "Náčrt");
            app.InitializeDll(this);
            InputTabs.SelectedIndex = 0;   // KN tab
        }
#endregion

        /// <summary>
        /// Shows the window and starts the render chain. The App is read again here; it is the same
        /// Application.Current that the constructor stored.
        /// </summary>
        private void On_UIReady(object sender, EventArgs e) {
            this.Visibility = System.Windows.Visibility.Visible;
            app = (App)Application.Current;

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle,
                new Action(() => On_KnRendered()));
        }
        
        /// <summary>
        /// Keeps a sheet host the same size as its Grid cell. The Border is sized in
        /// device-independent units, but MoveWindow needs device pixels. For example, at a 1.25
        /// scale a 800 x 600 cell becomes 1000 x 750 pixels. A cell with no height yet (an Auto
        /// row laid out before its sheet exists) leaves the Border's Height free, so that the row
        /// measures to the sheet; the Border is sized once the row has a height.
        /// </summary>
        public void ResizeBorder(Border border, System.Windows.Size newSize) {
            double dpiX, dpiY;
            dpiX = dpiY = 1.0;
            // PresentationSource is null until the window has a Win32 source, and the scale then
            // stays at 1.0. M11 and M22 of TransformToDevice are the horizontal and vertical
            // device scales.
            PresentationSource source = PresentationSource.FromVisual(this);
            if (source != null) {
                dpiX = source.CompositionTarget.TransformToDevice.M11;
                dpiY = source.CompositionTarget.TransformToDevice.M22;
            }
            border.Width = newSize.Width;
            // A zero height is stored as NaN, that is, auto height, while the width is always
            // taken as given.
            border.Height = newSize.Height > 0 ? newSize.Height : double.NaN;
            // The child is null until CreateSheet runs, so earlier size changes only size the
            // Border. The cast expects the GSheetControlHost that CreateSheet adds. Casting to int
            // truncates: 333.3 units at 1.25 gives 416.6 and then 416 pixels.
            if (border.Child != null) {
                var host = (Ui.GSheetControlHost)border.Child;
                WinApi.MoveWindow(host.hwnd, 0, 0, (int)(newSize.Width * dpiX), (int)(newSize.Height * dpiY), true);
            }
           
        }
        /// <summary>
        /// Each OnSizeChanged_ handler passes its Grid cell's new size to the Border of the
        /// matching name through ResizeBorder; the handlers differ only in which Border they pass.
        /// </summary>
        public void OnSizeChanged_KnOldState(object sender, SizeChangedEventArgs e) {
            ResizeBorder(KnOldStateHost, e.NewSize);
        }

        public void OnSizeChanged_KnOldStateStat(object sender, SizeChangedEventArgs e) {
            ResizeBorder(KnOldStateStatHost, e.NewSize);
        }

        public void OnSizeChanged_KnNewState(object sender, SizeChangedEventArgs e) {
            ResizeBorder(KnNewStateHost, e.NewSize);
        }

        public void OnSizeChanged_KnNewStateStat(object sender, SizeChangedEventArgs e) {
            ResizeBorder(KnNewStateStatHost, e.NewSize);
        }

        public void OnSizeChanged_KnParts(object sender, SizeChangedEventArgs e) {
            ResizeBorder(KnPartsHost, e.NewSize);
        }

        public void OnSizeChanged_KnPartsStat(object sender, SizeChangedEventArgs e) {
            ResizeBorder(KnPartsStatHost, e.NewSize);
        }

        public void OnSizeChanged_KnNewStateBpej(object sender, SizeChangedEventArgs e) {
            ResizeBorder(KnNewStateBpejHost, e.NewSize);
        }

        public void OnSizeChanged_KnPartsBpej(object sender, SizeChangedEventArgs e) {
            ResizeBorder(KnPartsBpejHost, e.NewSize);
        }

        public void OnSizeChanged_DpeOldState(object sender, SizeChangedEventArgs e) {
            ResizeBorder(DpeOldStateHost, e.NewSize);
        }

        public void OnSizeChanged_DpeOldStateStat(object sender, SizeChangedEventArgs e) {
            ResizeBorder(DpeOldStateStatHost, e.NewSize);
        }

        public void OnSizeChanged_DpeParts(object sender, SizeChangedEventArgs e) {
            ResizeBorder(DpePartsHost, e.NewSize);
        }

        public void OnSizeChanged_DpePartsStat(object sender, SizeChangedEventArgs e) {
            ResizeBorder(DpePartsStatHost, e.NewSize);
        }

        public void OnSizeChanged_DpePartsBpej(object sender, SizeChangedEventArgs e) {
            ResizeBorder(DpePartsBpejHost, e.NewSize);
        }

        /// <summary>
        /// AreaList and AreaListStat have separate cells and Borders, so each needs its own handler
        /// even though both sheets are created in one render step.
        /// </summary>
        public void OnSizeChanged_AreaList(object sender, SizeChangedEventArgs e) {
            ResizeBorder(AreaListHost, e.NewSize);
        }

        public void OnSizeChanged_AreaListStat(object sender, SizeChangedEventArgs e) {
            ResizeBorder(AreaListStatHost, e.NewSize);
        }

        public void OnSizeChanged_Report(object sender, SizeChangedEventArgs e) {
            ResizeBorder(ReportHost, e.NewSize);
        }

        public void OnSizeChanged_ReportStat(object sender, SizeChangedEventArgs e) {
            ResizeBorder(ReportStatHost, e.NewSize);
        }

        public void OnSizeChanged_Texts(object sender, SizeChangedEventArgs e) {
            ResizeBorder(TextsHost, e.NewSize);
        }

        public void OnSizeChanged_Parameters(object sender, SizeChangedEventArgs e) {
            ResizeBorder(ParametersHost, e.NewSize);
        }

        public void OnSizeChanged_Patches(object sender, SizeChangedEventArgs e) {
            ResizeBorder(PatchesHost, e.NewSize);
        }

        public void OnSizeChanged_Bpej(object sender, SizeChangedEventArgs e) {
            ResizeBorder(BpejHost, e.NewSize);
        }

        public void OnSizeChanged_BpejStat(object sender, SizeChangedEventArgs e) {
            ResizeBorder(BpejStatHost, e.NewSize);
        }

        public void OnSizeChanged_Zpmz(object sender, SizeChangedEventArgs e) {
            ResizeBorder(ZpmzHost, e.NewSize);
        }

        public void OnSizeChanged_Request(object sender, SizeChangedEventArgs e) {
            ResizeBorder(RequestHost, e.NewSize);
        }

        /// <summary>
        /// SketchHost gets its child only in On_SketchRendered, so size changes before that step
        /// resize the Border alone.
        /// </summary>
        public void OnSizeChanged_Sketch(object sender, SizeChangedEventArgs e) {
            ResizeBorder(SketchHost, e.NewSize);
        }
        /// <summary>
        /// Assigned in the constructor before InitializeComponent and again in On_UIReady. All
        /// sheet references live on the App, not on this window.
        /// </summary>
        private App app;
    }
}
