// Stand-in for Excel as the host program: loads the add-in as the VSTO runtime does and shows one window
// with the ribbon, the custom task panes docked on the right and the status bar.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools.Ribbon;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace Excel
{
    public static class Program
    {
        /// <summary>
        /// Arguments: the add-in's dll, the workbook's name, then the workbook's defined names.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var application = new Application
            {
                ActiveWorkbook = new Workbook { Name = args[1], Names = args.Skip(2).Select(n => new Name { NameLocal = n }).ToList() },
                ActiveSheet = new Worksheet { Name = "Sheet1" }
            };
            System.Windows.Forms.Application.Run(new HostWindow(application, Load(args[0], application)));
        }

        /// <summary>
        /// Creates the add-in's AddInBase class with a factory and the host's services, and starts it.
        /// </summary>
        public static ApplicationFactory Load(string addInPath, Application application)
        {
            // The add-in's references resolve from its own folder, as when VSTO gives it a domain of its own.
            var folder = Path.GetDirectoryName(Path.GetFullPath(addInPath));
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                var path = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(path) ? Assembly.LoadFrom(path) : null;
            };
            var factory = new ApplicationFactory();
            var services = new ServiceContainer();
            services.AddService(typeof(Application), application);
            var addInType = Assembly.LoadFrom(addInPath).GetTypes().Single(t => t.IsSubclassOf(typeof(AddInBase)));
            ((AddInBase)Activator.CreateInstance(addInType, factory, services)).Start();
            return factory;
        }
    }

    class HostWindow : Form
    {
        readonly Dictionary<Button, RibbonButton> buttons = new Dictionary<Button, RibbonButton>();
        readonly Panel taskPanes = new Panel { Dock = DockStyle.Right, Width = 240 };
        readonly Label statusBar = new Label { Dock = DockStyle.Bottom, BorderStyle = BorderStyle.Fixed3D };
        List<CustomTaskPane> shownPanes = new List<CustomTaskPane>();

        public HostWindow(Application application, ApplicationFactory factory)
        {
            Text = application.ActiveWorkbook.Name + " - Excel";
            Size = new System.Drawing.Size(900, 600);
            var ribbon = new TabControl { Dock = DockStyle.Top, Height = 130 };
            foreach (var tab in factory.GetRibbonFactory().Ribbons.SelectMany(r => r.Tabs))
            {
                var groups = new FlowLayoutPanel { Dock = DockStyle.Fill };
                foreach (var group in tab.Groups)
                {
                    var items = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, WrapContents = false };
                    foreach (var item in group.Items.Where(b => b.Visible))
                    {
                        var button = new Button { Text = item.Label, Image = item.Image, TextImageRelation = TextImageRelation.ImageAboveText, AutoSize = true };
                        button.Click += (sender, e) => item.OnClick();
                        buttons.Add(button, item);
                        items.Controls.Add(button);
                    }
                    groups.Controls.Add(new GroupBox { Text = group.Label, Width = items.PreferredSize.Width + 12, Height = 110, Controls = { items } });
                }
                ribbon.TabPages.Add(new TabPage(tab.Label) { Controls = { groups } });
            }
            Controls.Add(taskPanes);
            Controls.Add(ribbon);
            Controls.Add(statusBar);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) => Follow(application, factory.TaskPanes);
            timer.Start();
        }

        /// <summary>
        /// Shows what the add-in has set since, from whatever thread it set it.
        /// </summary>
        void Follow(Application application, CustomTaskPaneCollection panes)
        {
            foreach (var button in buttons)
            {
                button.Key.Enabled = button.Value.Enabled;
            }
            statusBar.Text = application.StatusBar as string ?? "Ready";
            var visible = panes.Where(p => p.Visible).ToList();
            if (!visible.SequenceEqual(shownPanes))
            {
                shownPanes = visible;
                taskPanes.Controls.Clear();
                foreach (var pane in visible)
                {
                    pane.Control.Dock = DockStyle.Fill;
                    taskPanes.Controls.Add(pane.Control);
                    taskPanes.Controls.Add(new Label { Text = pane.Title, Dock = DockStyle.Top });
                }
            }
        }
    }
}
