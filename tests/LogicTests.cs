/*
 * Drives the add-in as Excel would, through the COM service object or the Ribbon, and checks the
 * recorded model calls, the custom XML parts and the Saved flag. Because G.Application and
 * Settings.Default are static, each test builds its own ThisAddIn and sets the flag itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Interop.Excel;
using SQLConnector.Properties;
using Xunit;

namespace SQLConnector.Tests
{
    public class LogicTests
    {
        [Fact]
        public void ImportThroughComPreparesTheModelOnExcel2016Only()
        {
            // Only version 16.0 with the flag off adds an Initialize and a second Refresh; version
            // 15.0, or the flag on, leaves a single Refresh.
            foreach (var (Version, InitOnOpen, Done) in new[] { ("16.0", false, "Initialize Refresh Refresh"), ("15.0", false, "Refresh"), ("16.0", true, "Refresh") })
            {
                var App = new Application { Version = Version };
                Settings.Default.Xl2016InitOnOpen = InitOnOpen;
                ((ISQLConnector)new ThisAddIn(App).RequestComAddInAutomationService()).Import();
                Assert.Equal(Done, string.Join(" ", App.ActiveWorkbook.Model.Done));
            }
        }

        [Fact]
        public void RefreshPPThroughComRefreshesTheModel()
        {
            var App = new Application();
            ((ISQLConnector)new ThisAddIn(App).RequestComAddInAutomationService()).RefreshPP(new Dictionary<string, string> { { "Sales", "pw" } }, true);
            Assert.Equal("Initialize Refresh", string.Join(" ", App.ActiveWorkbook.Model.Done));
        }

        [Fact]
        public void TimeOutOnTheRibbonKeepsOneSavedSettingsPart()
        {
            var App = new Application();
            var Ribbon = (Ribbon)new ThisAddIn(App).CreateRibbonExtensibilityObject();
            Assert.Null(Logic.LoadSettings());
            // Two input lines feed the two clicks, so the first stores 30 and the second 60.
            Console.SetIn(new StringReader("30\n60\n"));
            Ribbon.OnSetTimeOut(null);
            Ribbon.OnSetTimeOut(null);
            // One part after two saves shows that the second save replaced the settings part
            // instead of adding another.
            Assert.Equal(1, App.ActiveWorkbook.CustomXMLParts.Count);
            Assert.Contains("TimeOut=\"60\"", Logic.LoadSettings());
            Assert.True(App.ActiveWorkbook.Saved);
        }

        [Fact]
        public void APropertyThatIsNotAStringReadsAsNull()
        {
            var Wb = new Workbook();
            ((DocumentProperties)Wb.CustomDocumentProperties).Add("Id", false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, 7);
            // The stub keeps 7 as an int, and the test expects a value that is not a string to
            // read as null.
            Assert.Null(Logic.GetCustomWbProperty(Wb, "Id"));
        }
    }
}
