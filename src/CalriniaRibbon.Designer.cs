using System;
using System.Diagnostics;
using NamedPipeWrapper;
using System.Windows.Forms;

using Microsoft.Office.Tools.Ribbon;
using CommonAddinLibrary;
using System.Linq;

namespace NorvoTor
{
    public partial class CalriniaRibbon
    {
        private System.ComponentModel.IContainer components = null;
        private RibbonTab calrinia_tab;
        internal RibbonGroup main_group;
        internal RibbonButton btnRefreshWS;
        internal RibbonButton btnRefreshWB;
        internal RibbonButton btnRefreshRange;
        internal RibbonButton btnBrowseData;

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
            this.calrinia_tab = this.Factory.CreateRibbonTab();
            this.main_group = this.Factory.CreateRibbonGroup();
            this.btnRefreshWS = this.Factory.CreateRibbonButton();
            this.btnRefreshWB = this.Factory.CreateRibbonButton();
            this.btnRefreshRange = this.Factory.CreateRibbonButton();
            this.btnBrowseData = this.Factory.CreateRibbonButton();
            this.calrinia_tab.SuspendLayout();
            this.main_group.SuspendLayout();
            this.SuspendLayout();
            // 
            // calrinia_tab
            // 
            this.calrinia_tab.Groups.Add(this.main_group);
            this.calrinia_tab.Label = "Calrinia";
            this.calrinia_tab.Name = "calrinia_tab";
            // 
            // main_group
            // 
            this.main_group.Items.Add(this.btnRefreshWS);
            this.main_group.Items.Add(this.btnRefreshWB);
            this.main_group.Items.Add(this.btnRefreshRange);
            this.main_group.Items.Add(this.btnBrowseData);
            this.main_group.Label = "Calrinia";
            this.main_group.Name = "main_group";
            // 
            // btnRefreshWS
            // 
            this.btnRefreshWS.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnRefreshWS.Image = global::NorvoTor.Properties.Resources.refresh_ws;
            this.btnRefreshWS.Label = "Refresh Worksheet";
            this.btnRefreshWS.Name = "btnRefreshWS";
            this.btnRefreshWS.ShowImage = true;
            this.btnRefreshWS.Click += new RibbonControlEventHandler(this.btnRefreshWS_Click);
            // 
            // btnRefreshWB
            // 
            this.btnRefreshWB.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnRefreshWB.Image = global::NorvoTor.Properties.Resources.refresh_wb;
            this.btnRefreshWB.Label = "Refresh Workbook";
            this.btnRefreshWB.Name = "btnRefreshWB";
            this.btnRefreshWB.ShowImage = true;
            this.btnRefreshWB.Click += new RibbonControlEventHandler(this.btnRefreshWB_Click);
            // 
            // btnRefreshRange
            // 
            this.btnRefreshRange.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnRefreshRange.Image = global::NorvoTor.Properties.Resources.refresh_range;
            this.btnRefreshRange.Label = "Refresh Range";
            this.btnRefreshRange.Name = "btnRefreshRange";
            this.btnRefreshRange.ShowImage = true;
            this.btnRefreshRange.Visible = false;
            this.btnRefreshRange.Click += new RibbonControlEventHandler(this.btnRefreshRange_Click);
            // 
            // btnBrowseData
            // 
            this.btnBrowseData.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnBrowseData.Image = global::NorvoTor.Properties.Resources.databrowser;
            this.btnBrowseData.Label = "Open DataBrowser";
            this.btnBrowseData.Name = "btnBrowseData";
            this.btnBrowseData.ShowImage = true;
            this.btnBrowseData.Click += new RibbonControlEventHandler(this.btnBrowseData_Click);
            // 
            // CalriniaRibbon
            // 
            this.Name = "CalriniaRibbon";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.calrinia_tab);
            this.Load += new RibbonUIEventHandler(this.CalriniaRibbon_Load);
            this.calrinia_tab.ResumeLayout(false);
            this.calrinia_tab.PerformLayout();
            this.main_group.ResumeLayout(false);
            this.main_group.PerformLayout();
            this.ResumeLayout(false);
        }

        private void CalriniaRibbon_Load(object sender, RibbonUIEventArgs e)
        {
        }



        private void btnRefreshWS_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (!isCalriniaOpen())
                {
                    MessageBox.Show("Can't detect a running Calrinia instance. Please open and log into Calrinia to use this addin.");
                    return;
                }
                Globals.ThisAddIn.Application.StatusBar = "Calrinia: Retrieving data....";
                clickedBtn = sender as RibbonButton;
                clickedBtn.Enabled = false;
                startClient();
                request = new XLRequest() { RequestType = XLRequestType.RefreshWorksheet, RequestID = Guid.NewGuid().ToString("N"), ActiveWorkbook = Globals.ThisAddIn.Application.ActiveWorkbook.Name, ActiveWorksheet = Globals.ThisAddIn.Application.ActiveSheet.Name };
                client.PushMessage(request);
            }
            catch
            {
                MessageBox.Show("Unexpected error. Try again or contact us.");
                (sender as RibbonButton).Enabled = true;
                Globals.ThisAddIn.Application.StatusBar = false;
            }
        }

        private void startClient()
        {
            client?.Stop();
            client = new NamedPipeClient<XLResponse, XLRequest>("NorvoTorPipe");
            client.ServerMessage += (NamedPipeConnection<XLResponse, XLRequest> conn, XLResponse response) =>
            {
                if (this.request.RequestID == response.RequestID)
                {
                    client.Stop();
                    Globals.ThisAddIn.Application.StatusBar = false;
                    if (clickedBtn != null)
                    {
                        clickedBtn.Enabled = true;
                    }
                    clickedBtn = null;
                }
                else
                {
                    MessageBox.Show("Unexpected error. Try again or contact us.");
                }
            };
            client.Start(false);
            client.WaitForConnection(100);
        }

        private void btnRefreshWB_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (!isCalriniaOpen())
                {
                    MessageBox.Show("Can't detect a running Calrinia instance. Please open and log into Calrinia to use this addin.");
                    return;
                }
                Globals.ThisAddIn.Application.StatusBar = "Calrinia: Retrieving data....";
                clickedBtn = sender as RibbonButton;
                clickedBtn.Enabled = false;
                startClient();
                request = new XLRequest() { RequestType = XLRequestType.RefreshWorkbook, RequestID = Guid.NewGuid().ToString("N"), ActiveWorkbook = Globals.ThisAddIn.Application.ActiveWorkbook.Name, ActiveWorksheet = Globals.ThisAddIn.Application.ActiveSheet.Name };
                client.PushMessage(request);
            }
            catch
            {
                MessageBox.Show("Unexpected error. Try again or contact us.");
                (sender as RibbonButton).Enabled = true;
                Globals.ThisAddIn.Application.StatusBar = false;
            }
        }

        private bool isCalriniaOpen()
        {
            bool isOpen = false;
             Process[] processes = Process.GetProcesses();
             foreach (Process item in processes)
             {
                 if (item.ProcessName.StartsWith("Calrinia"))
                 { isOpen = true;
                     break; }
             }

             return isOpen;
        }

        private void btnRefreshRange_Click(object sender, RibbonControlEventArgs e)
        {
            var ctPaneCollection = Globals.ThisAddIn.CustomTaskPanes;
            if (ctPaneCollection.Count == 0)
            {
                var namesControl = new NamesControl();
                namesControl.lSelectedNames();
                ctPaneCollection.Add(namesControl, "Update Range");
                ctPaneCollection.Where(x => x.Title == "Update Range").FirstOrDefault().Visible = true;
                return;
            }
            else if(ctPaneCollection.Select(x =>x.Title).Contains("Update Range"))
            {
                if (!ctPaneCollection.Where(x => x.Title == "Update Range").FirstOrDefault().Visible)
                {
                    ctPaneCollection.Where(x => x.Title == "Update Range").FirstOrDefault().Visible = true;
                }
                else
                {
                    ctPaneCollection.Remove(ctPaneCollection.Where(x => x.Title == "Update Range").FirstOrDefault());
                }
            }
            
        }

        private void btnBrowseData_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (!isCalriniaOpen())
                {
                    MessageBox.Show("Can't detect a running Calrinia instance. Please open and log into Calrinia to use this addin.");
                    return;
                }
                startClient();
                request = new XLRequest() { RequestType = XLRequestType.DataBrowser, RequestID = Guid.NewGuid().ToString("N") };
                client.PushMessage(request);
            }
            catch
            {
                MessageBox.Show("Unexpected error. Try again or contact us.");
            }
        }
    }
}
