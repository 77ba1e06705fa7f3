using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WatchMe.Tests
{
    public class MenuJobsTests
    {
        [Fact]
        public void ATemplateSavedFromATabIsLoadedAsANewTabWithNewGuids()
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            form.Pro = true;
            string template = Path.Combine(MainFormHost.NewConfigDirectory(), "General.wmt");
            TabPage general = MainFormHost.Call<TabPage>(form, "GetTab", "General");

            MainFormHost.Call<object>(form, "WriteTabToTemplateFile", template, general);
            ConfigurationData loaded = MainFormHost.Call<ConfigurationData>(form, "LoadTemplateFile", template);
            MainFormHost.Call<object>(form, "ApplyTemplate", loaded);

            var original = MainFormHost.Items<TimerControl>(form, "General");
            var copies = MainFormHost.Items<TimerControl>(form, "General (1)");
            Assert.Equal(original.Select(t => t.TimerName), copies.Select(t => t.TimerName));
            Assert.Empty(original.Select(t => t.TimerGUID).Intersect(copies.Select(t => t.TimerGUID)));
            Assert.NotEqual(original.Last().TimerAlert.TimerAlertGUID, copies.Last().TimerAlert.TimerAlertGUID);
            Assert.Equal("General (1)", copies.First().Category);
            MainFormHost.Quit(form);
        }

        [Fact]
        public void LoadingAFileThatIsNotATemplateIsRefused()
        {
            string directory = MainFormHost.NewConfigDirectory();
            MainForm form = MainFormHost.Start(directory);
            using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.OK))
            {
                Assert.Null(MainFormHost.Call<ConfigurationData>(form, "LoadTemplateFile", Path.Combine(directory, "WatchMeConfig.xml")));
                Assert.Contains("not a valid WatchMe template", answer.Texts.Single());
            }
            MainFormHost.Quit(form);
        }
    }
}
