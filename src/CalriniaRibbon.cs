using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using NamedPipeWrapper;
using CommonAddinLibrary;

namespace NorvoTor
{
    public partial class CalriniaRibbon : RibbonBase
    {
        /// <summary>
        /// Replaced by a new client on every request.
        /// </summary>
        public NamedPipeClient<XLResponse,XLRequest> client;
        /// <summary>
        /// Only responses whose RequestID matches this request stop the client and re-enable the
        /// button.
        /// </summary>
        XLRequest request;
        /// <summary>
        /// The button whose request is pending; disabled until Calrinia answers.
        /// </summary>
        RibbonButton clickedBtn;

        public CalriniaRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }
    }
}
