using System;
using System.Collections.Generic;
using System.IO;
using CyriRel.Phone;
using ErpStandIn;
using Xamarin.Essentials;
using Xunit;

namespace CyriRel.Tests
{
    // the app on the phone stand-in, with its own data folder and ERP stand-in; tests drive it by commands
    public sealed class PhoneRun : IDisposable
    {
        readonly StringWriter output = new StringWriter();
        public readonly Queue<string> Answers = new Queue<string>();
        public readonly ErpServer Erp = new ErpServer();
        public readonly Phone.Phone Phone;

        public PhoneRun()
        {
            FileSystem.AppDataDirectory = Directory.CreateTempSubdirectory("cyrirel-phone").FullName;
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
            Assert.IsType<Views.TasksPage>(Page);
        }

        public void Dispose()
        {
            Plugin.Connectivity.CrossConnectivity.Current.IsConnected = true;
            Erp.Stop();
        }
    }

    [CollectionDefinition("phone", DisableParallelization = true)]
    public class PhoneCollection { }
}
