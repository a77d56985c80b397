/*
 * Exposes a COM-visible entry point whose Import and RefreshPP calls forward to the static Logic
 * class. Before each forwarded call, Logic copies host flags, connection members and its settings
 * load/save delegates into PUSQL.G. PUSQL.G then does the actual work. Settings live in a workbook
 * custom XML part, and that part's ID is kept in the custom document property
 * "SQLConnectorSettingsID".
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SQLConnector.Properties;

namespace SQLConnector
{
    [ComVisible(true)]
    public interface ISQLConnector
    {
        void Import();

        void RefreshPP(Dictionary<string, string> DSPass, bool restorePass = false);
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SQLConnectorInterface : StandardOleMarshalObject, ISQLConnector
    {
        #region ISQLConnector Members
        public void Import()
        {
            // COM callers always pass true for external.
            Logic.Import(true);
        }

        public void RefreshPP(Dictionary<string, string> DSPass, bool restorePass = false)
        {
            Logic.RefreshPP(DSPass, restorePass);
        }


        #endregion
    }
    static partial class Logic
    {

        internal static void SetTimeOut()
        {
            InitPUSQL();
            PUSQL.G.SetTimeOut();
        }
        internal static string LoadSettings()
        {
            // Returns null when the property is missing or blank, or when no part has that ID.
            var PropId = GetCustomWbProperty(G.Application.ActiveWorkbook, "SQLConnectorSettingsID");
            if (!string.IsNullOrWhiteSpace(PropId))
            {
                return G.Application.ActiveWorkbook.CustomXMLParts.SelectByID(PropId)?.XML;
            }

            return null;

        }
        internal static void SaveSettings(string settings)
        {
            var PropId = GetCustomWbProperty(G.Application.ActiveWorkbook, "SQLConnectorSettingsID");
            if (!string.IsNullOrWhiteSpace(PropId))
            {
                // The old part is removed before a new one is added, so the property never points
                // at a stale part.
                G.Application.ActiveWorkbook.CustomXMLParts.SelectByID(PropId)?.Delete();

            }

            var SettingsPart = G.Application.ActiveWorkbook.CustomXMLParts.Add(settings);
            SetCustomWbProperty(G.Application.ActiveWorkbook, "SQLConnectorSettingsID", SettingsPart.Id);
            // Saving persists both the new part and the updated property ID.
            G.Application.ActiveWorkbook.Save();

        }
        public static string GetCustomWbProperty(Microsoft.Office.Interop.Excel.Workbook Wb, string PropertyName)
        {
            string ret = null;
            try
            {

                dynamic customProps = Wb.CustomDocumentProperties;
                // Office COM collections are 1-based, so the loop runs from 1 to Count inclusive.
                for (var i = 1; i <= customProps.Count; i++)
                {
                    if (customProps[i].Name == PropertyName)
                    {
                        // A non-string value yields null, and any COM error is swallowed, also
                        // returning null.
                        ret = customProps[i].Value as string;
                        break;
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        internal static void SetCustomWbProperty(Microsoft.Office.Interop.Excel.Workbook Wb, string PropertyName, string value)
        {
            dynamic customProps = Wb.CustomDocumentProperties;
            var found = false;
            try
            {
                // If this lookup throws, found stays false and the property is added below
                // instead.
                for (var i = 1; i <= customProps.Count; i++)
                {
                    if (customProps[i].Name == PropertyName)
                    {
                        customProps[i].Value = value;
                        found = true;
                        break;
                    }
                }
            }
            catch
            {

            }

            // Adds a plain string property, with LinkToContent set to false.
            if (!found)
                customProps.Add(PropertyName, false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, value);

        }

        internal static void Import(bool external)
        {
            // PUSQL.G must receive the current state and delegates before Import runs.
            InitPUSQL();
            //workaround - the DataService Extension don't init in -e
            if (!G.IsExcel2010 && !G.IsExcel2013 && !Settings.Default.Xl2016InitOnOpen)
            {
                ThisAddIn.InitModel(G.Application.ActiveWorkbook, true);
            }
            PUSQL.G.Import(external);

        }

        internal static void RefreshPP(Dictionary<string, string> DSPass, bool restorePass)
        {
            InitPUSQL();
            PUSQL.G.RefreshPP(DSPass, restorePass);
        }

        internal static void InitPUSQL()
        {
            //Init PUSQL 
            PUSQL.G.IsExcel2010 = G.IsExcel2010;
            // These members are copied again on every call, so later calls pick up changed values.
            PUSQL.G.PPConn = G.PPConn;
            PUSQL.G.ReconnectPP = G.ReconnectPP;
            PUSQL.G.RefreshPPConn = G.RefreshPPConn;
            PUSQL.G.LoadSettings = LoadSettings;
            PUSQL.G.SaveSettings = SaveSettings;
        }


    }
}
