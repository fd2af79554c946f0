using System;

namespace CommonAddinLibrary
{
    /// <summary>
    /// A request that the add-in sends to the Calrinia program over the pipe.
    /// </summary>
    [Serializable]
    public class XLRequest
    {
        public XLRequestType RequestType { get; set; }
        public string RequestID { get; set; }
        public string ActiveWorkbook { get; set; }
        public string ActiveWorksheet { get; set; }
        /// <summary>
        /// The range names to refresh, joined by "#".
        /// </summary>
        public string RangeName { get; set; }
    }
}
