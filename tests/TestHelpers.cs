using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FitCentrum.Core;
using FitCentrum.Properties;
using FitCentrum.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FitCentrum.Tests
{
    /// <summary>
    /// One database for all tests, made in a temporary folder by the start's own code.
    /// </summary>
    static class TestDatabase
    {
        private static bool opened;

        public static void Open()
        {
            if (!opened)
            {
                opened = true;
                Environment.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(TestDatabase).Assembly.CodeBase).LocalPath);
                Settings.Default.CommonApplicationData = Path.Combine(Path.GetTempPath(), "fitcentrum-tests-" + Guid.NewGuid().ToString("N"));
                Program.OpenDatabase();
            }
            UserRights.Instance.Login("admin", "admin");
            BussDateTime.Instance.Fix(DateTime.Today.AddHours(9));
        }

        /// <summary>
        /// The main window as the start shows it.
        /// </summary>
        public static MainForm ShowMainForm()
        {
            Open();
            MainForm form = new MainForm(Program.ReadLicence());
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static Customer CustomerNamed(string name)
        {
            return new CustomerList().ListCustomer.Find(c => c.Name == name);
        }

        public static object Scalar(string sql)
        {
            return FitCentrum.Store.DataProvider.Instance.db.executeScalar(sql);
        }
    }

    /// <summary>
    /// Answers the modal windows that the code under test opens.
    /// </summary>
    static class Modal
    {
        private static Exception failure;

        static Modal()
        {
            Application.ThreadException += (s, e) => Fail(e.Exception);
        }

        private static void Fail(Exception exception)
        {
            if (failure == null)
                failure = exception;
        }

        /// <summary>
        /// Runs what opens the windows; a failure inside one of them fails the caller.
        /// </summary>
        public static void Run(Action trigger)
        {
            failure = null;
            trigger();
            if (failure != null)
                throw new InvalidOperationException("In a window: " + failure.Message, failure);
        }

        /// <summary>
        /// Runs action on the next window that shows up (a dialog or a message box).
        /// </summary>
        public static void Next(Action<Form> action)
        {
            Form[] before = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f));
                if (shown == null)
                    return;
                timer.Stop();
                timer.Dispose();
                try
                {
                    action(shown);
                }
                catch (Exception exception)
                {
                    Fail(exception);
                    shown.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box; its caption is handed back through caption.
        /// </summary>
        public static void Answer(DialogResult result, Action<string> caption = null)
        {
            Next(f => { if (caption != null) caption(f.Text); f.DialogResult = result; });
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Chooses the grid row whose Id column holds id.
        /// </summary>
        public static void SelectRow(DlgMaster list, int id)
        {
            DataGridViewRow row = list.dataGridView.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == id.ToString());
            list.dataGridView.CurrentCell = row.Cells[0];
        }

        public static Button Tile(Control tiles, string text)
        {
            return tiles.Controls[0].Controls.Cast<Button>().First(b => b.Text == text);
        }
    }
}
