// Test helper: shows a screen as the start does and drives it like a user: pumps its messages,
// answers the message boxes of the DevExpress stand-in (BoxAnswers) and reads a grid's shown rows.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

static class Ui
{
    /// <summary>Pumps messages until done() holds; fails after the timeout.</summary>
    public static void PumpUntil(Func<bool> done, int timeoutMs = 60000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!done())
        {
            if (sw.ElapsedMilliseconds > timeoutMs) throw new TimeoutException("the screen did not get there in time");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>Pumps messages for a while, e.g. to let a Load handler finish.</summary>
    public static void Pump(int ms = 300)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
    }

    /// <summary>The cell texts of each row a grid shows, by column name.</summary>
    public static List<Dictionary<string, string>> Rows(DataGridView grid)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>()
            .ToDictionary(c => grid.Columns[c.ColumnIndex].DataPropertyName, c => Convert.ToString(c.FormattedValue))).ToList();
    }

    /// <summary>Closes every open form, so the next test starts clean.</summary>
    public static void CloseAll()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Close(); f.Dispose(); }
        Application.DoEvents();
    }
}

/// <summary>
/// While alive, clicks OK on each message box of the DevExpress stand-in that has it, else the
/// button named by Reply ("Yes" or "No"), and records each box's caption and text.
/// </summary>
sealed class BoxAnswers : IDisposable
{
    public readonly List<string> Captions = new List<string>(), Texts = new List<string>();
    public string Reply = "Yes";
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

    public BoxAnswers()
    {
        timer.Tick += (s, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "XtraMessageBoxForm" && f.Visible);
            if (box == null) return;
            Captions.Add(box.Text);
            Texts.Add(box.Controls.Find("lblText", true)[0].Text);
            ((Button)(box.Controls.Find("btnOK", true).FirstOrDefault() ?? box.Controls.Find("btn" + Reply, true)[0])).PerformClick();
        };
        timer.Start();
    }

    public void Dispose() { timer.Stop(); timer.Dispose(); }
}
