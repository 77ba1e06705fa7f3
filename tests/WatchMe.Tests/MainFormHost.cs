using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The tests drive forms and share the registry and the clipboard, and Windows Forms under Mono
// is not thread-safe, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WatchMe.Tests
{
    /// <summary>
    /// Starts MainForm as Program does, on a config folder of the test's own.
    /// </summary>
    internal static class MainFormHost
    {
        private const string RegistryKeyName = "Software\\Aldalin\\WatchMe";

        /// <summary>
        /// Start points ConfigFileDirectory at a test folder through the registry; the user's own
        /// value (null when there was none) is read first and put back when the run ends: xunit
        /// unloads the tests' domain then, or the process exits where they run without one.
        /// </summary>
        private static readonly object usersConfigFileDirectory = Registry.CurrentUser.CreateSubKey(RegistryKeyName).GetValue("ConfigFileDirectory");

        static MainFormHost()
        {
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => RestoreConfigFileDirectory();
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => RestoreConfigFileDirectory();
        }

        private static void RestoreConfigFileDirectory()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKeyName);
            if (usersConfigFileDirectory == null)
            {
                key.DeleteValue("ConfigFileDirectory", false);
            }
            else
            {
                key.SetValue("ConfigFileDirectory", usersConfigFileDirectory);
            }
            key.Flush();
        }

        public static string NewConfigDirectory()
        {
            string directory = Path.Combine(Path.GetTempPath(), "watchme-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            return directory;
        }

        /// <summary>
        /// Showing the form runs SetUpForm (MainForm_Shown), which reads or creates the config file.
        /// </summary>
        public static MainForm Start(string configDirectory)
        {
            MainForm form = new MainForm(false, false);
            form.ConfigFileDirectory = configDirectory;
            Program.main = form;
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Closes the form as the user would: it stops what runs and saves.
        /// </summary>
        public static void Quit(MainForm form)
        {
            form.Close();
            form.Dispose();
            Application.DoEvents();
        }

        public static T Call<T>(object target, string method, params object[] args)
        {
            return (T)target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(target, args);
        }

        public static System.Reflection.FieldInfo Field(object target, string field)
        {
            return target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        }

        /// <summary>
        /// The items of type T on the tab, in the order of their rows.
        /// </summary>
        public static List<T> Items<T>(MainForm form, string tabName) where T : Control
        {
            TabControl tabs = (TabControl)form.Controls["tabControl"];
            TableLayoutPanel panel = (TableLayoutPanel)tabs.TabPages[tabName].Controls[0];
            List<T> items = new List<T>();
            for (int row = 0; row < panel.Controls.Count; row++)
            {
                T item = panel.GetControlFromPosition(0, row) as T;
                if (item != null)
                {
                    items.Add(item);
                }
            }
            return items;
        }
    }

    /// <summary>
    /// Answers the message boxes (or other modal forms, by type name) that a job shows, as the
    /// user would, and keeps their titles and texts.
    /// </summary>
    internal sealed class MessageBoxAnswer : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public readonly List<string> Texts = new List<string>();

        public MessageBoxAnswer(DialogResult answer, string formTypeName = "MessageBoxForm")
        {
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in new List<Form>(EnumerateForms()))
                {
                    if (open.GetType().Name == formTypeName)
                    {
                        Texts.Add(open.Text + ": " + MessageText(open));
                        open.DialogResult = answer;
                        open.Close();
                    }
                }
            };
            timer.Start();
        }

        private static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form open in Application.OpenForms)
            {
                yield return open;
            }
        }

        private static string MessageText(Form box)
        {
            System.Reflection.FieldInfo field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field == null ? box.Controls.Find("text", true)[0].Text : (string)field.GetValue(box);
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
