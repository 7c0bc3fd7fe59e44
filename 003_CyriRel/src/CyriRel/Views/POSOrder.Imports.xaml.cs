using CodeToPrint;
using PrintDLL;
using Rg.Plugins.Popup.Extensions;
using SYRENIA.Client.Common;
using SYRENIA.Client.Common.Model.API.Request;
using SYRENIA.Client.Common.Model.Model_Classes;
using CyriRel.Classes;
using CyriRel.Common.BTPrinter;
using CyriRel.Common.PrinterCommon;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CyriRel.Views
{
    public partial class POSOrder : ContentPage
    {

    }
}
