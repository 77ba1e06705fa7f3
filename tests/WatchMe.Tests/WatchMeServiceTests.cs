using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace WatchMe.Tests
{
    public class WatchMeServiceTests
    {
        /// <summary>
        /// The client calls from another thread, as an outside program does, while this thread
        /// pumps the messages that the service's Invoke waits on.
        /// </summary>
        private static T Call<T>(Func<T> call)
        {
            Task<T> task = Task.Run(call);
            while (!task.IsCompleted)
            {
                Application.DoEvents();
            }
            return task.Result;
        }

        [Fact]
        public void AnotherProgramAddsStartsFindsStopsAndDeletesATimer()
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            TcpListener port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string address = "http://localhost:" + ((IPEndPoint)port.LocalEndpoint).Port + "/Aldalin/WatchMe/";
            port.Stop();
            // Hosted as StartUpService does, on a free port.
            ServiceHost host = new ServiceHost(typeof(WatchMeService), new Uri(address));
            host.AddServiceEndpoint(typeof(IWatchMe), new BasicHttpBinding(), "WatchMe");
            host.Open();
            IWatchMe client = new ChannelFactory<IWatchMe>(new BasicHttpBinding(), address + "WatchMe").CreateChannel();
            // Work on the UI from another thread then throws, as it would break the real controls.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Assert.True(Call(() => client.AddNewTab("Calls")));
                Timer added = Call(() => client.AddNewTimer("Call", "Ann", "Calls"));

                Assert.True(Call(() => client.StartTimerByGUID(added.guid)));
                Assert.True(form.FindTimerByGUID(added.guid).IsRunning);
                Timer listed = Call(() => client.GetAllTimers()).Single(t => t.guid == added.guid);
                Assert.Equal(new[] { "Call", "Ann", "Calls" }, new[] { listed.name, listed.note, listed.tab });
                Assert.True(Call(() => client.StopTimerByGUID(added.guid)));
                Assert.False(form.FindTimerByGUID(added.guid).IsRunning);
                Assert.True(Call(() => client.DeleteTimerByGUID(added.guid)));
                Assert.Null(form.FindTimerByGUID(added.guid));
                Assert.False(Call(() => client.StartTimerByGUID(string.Empty)));
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                host.Close();
                MainFormHost.Quit(form);
            }
        }

        // The service's port is taken: the service thread logs it and ends, and the program runs
        // on without the service.
        [Fact]
        public void AServiceThatCannotOpenItsAddressLeavesTheProgramRunning()
        {
            MainForm form = MainFormHost.Start(MainFormHost.NewConfigDirectory());
            TcpListener port = new TcpListener(IPAddress.Loopback, 8000);
            port.Start();
            try
            {
                MainFormHost.Call<object>(form, "StartUpService");
                Assert.Null(MainFormHost.Field(form, "selfHost").GetValue(form));
            }
            finally
            {
                port.Stop();
                MainFormHost.Quit(form);
            }
        }
    }
}
