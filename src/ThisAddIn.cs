namespace NorvoTor
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// The range names of the last Update request, joined by "#".
        /// </summary>
        public string Names;
    }
}
