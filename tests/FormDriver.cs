using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _DEditor2.Tests
{
    /// <summary>
    /// Opens the real MainForm as the program does, and drives its menu items, handlers, panels and modal dialogs.
    /// </summary>
    public abstract class FormDriver : IDisposable
    {
        protected readonly MainForm Form;
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "3de-tests-" + Guid.NewGuid().ToString("N"));

        protected FormDriver()
        {
            Directory.CreateDirectory(Dir);
            Form = new MainForm();
            Form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            Directory.Delete(Dir, true);
        }

        protected Engine En
        {
            get { return Form.getEngine(); }
        }

        /// <summary>A private field of the form, a panel or an engine.</summary>
        protected static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected void Click(string item)
        {
            Get<ToolStripItem>(Form, item).PerformClick();
        }

        protected static void ClickButton(Control panel, string text)
        {
            panel.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        /// <summary>Pumps messages until the condition holds, failing after five seconds.</summary>
        protected static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "condition not reached");
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens goes to the next answer in turn. Returns the message box texts
        /// and the other dialogs' titles, in order.
        /// </summary>
        protected static List<string> WithDialogs(Action action, params Action<Form>[] answers)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                seen.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
                if (seen.Count <= answers.Length)
                    answers[seen.Count - 1](dialog);
                else
                    Cancel(dialog);
                timer.Start();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Equal(answers.Length, seen.Count);
            return seen;
        }

        protected static void Accept(Form dialog)
        {
            ((Button)dialog.AcceptButton ?? FindButton(dialog, "OK")).PerformClick();
        }

        protected static void Cancel(Form dialog)
        {
            if (dialog.CancelButton != null)
                dialog.CancelButton.PerformClick();
            else
                dialog.Close();
        }

        /// <summary>Types the path into a file dialog's name field and presses Open or Save.</summary>
        protected static Action<Form> ChooseFile(string path)
        {
            return dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Accept(dialog);
            };
        }

        private static Button FindButton(Control owner, string text)
        {
            return owner.Controls.OfType<Button>().First(b => b.Text == text);
        }

        /// <summary>The pixels of a view's back buffer whose place and colour match.</summary>
        protected static List<Point> Pixels(Bitmap image, Func<Point, Color, bool> match)
        {
            List<Point> found = new List<Point>();
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                    if (match(new Point(x, y), image.GetPixel(x, y)))
                        found.Add(new Point(x, y));
            return found;
        }

        protected static bool NotBlack(Point place, Color colour)
        {
            return colour.ToArgb() != Color.Black.ToArgb();
        }

        protected static bool Red(Point place, Color colour)
        {
            return colour.ToArgb() == Color.Red.ToArgb();
        }
    }
}
