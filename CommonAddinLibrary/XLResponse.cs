using System;

namespace CommonAddinLibrary
{
    /// <summary>
    /// The Calrinia program's answer to the request with the same RequestID.
    /// </summary>
    [Serializable]
    public class XLResponse
    {
        public string RequestID { get; set; }
    }
}
