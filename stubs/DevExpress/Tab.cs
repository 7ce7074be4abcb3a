// Stand-in for DevExpress written on plain WinForms: DevExpress.XtraTab (tab control and pages) and
// DevExpress.XtraWaitForm.ProgressPanel (a panel showing its Caption and Description).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage selected;
        /// <summary>The designer sets it before adding the pages, so EndInit selects it again.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { selected = value; if (TabPages.Contains(value)) SelectedTab = value; }
        }
        public void BeginInit() { }
        public void EndInit() { if (selected != null && TabPages.Contains(selected)) SelectedTab = selected; }
    }
}

namespace DevExpress.XtraWaitForm
{
    public class ProgressPanel : Panel
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        string caption = "Please Wait", description = "Loading ...";
        public ProgressPanel() { Controls.Add(label); ShowText(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        public string Caption { get { return caption; } set { caption = value; ShowText(); } }
        public string Description { get { return description; } set { description = value; ShowText(); } }
        void ShowText() { label.Text = caption + Environment.NewLine + description; }
    }
}
