// Stand-in for the VSTO runtime's add-in types: the add-in's base class, its factory and its custom
// task panes, with the loading that the runtime does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    public class AddInBase
    {
        readonly Excel.ApplicationFactory factory;
        readonly IServiceProvider serviceProvider;

        public AddInBase(Excel.ApplicationFactory factory, IServiceProvider serviceProvider)
        {
            this.factory = factory;
            this.serviceProvider = serviceProvider;
        }

        protected virtual void Initialize()
        {
        }

        /// <summary>
        /// Ignores the identifier and looks the host item up by type alone, unlike VSTO, which also
        /// uses the identifier to find it.
        /// </summary>
        protected T GetHostItem<T>(Type type, string identifier)
        {
            return (T)serviceProvider.GetService(type);
        }

        /// <summary>
        /// Initializes the add-in, then creates every ribbon class of its assembly and raises its Load.
        /// </summary>
        internal void Start()
        {
            Initialize();
            foreach (var type in GetType().Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(RibbonBase)) && !t.IsAbstract))
            {
                var ribbon = (RibbonBase)Activator.CreateInstance(type);
                factory.GetRibbonFactory().Ribbons.Add(ribbon);
                ribbon.OnLoad();
            }
        }
    }

    public class CustomTaskPane
    {
        public UserControl Control { get; internal set; }
        public string Title { get; internal set; }
        /// <summary>
        /// Only a flag here, which the host window's timer polls; in VSTO, setting it shows or
        /// hides the pane at once.
        /// </summary>
        public bool Visible { get; set; }
    }

    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        public int Count
        {
            get { return panes.Count; }
        }

        public CustomTaskPane Add(UserControl control, string title)
        {
            var pane = new CustomTaskPane { Control = control, Title = title };
            panes.Add(pane);
            return pane;
        }

        public bool Remove(CustomTaskPane customTaskPane)
        {
            return panes.Remove(customTaskPane);
        }

        public IEnumerator<CustomTaskPane> GetEnumerator()
        {
            return panes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace Microsoft.Office.Tools.Excel
{
    public class ApplicationFactory
    {
        readonly RibbonFactory ribbonFactory = new RibbonFactory();

        /// <summary>
        /// The add-in's task panes, which the host docks on the right.
        /// </summary>
        internal readonly CustomTaskPaneCollection TaskPanes = new CustomTaskPaneCollection();

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection()
        {
            return TaskPanes;
        }
    }
}
