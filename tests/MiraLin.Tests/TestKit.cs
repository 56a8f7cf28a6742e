using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelvinixDataLib;

namespace MiraLin.Tests
{
    /// <summary>What the test classes share: unique codes, parameterised SQL, boxes closed as they come up, waiting on the UI.</summary>
    static class TestKit
    {
        public static string NewCode(string Prefix) { return Prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        public static void Exec(string sql, params object[] args)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand(sql, args);
        }

        /// <summary>Closes each modal box as it comes up and keeps its caption (or what Note reads of it); with AnswerYes a question is answered Yes.</summary>
        public static Timer CloseDialogs(List<string> Boxes, bool AnswerYes = false, Func<Form, string> Note = null)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.Modal)
                    {
                        Boxes.Add(Note == null ? open.Text : Note(open));
                        Button yes = AnswerYes ? open.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes") : null;
                        if (yes != null) yes.PerformClick(); else open.Close();
                    }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Opens the main window's entry Area > Entry, typing Answer into the InputBox it asks with and pressing OK.</summary>
        public static void OpenEntryAnswering(frmMain Main, string Area, string Entry, string Answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (box == null) return;
                timer.Stop();
                Descendants(box).OfType<TextBox>().Single().Text = Answer;
                Descendants(box).OfType<Button>().Single(b => b.Text.Replace("&", "") == "OK").PerformClick();
            };
            timer.Start();
            var top = Main.MainMenu.Items.OfType<ToolStripMenuItem>().Single(x => x.Text == Area);
            top.DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == Entry).PerformClick();
            timer.Dispose();
        }

        /// <summary>Every control on Parent, nested ones too.</summary>
        public static IEnumerable<Control> Descendants(Control Parent)
        {
            foreach (Control c in Parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }

        public static void WaitFor(Func<bool> Done)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!Done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>The one control of that name on Parent or nested in it.</summary>
        public static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true).Single();
        }

        /// <summary>A control's own (non-public) field, as its designer part names it.</summary>
        /// <summary>Opens the tabs that hold the named button, as a user picks them (a hidden button does not click), and clicks it.</summary>
        public static void ClickOnItsTab(Form Frm, string Button)
        {
            var button = Field<DevExpress.XtraEditors.SimpleButton>(Frm, Button);
            for (Control c = button; c != null; c = c.Parent)
                if (c is DevExpress.XtraTab.XtraTabPage page) ((DevExpress.XtraTab.XtraTabControl)page.Parent).SelectedTabPage = page;
            Application.DoEvents();
            button.PerformClick();
        }

        public static T Field<T>(object Owner, string Name)
        {
            for (Type t = Owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(Owner);
            }
            throw new MissingFieldException(Owner.GetType().Name, Name);
        }
    }
}
