namespace CommonAddinLibrary
{
    /// <summary>
    /// What the add-in asks the Calrinia program to do.
    /// </summary>
    public enum XLRequestType
    {
        RefreshWorkbook,
        RefreshWorksheet,
        RefreshCall,
        DataBrowser
    }
}
