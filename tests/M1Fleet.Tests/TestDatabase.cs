using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using M1Fleet.Data;
using Mono.Data.Sqlite;

namespace M1Fleet.Tests
{
    /// <summary>
    /// A fresh copy of the template database that the program embeds (made from the shipped script),
    /// with DataManager pointed at it.
    /// </summary>
    internal static class TestDatabase
    {
        public static string Fresh()
        {
            LinkProgramFolders();
            // Mono's machine registry (where Google Earth is looked up) is the test run's own; it is
            // fixed at the first registry use, which comes after a fresh database.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "m1fleet-registry-" + Guid.NewGuid().ToString("N")));
            string path = Path.Combine(Path.GetTempPath(), "m1fleet-test-" + Guid.NewGuid().ToString("N") + ".mdb");
            using (Stream src = typeof(DataManager).Assembly.GetManifestResourceStream("M1Fleet.Resources.M1Fleet.mdb"))
            using (FileStream dst = File.Create(path))
            {
                src.CopyTo(dst);
            }
            DataManager.connString = "Data Source=" + path + ";Version=3;Default Timeout=30";
            return path;
        }

        /// <summary>
        /// The program reads its icons from Img under Application.StartupPath, which in a test run is
        /// the test host's folder; the test output's Img folder is linked there once.
        /// </summary>
        private static void LinkProgramFolders()
        {
            string img = Path.Combine(Application.StartupPath, "Img");
            if (!Directory.Exists(img))
            {
                System.Diagnostics.Process.Start("ln", "-sfn \"" + Path.Combine(Path.GetDirectoryName(typeof(Main).Assembly.Location), "Img") + "\" \"" + img + "\"").WaitForExit();
            }
        }
    }

    /// <summary>
    /// Fields and methods that the tests reach past the public surface: instance or static (pass
    /// the Type for a static member), public or not.
    /// </summary>
    internal static class Reflect
    {
        private const BindingFlags c_Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return (T)type.GetField(name, c_Any).GetValue(target is Type ? null : target);
        }

        /// <summary>
        /// Calls the method; what it throws comes out unwrapped.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo mi = type.GetMethod(method, c_Any);
            try
            {
                return mi.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    /// <summary>
    /// Runs SQL on the database DataManager points at.
    /// </summary>
    internal static class TestSql
    {
        /// <summary>
        /// Runs the statement; returns the first column of the first row, if any.
        /// </summary>
        public static object Run(string sql)
        {
            using (SqliteConnection conn = new SqliteConnection(DataManager.connString))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                {
                    return cmd.ExecuteScalar();
                }
            }
        }
    }

    /// <summary>
    /// The mCore stand-in modem inside Main, whose port is a folder with inbox.txt and outbox.txt.
    /// </summary>
    internal static class TestModem
    {
        public static mCore.SMS Of(Main main)
        {
            return Reflect.Field<mCore.SMS>(Reflect.Field<object>(Reflect.Field<object>(main, "util"), "commManager"), "oGsmModem");
        }

        /// <summary>
        /// Points Main's modem at the folder and connects it.
        /// </summary>
        public static void Connect(Main main, string folder)
        {
            mCore.SMS modem = Of(main);
            modem.Port = folder;
            modem.Connect();
        }

        /// <summary>
        /// The lines of the folder's outbox.txt, none before it exists. It is opened with write
        /// sharing, so a send thread appending at that moment is not refused.
        /// </summary>
        public static string[] Outbox(string folder)
        {
            string path = Path.Combine(folder, "outbox.txt");
            if (!File.Exists(path))
                return new string[0];
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    /// <summary>
    /// Driving forms from a test.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs action on the UI thread while a timer hands every modal form that opens over it
        /// (message boxes, dialogs) to handle, once, or closes it when handle is null; returns
        /// the captions of those forms.
        /// </summary>
        public static List<string> WhileModal(Action action, Action<Form> handle = null)
        {
            List<string> seen = new List<string>();
            List<Form> handled = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal && f.Visible && !handled.Contains(f))
                    {
                        handled.Add(f);
                        seen.Add(f.Text);
                        // Posted, so that the tick returns and can close what the handler opens.
                        Form form = f;
                        form.BeginInvoke((MethodInvoker)delegate
                        {
                            if (handle != null)
                                handle(form);
                            else
                                form.Close();
                        });
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }
    }
}
