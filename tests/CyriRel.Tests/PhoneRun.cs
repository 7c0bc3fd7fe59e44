using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using CyriRel.Phone;
using ErpStandIn;
using SYRENIA.Client.Common.Models;
using SYRENIA.Client.Common.Services;
using Xamarin.Essentials;
using Xunit;

namespace CyriRel.Tests
{
    // the app on the phone stand-in, with its own data folder and ERP stand-in; tests drive it by commands
    public sealed class PhoneRun : IDisposable
    {
        /// <summary>
        /// Gathers all the phone's output; Do returns only the part added by its own commands.
        /// </summary>
        readonly StringWriter output = new StringWriter();
        /// <summary>
        /// The phone takes its input answers from this queue, and an empty queue answers "".
        /// </summary>
        public readonly Queue<string> Answers = new Queue<string>();
        /// <summary>
        /// Each run has its own server, so posted invoices are never shared between tests.
        /// </summary>
        public readonly ErpServer Erp = new ErpServer();
        public readonly Phone.Phone Phone;

        // dataFolder: the folder of an earlier run, to start the app again on its data
        public PhoneRun(string dataFolder = null)
        {
            // FileSystem.AppDataDirectory is static. Passing the folder of an earlier run starts
            // the app on that run's data.
            FileSystem.AppDataDirectory = dataFolder ?? Directory.CreateTempSubdirectory("cyrirel-phone").FullName;
            Phone = new Phone.Phone(output, () => Answers.Count > 0 ? Answers.Dequeue() : "");
            Phone.Start(Erp.Start());
        }

        public object Page => Phone.CurrentPage;

        // runs the commands and returns what the phone printed meanwhile
        public string Do(params string[] commands)
        {
            var start = output.GetStringBuilder().Length;
            foreach (var c in commands)
                Phone.Do(c);
            return output.ToString().Substring(start);
        }

        public void Login()
        {
            Do("type loginText1 admin", "type loginText2 admin123", "tap loginBtn1");
            // The test fails here if the login did not reach the menu.
            Assert.IsType<Views.TasksPage>(Page);
        }

        // logs in and fills the local item and customer caches from the ERP server (Settings' reload buttons)
        public void LoginAndLoadCaches()
        {
            Login();
            Do("tap Settings", "tap btnCommand1", "tap btnCommand2", "back");
        }

        // what the ERP server holds, read through the client library's own API (off the phone's main thread)
        public T Server<T>(Func<SLSAPI, Task<T>> read)
        {
            // Runs on the thread pool and blocks with Result until the read is done.
            return Task.Run(async () =>
            {
                var api = new SLSAPI { baseURL = Erp.BaseUrl };
                await api.LoginAsync(new LoginInfo { UserName = "admin", Password = "admin123" });
                return await read(api);
            }).Result;
        }

        public void Dispose()
        {
            // IsConnected is static. Without resetting it, a test that went offline would leave
            // the next run offline.
            Plugin.Connectivity.CrossConnectivity.Current.IsConnected = true;
            Erp.Stop();
        }
    }

    /// <summary>
    /// No parallel runs, because PhoneRun changes static state.
    /// </summary>
    [CollectionDefinition("phone", DisableParallelization = true)]
    public class PhoneCollection { }
}
