using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
// Required by NamedPipes
using CommonAddinLibrary;
using System.Threading.Tasks;
using NamedPipeWrapper;

namespace NorvoTor
{
    public partial class NamesControl : UserControl
    {
        public NamedPipeClient<XLResponse, XLRequest> client;
        XLRequest request;

        public void lSelectedNames()
        {
            // Cleared first so repeated refreshes do not duplicate entries.
            RangeNames.Items.Clear();
            List<string> lNames = new List<string> { };
            // Only list the Ranges with a prefix of Flux.
            if (Globals.ThisAddIn.Application.ActiveWorkbook.Names != null)
            {
                foreach (Microsoft.Office.Interop.Excel.Name lntc in Globals.ThisAddIn.Application.ActiveWorkbook.Names)
                {
                    // Contains matches "Flux." anywhere in the name, not only at the start.
                    if (lntc.NameLocal.Contains("Flux."))
                        lNames.Add(lntc.NameLocal);
                }
            }
            // Sorting names for UI
            foreach (string lname in lNames.OrderBy(x => x.Length).ThenBy(x => x))
            {
                // Shorter names come first, then alphabetical, so "Flux.B" lists before "Flux.AA".
                RangeNames.Items.Add(lname);
            }
        }
               
        private async void UpdateRange_Click(object sender, EventArgs e)
        {
            var lButton = (sender as Button);
            // Stays disabled through the delay so repeated clicks cannot start overlapping
            // requests.
            lButton.Enabled = false;
            // Wait for Local Excel to exit calc mode, to avoid
            // Notify Unable to access the referenced object.
            await Task.Delay(3000);
            // Setup local request variables.
            List<string> lcheckedRange = new List<String>();
            // Using loop because the ToArray fails to convert properly.
            foreach (object range in RangeNames.CheckedItems)
            {
                // Joined below with "#": Flux.A and Flux.B become "Flux.A#Flux.B"; no selection
                // gives an empty string.
                lcheckedRange.Add(range.ToString());
            }
            // update the Globals UI string.
            Globals.ThisAddIn.Names = String.Join("#", lcheckedRange.ToArray());

            startClient();
            request = new XLRequest
            {
                RequestType = XLRequestType.RefreshCall,
                RequestID = Guid.NewGuid().ToString("N"),
                ActiveWorkbook = Globals.ThisAddIn.Application.ActiveWorkbook.Name,
                ActiveWorksheet = Globals.ThisAddIn.Application.ActiveSheet.Name,
                RangeName = Globals.ThisAddIn.Names,
            };
            client.PushMessage(request);
            // Re-enabled once the request is pushed, not when the reply arrives.
            lButton.Enabled = true;
        }

        /// <summary>
        /// Stops any previous client first, so each click owns exactly one connection.
        /// </summary>
        void startClient()
        {
            // Setup and start the client side connection that NorvoTor is waiting on.
            client?.Stop();
            client = new NamedPipeClient<XLResponse, XLRequest>("NorvoTorPipe");
            client.ServerMessage += ((NamedPipeConnection<XLResponse, XLRequest> conn, XLResponse response) =>
            {
                // Checked against the request current when the reply arrives; any other ID shows
                // an error instead of stopping the client.
                if (request.RequestID == response.RequestID)
                {
                    client.Stop(); // We are done close down and wait for next connect.
                }
                else
                    MessageBox.Show("ERROR");
            });
            client.Start(false);
            client.WaitForConnection(100);
        }

        private void refreshCheckList_Click(object sender, EventArgs e)
        {
            lSelectedNames();
        }

        public NamesControl()
        {
            InitializeComponent();
        }
    }
}
