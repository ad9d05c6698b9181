/*
 * Exports sheets through ShExportEngine as a background task, with one progress step per row
 * across all sheets.
 */
using Zalsatra.Gp;
using Zalsatra.Ui;


namespace Zalsatra {
    public class ExcelExporter : BackgroundTask {

        public ShExportEngine ExportEngine = null;

        private GSheet[] sheetsToExport = null;

        public bool Run(GSheet[] objectsToProcess) {
            sheetsToExport = objectsToProcess;

            // Two sheets of 10 and 5 rows give a progress range of 15.
            int steps = 0;
            foreach (GSheet sheet in sheetsToExport) {
                steps += sheet.GetRowsCount();
            }

            SetTaskSteps(steps);
            TaskName = "Export";
            RunBackgroundTask();
            return true;
        }

        public override void Process() {
            ExportEngine.InitializeExport();
            foreach (GSheet sheet in sheetsToExport) {
                ExportEngine.AddSheet(sheet.SheetName);
                ExportEngine.ExportSheet(this, sheet);
                // Cancellation is checked only between sheets, and the document is still closed
                // and shown after a cancel.
                if (IsCancelPending()) {
                    break;
                }
            }

            ExportEngine.CloseDocument();
            ExportEngine.ShowSheet(true);
        }


    }
}
