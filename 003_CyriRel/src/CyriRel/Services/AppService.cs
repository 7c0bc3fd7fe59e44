/*
 * Provides the platform pieces behind the MainService base. Its constructor resolves the database,
 * settings and API services through the Xamarin.Forms DependencyService and opens two database
 * files in the app data directory. The overrides answer connectivity, printing and alert requests.
 * Settings must be resolved before the API so that the API's base address can be copied from them.
 */
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using SYRENIA.Client.Common.Services;
using CyriRel.Services.Interfaces;
using System;
using System.Threading.Tasks;
using Plugin.Connectivity;
using System.IO;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CyriRel.Services
{
    public class AppService : MainService, IMainService
    {
        public AppService()
        {
            database = DependencyService.Get<IDatabase>();
            settings = DependencyService.Get<ISettings>();
            api = DependencyService.Get<ISLSAPI>();
            api.baseURL = settings.LORMETROServer;
            database.Initiliaze(Path.Combine(
                    FileSystem.AppDataDirectory, "LORMETRODataV1.db"));            
            visDbase = new visDbase();
            visDatabase = new VisDatabase();
            visDatabase.Initiliaze(Path.Combine(
                    FileSystem.AppDataDirectory, "LORMETROVisDataV1.db"));
        }

        public override bool IsOnLine() {
            return CrossConnectivity.Current.IsConnected;
        }
        public async override Task<int> Print()
        {
            return await DependencyService.Get<IPrint>()?.Print();
        }

        public override void ShowAlert(string caption,string message, string buttton)
        {
            // DisplayAlert must run on the UI thread, so it is queued there. ShowAlert returns at
            // once, without waiting for the user to close the alert.
            Device.BeginInvokeOnMainThread(async () =>
            {
                    await Application.Current.MainPage.DisplayAlert(caption, message, buttton);
            });
        }
    }
}
