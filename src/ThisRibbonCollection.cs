using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Resources;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;

namespace NorvoTor
{
    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
    internal sealed class ThisRibbonCollection : RibbonCollectionBase
    {
        internal ThisRibbonCollection(RibbonFactory factory) : base(factory)
        {
        }

        internal CalriniaRibbon CalriniaRibbon
        {
            get
            {
                return GetRibbon<CalriniaRibbon>();
            }
        }
    }
}
