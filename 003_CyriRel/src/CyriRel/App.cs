/*
 * Builds the Xamarin.Forms application: the constructor registers the service implementations with
 * DependencyService, fills the resource dictionary, then shows the login page inside a
 * NavigationPage. Registration comes before any page is made, so services that pages and their
 * view models request during construction are found.
 */
using CyriRel.Helpers;
using CyriRel.Services;
using CyriRel.Views;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Services;
using Xamarin.Forms;

namespace CyriRel
{
    public class App : Application
    {
        public App()
        {
            DependencyService.Register<IDatabase, Database>();
            DependencyService.Register<ISettings, Settings>();
            DependencyService.Register<ISLSAPI, SLSAPI>();
            DependencyService.Register<IMainService, AppService>();

            // The styles have no setters; they exist so lookups of these keys find an entry and do
            // not fail.
            Resources = new ResourceDictionary();
            Resources.Add("txt_Style_Dark", new Style(typeof(Entry)));
            Resources.Add("btn_Style_Dark", new Style(typeof(Button)));
            Resources.Add("headerTablet", new Style(typeof(Label)));
            Resources.Add("detailTablet", new Style(typeof(Label)));
            Resources.Add("ItemCode", new Style(typeof(Label)));
            Resources.Add("Base64ToImageConverter", new Base64ToImageConverter());
            Resources.Add("bFont_Size", 18.0);

            // The NavigationPage wrapper is what lets LoginViewModel push TasksPage after a
            // successful login.
            MainPage = new NavigationPage(new LoginPage());
        }
    }
}
