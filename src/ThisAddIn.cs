/*
 * Links the host Excel to the add-in: the constructor stores the Application in the static G,
 * whose members read it on each call, so a ThisAddIn must exist before G is used. Each request to
 * the two factory methods returns a new COM service object or a new Ribbon.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace SQLConnector
{
    public class ThisAddIn
    {
        public ThisAddIn(Excel.Application Application)
        {
            G.Application = Application;
        }

        public object RequestComAddInAutomationService()
        {
            return new SQLConnectorInterface();
        }

        public object CreateRibbonExtensibilityObject()
        {
            return new Ribbon();
        }

        internal static void InitModel(Excel.Workbook Wb, bool refresh)
        {
            Wb.Model.Initialize();
            if (refresh)
            {
                Wb.Model.Refresh();
            }
        }
    }

    // The add-in's globals.
    internal static class G
    {
        internal static Excel.Application Application;

        internal static bool IsExcel2010 { get { return Application.Version == "14.0"; } }

        internal static bool IsExcel2013 { get { return Application.Version == "15.0"; } }

        /// <summary>
        /// Re-reads ActiveWorkbook on each access, so it follows whichever workbook is active at
        /// that moment.
        /// </summary>
        internal static Excel.Model PPConn { get { return Application.ActiveWorkbook.Model; } }

        internal static void ReconnectPP()
        {
            PPConn.Initialize();
        }

        internal static void RefreshPPConn()
        {
            PPConn.Refresh();
        }
    }
}
