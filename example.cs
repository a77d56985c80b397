#:project src/SQLConnector.csproj
// Does Excel's part: loads the add-in, clicks Time Out, then calls it through COM as another program would.
using Microsoft.Office.Interop.Excel;
using SQLConnector;

var App = new Application();
var AddIn = new ThisAddIn(App);
((Ribbon)AddIn.CreateRibbonExtensibilityObject()).OnSetTimeOut(null);
var Connector = (ISQLConnector)AddIn.RequestComAddInAutomationService();
Connector.Import();
Connector.RefreshPP(new Dictionary<string, string> { { "Sales", "pw" } }, true);
var Wb = App.ActiveWorkbook;
Console.WriteLine("Model: " + string.Join(", ", Wb.Model.Done));
Console.WriteLine("Settings: " + Wb.CustomXMLParts[1].XML);
Console.WriteLine("Saved: " + Wb.Saved);
