using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace NorvoTor.Tests
{
    /// <summary>
    /// Loads the add-in once, as the Excel stand-in does, and runs the Calrinia stand-in, whose lines the tests read.
    /// </summary>
    public class AddInFixture : IDisposable
    {
        /// <summary>
        /// Filled by the process's output-reading thread and drained by NextRequest; a blocking
        /// collection lets the test thread wait on it with a timeout.
        /// </summary>
        readonly BlockingCollection<string> requests = new BlockingCollection<string>();
        readonly Process calrinia;

        public AddInFixture()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            Excel.Program.Load(Path.Combine(folder, "NorvoTor.dll"), new Microsoft.Office.Interop.Excel.Application
            {
                ActiveWorkbook = new Workbook { Name = "Prices.xlsx", Names = new[] { "Flux.Power", "Totals", "Flux.Gas", "Flux.Coal" }.Select(n => new Name { NameLocal = n }).ToList() },
                ActiveSheet = new Worksheet { Name = "Sheet1" }
            });
            calrinia = Process.Start(new ProcessStartInfo(Path.Combine(folder, "../../../../stubs/Calrinia/bin/Debug/net48/Calrinia")) { UseShellExecute = false, RedirectStandardOutput = true });
            calrinia.OutputDataReceived += (sender, e) => requests.Add(e.Data);
            calrinia.BeginOutputReadLine();
        }

        /// <summary>
        /// The next line that Calrinia prints, pumping the add-in's messages while it waits.
        /// </summary>
        public string NextRequest()
        {
            string line = null;
            // Tries at most 300 times with a 50 ms wait each, about 15 seconds in all, and returns
            // null if no line came; DoEvents between tries handles this thread's pending window
            // messages while it waits.
            for (var i = 0; i < 300 && !requests.TryTake(out line, 50); i++)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            return line;
        }

        public void Dispose()
        {
            calrinia.Kill();
        }
    }

    public class AddInTests : IClassFixture<AddInFixture>
    {
        readonly AddInFixture calrinia;
        /// <summary>
        /// Read when xUnit constructs each test instance, which happens after the fixture has
        /// loaded the add-in.
        /// </summary>
        readonly CalriniaRibbon ribbon = Globals.Ribbons.CalriniaRibbon;

        public AddInTests(AddInFixture fixture)
        {
            calrinia = fixture;
        }

        [Fact]
        public void RibbonShowsCalriniaTabWithItsButtons()
        {
            var tab = ribbon.Tabs.Single();
            Assert.Equal("Calrinia", tab.Label);
            Assert.Equal(new[] { "Refresh Worksheet", "Refresh Workbook", "Refresh Range", "Open DataBrowser" }, tab.Groups.Single().Items.Select(b => b.Label));
            Assert.NotNull(ribbon.btnRefreshWS.Image);
        }

        [Theory]
        [InlineData(true, "RefreshWorksheet Prices.xlsx Sheet1 ")]
        [InlineData(false, "RefreshWorkbook Prices.xlsx Sheet1 ")]
        public void RefreshAsksCalriniaAndEnablesButtonOnItsAnswer(bool worksheet, string request)
        {
            var button = worksheet ? ribbon.btnRefreshWS : ribbon.btnRefreshWB;
            button.OnClick();
            // Checked straight after the click, so the add-in must have set the status bar before
            // OnClick returns.
            Assert.Equal("Calrinia: Retrieving data....", Globals.ThisAddIn.Application.StatusBar);
            Assert.Equal(request, calrinia.NextRequest());
            // SpinUntil gives up after 5000 ms without throwing, so the assert that follows is
            // what fails the test if Calrinia's answer never re-enables the button.
            SpinWait.SpinUntil(() => button.Enabled, 5000);
            Assert.True(button.Enabled);
        }

        [Fact]
        public void DataBrowserAsksCalriniaAndRefreshWorksAfterIt()
        {
            ribbon.btnBrowseData.OnClick();
            // A DataBrowser request carries no workbook, sheet or range, so three empty fields,
            // separated by three spaces, follow the type.
            Assert.Equal("DataBrowser   ", calrinia.NextRequest());
            // Let the add-in take Calrinia's answer before the next request replaces the one it answers.
            Thread.Sleep(1000);
            ribbon.btnRefreshWS.OnClick();
            Assert.Equal("RefreshWorksheet Prices.xlsx Sheet1 ", calrinia.NextRequest());
        }

        [Fact]
        public void RefreshRangeTogglesPaneListingFluxNames()
        {
            var panes = Globals.ThisAddIn.CustomTaskPanes;
            ribbon.btnRefreshRange.OnClick();
            var pane = panes.Single();
            Assert.Equal("Update Range", pane.Title);
            Assert.True(pane.Visible);
            var names = (CheckedListBox)pane.Control.Controls["RangeNames"];
            // Of the four defined names, "Totals" is expected to be left out, and the other three
            // are expected in an order unlike the workbook's.
            Assert.Equal(new[] { "Flux.Gas", "Flux.Coal", "Flux.Power" }, names.Items.Cast<string>());

            // A name added after the pane opened appears only after refreshCheckList is clicked,
            // so that click reads the workbook's names again.
            Globals.ThisAddIn.Application.ActiveWorkbook.Names.Add(new Name { NameLocal = "Flux.Oil" });
            ((Button)pane.Control.Controls["refreshCheckList"]).PerformClick();
            Assert.Equal(new[] { "Flux.Gas", "Flux.Oil", "Flux.Coal", "Flux.Power" }, names.Items.Cast<string>());

            ribbon.btnRefreshRange.OnClick();
            // The second click removes the pane from the collection rather than only hiding it, so
            // the next test's Single call finds exactly one pane again.
            Assert.Empty(panes);
        }

        [Fact]
        public void UpdateSendsCheckedRangeNames()
        {
            ribbon.btnRefreshRange.OnClick();
            var pane = Globals.ThisAddIn.CustomTaskPanes.Single();
            var names = (CheckedListBox)pane.Control.Controls["RangeNames"];
            names.SetItemChecked(names.Items.IndexOf("Flux.Power"), true);
            names.SetItemChecked(names.Items.IndexOf("Flux.Gas"), true);
            ((Button)pane.Control.Controls["UpdateRange"]).PerformClick();
            // The names were checked as Power, then Gas, yet are sent as Gas#Power, so the request
            // follows the list's order, not the order of checking.
            Assert.Equal("RefreshCall Prices.xlsx Sheet1 Flux.Gas#Flux.Power", calrinia.NextRequest());
            Assert.Equal("Flux.Gas#Flux.Power", Globals.ThisAddIn.Names);
            // Closes the pane again, so the shared fixture is left with no pane for the other
            // tests.
            ribbon.btnRefreshRange.OnClick();
        }
    }
}
