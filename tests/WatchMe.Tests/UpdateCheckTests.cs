/*
 * Checks that CheckForNewVersion records a new OptionLastUpdateCheck after a normal answer and
 * leaves it as it was when the server answers with an error. A local Python script serves the
 * version, and the form's static VERSIONCHECK_URL points at it during the test and is put back
 * afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace WatchMe.Tests
{
    public class UpdateCheckTests
    {
        [Theory]
        [InlineData(true)]
        // Without an instance id the stand-in answers <error>.
        [InlineData(false)]
        public void ACheckStoresItsDateUnlessTheServerAnswersAnError(bool withInstanceId)
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            FieldInfo url = typeof(MainForm).GetField("VERSIONCHECK_URL", BindingFlags.NonPublic | BindingFlags.Static);
            object configured = url.GetValue(null);
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/VersionServer/version_server.py");
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --port 0 --version 1.0") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // The script was started with port 0, and its first output line is read as the
                // address to check.
                url.SetValue(null, server.StandardOutput.ReadLine());
                if (!withInstanceId)
                {
                    typeof(MainForm).GetField("instanceGUID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, string.Empty);
                }
                DateTime before = form.OptionLastUpdateCheck;

                MainFormHost.Call<object>(form, "CheckForNewVersion", false);

                Assert.Equal(withInstanceId, form.OptionLastUpdateCheck != before);
            }
            finally
            {
                // The URL is static, so it outlives this form; restoring it keeps later checks
                // away from the killed server.
                url.SetValue(null, configured);
                server.Kill();
                MainFormHost.Quit(form);
            }
        }
    }
}
