// Stand-in for DevExpress written on plain WinForms: DevExpress.XtraReports as a plain text renderer.
// ReportPrintTool.ShowPreview opens a non-modal window listing the report's parameters and its data
// rows (the detail band's fields) under its visible group bands: a header line per group value and,
// where the group's footer band is visible, a total line summing the numeric fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        /// <summary>The parameter of that name, or null.</summary>
        public Parameter this[string name] { get { return this.FirstOrDefault(p => p.Name == name); } }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class Band : Component
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>One line per data row showing Fields.</summary>
    public class DetailBand : Band
    {
        public List<string> Fields { get; } = new List<string>();
    }

    /// <summary>Groups the rows on GroupField; Level orders nested groups (0 outermost).</summary>
    public class GroupHeaderBand : Band
    {
        public string GroupField { get; set; }
        public int Level { get; set; }
    }

    /// <summary>Closes the group of the header band with the same Level.</summary>
    public class GroupFooterBand : Band
    {
        public int Level { get; set; }
    }

    public class XtraReport : Component
    {
        public object DataSource { get; set; }
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public List<Band> Bands { get; } = new List<Band>();

        static object Field(object row, string name)
        {
            return TypeDescriptor.GetProperties(row).Find(name, true)?.GetValue(row);
        }

        /// <summary>The report as text lines: title, parameters, column heads, then groups and rows.</summary>
        internal List<string> Render()
        {
            List<string> lines = new List<string> { GetType().Name, "" };
            foreach (Parameter p in Parameters) lines.Add(p.Name + ": " + p.Value);
            lines.Add("");
            List<GroupHeaderBand> heads = Bands.OfType<GroupHeaderBand>().Where(b => b.Visible).OrderBy(b => b.Level).ToList();
            List<GroupFooterBand> foots = Bands.OfType<GroupFooterBand>().Where(b => b.Visible).ToList();
            string[] fields = Bands.OfType<DetailBand>().Where(b => b.Visible).SelectMany(b => b.Fields).ToArray();
            List<object> rows = (DataSource as IEnumerable ?? new object[0]).Cast<object>().ToList();
            if (heads.Count > 0)
            {
                IOrderedEnumerable<object> sorted = rows.OrderBy(r => Field(r, heads[0].GroupField));
                foreach (GroupHeaderBand h in heads.Skip(1)) sorted = sorted.ThenBy(r => Field(r, h.GroupField));
                rows = sorted.ToList();
            }
            string[][] cells = rows.Select(r => fields.Select(f => Convert.ToString(Field(r, f))).ToArray()).ToArray();
            int[] widths = fields.Select((f, i) => cells.Select(c => c[i].Length).Concat(new[] { f.Length }).Max()).ToArray();
            string indent = new string(' ', 2 * heads.Count);
            lines.Add(indent + string.Join("  ", fields.Select((f, i) => f.PadRight(widths[i]))));

            object[] keys = null;
            List<object>[] groupRows = heads.Select(h => new List<object>()).ToArray();
            Action<int> close = level =>
            {
                for (int i = heads.Count - 1; i >= level; i--)
                {
                    if (foots.Any(f => f.Level == heads[i].Level))
                        lines.Add(new string(' ', 2 * i) + "Total " + keys[i] + ":" + string.Concat(fields
                            .Where(f => groupRows[i].All(r => { object v = Field(r, f); return v is double || v is int || v is decimal || v is long || v is float; }))
                            .Select(f => "  " + f + " " + groupRows[i].Sum(r => Convert.ToDecimal(Field(r, f))))));
                    groupRows[i].Clear();
                }
            };
            for (int r = 0; r < rows.Count; r++)
            {
                object[] k = heads.Select(h => Field(rows[r], h.GroupField)).ToArray();
                int level = 0;
                while (keys != null && level < k.Length && Equals(k[level], keys[level])) level++;
                if (keys != null && level < k.Length) close(level);
                keys = k;
                for (int i = level; i < heads.Count; i++) lines.Add(new string(' ', 2 * i) + heads[i].GroupField + ": " + k[i]);
                foreach (List<object> g in groupRows) g.Add(rows[r]);
                lines.Add(indent + string.Join("  ", cells[r].Select((s, i) => s.PadRight(widths[i]))).TrimEnd());
            }
            if (keys != null) close(0);
            return lines;
        }
    }

    /// <summary>Shows a report in a PrintPreviewFormEx.</summary>
    public class ReportPrintTool
    {
        readonly XtraReport report;
        public ReportPrintTool(XtraReport report, bool useAsyncDocumentCreation) { this.report = report; }
        public PrintPreviewFormEx PreviewForm { get; } = new PrintPreviewFormEx();
        /// <summary>Renders the report into the preview window and shows it, not modal.</summary>
        public void ShowPreview()
        {
            PreviewForm.Preview.Lines = report.Render().ToArray();
            PreviewForm.Show();
            PreviewForm.Preview.Select(0, 0);
        }
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>The preview window: the text box "txtPreview" (also Preview) holds the rendered lines.</summary>
    public class PrintPreviewFormEx : Form
    {
        public PrintPreviewFormEx()
        {
            Name = "PrintPreviewFormEx";
            Text = "Print Preview";
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(Preview);
        }
        public TextBox Preview { get; } = new TextBox
        {
            Name = "txtPreview", Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both,
            Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9F)
        };
    }
}
