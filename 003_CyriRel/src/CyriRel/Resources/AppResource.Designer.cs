namespace CyriRel.Resources
{
    using System.Globalization;
    using System.Resources;

    public class AppResource
    {
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("CyriRel.Resources.AppResource", typeof(AppResource).Assembly);
                return resourceMan;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string posTitle => ResourceManager.GetString("posTitle", Culture);
        public static string posBTN1 => ResourceManager.GetString("posBTN1", Culture);
        public static string posBTN2 => ResourceManager.GetString("posBTN2", Culture);
        public static string posBTN3 => ResourceManager.GetString("posBTN3", Culture);
        public static string posBTN4 => ResourceManager.GetString("posBTN4", Culture);
        public static string posBTN5 => ResourceManager.GetString("posBTN5", Culture);
        public static string posBTN6 => ResourceManager.GetString("posBTN6", Culture);
        public static string posBTN9 => ResourceManager.GetString("posBTN9", Culture);
        public static string posSave => ResourceManager.GetString("posSave", Culture);
        public static string posLabel1 => ResourceManager.GetString("posLabel1", Culture);
        public static string posLabel2 => ResourceManager.GetString("posLabel2", Culture);
        public static string posLabel3 => ResourceManager.GetString("posLabel3", Culture);
        public static string posLabel4 => ResourceManager.GetString("posLabel4", Culture);
        public static string posLabel5 => ResourceManager.GetString("posLabel5", Culture);
        public static string posLabel6 => ResourceManager.GetString("posLabel6", Culture);
        public static string posLabel7 => ResourceManager.GetString("posLabel7", Culture);
        public static string posLabel8 => ResourceManager.GetString("posLabel8", Culture);
        public static string posLabel9 => ResourceManager.GetString("posLabel9", Culture);
        public static string posLabel10 => ResourceManager.GetString("posLabel10", Culture);
        public static string InvGridHeader0 => ResourceManager.GetString("InvGridHeader0", Culture);
        public static string InvGridHeader1 => ResourceManager.GetString("InvGridHeader1", Culture);
        public static string InvGridHeader2 => ResourceManager.GetString("InvGridHeader2", Culture);
        public static string InvGridHeader3 => ResourceManager.GetString("InvGridHeader3", Culture);
        public static string InvGridHeader4 => ResourceManager.GetString("InvGridHeader4", Culture);
        public static string InvTotalPrice => ResourceManager.GetString("InvTotalPrice", Culture);
        public static string InvTotalTax => ResourceManager.GetString("InvTotalTax", Culture);
        public static string InvTotalLines => ResourceManager.GetString("InvTotalLines", Culture);
        public static string ItemBCode => ResourceManager.GetString("ItemBCode", Culture);
        public static string ItemClassCatg => ResourceManager.GetString("ItemClassCatg", Culture);
        public static string MyItems => ResourceManager.GetString("MyItems", Culture);
        public static string MyCustomer => ResourceManager.GetString("MyCustomer", Culture);
        public static string btnBarCodeScanner => ResourceManager.GetString("btnBarCodeScanner", Culture);
        public static string btnClearList => ResourceManager.GetString("btnClearList", Culture);
        public static string btnSaveItem => ResourceManager.GetString("btnSaveItem", Culture);
        public static string btnCloseForm => ResourceManager.GetString("btnCloseForm", Culture);
        public static string btnClose => ResourceManager.GetString("btnClose", Culture);
        public static string btnGetItem => ResourceManager.GetString("btnGetItem", Culture);
        public static string btnRadioCashMode => ResourceManager.GetString("btnRadioCashMode", Culture);
        public static string btnRadioCreateMode => ResourceManager.GetString("btnRadioCreateMode", Culture);
        public static string btnRadioBankMode => ResourceManager.GetString("btnRadioBankMode", Culture);
    }
}
