/*
 * Backs a printer test page. The constructor asks the platform Bluetooth service for its device
 * names and copies them into a bindable list, and PrintCommand sends a short text to the device
 * the user selected. A large set of public static bytes and byte arrays holds printer control
 * sequences shared by every caller; since the fields are not readonly and arrays are mutable
 * anyway, any code can change them for the whole app. If no Bluetooth service is registered,
 * printing shows an error alert instead.
 */
using CyriRel.Services;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace CyriRel.ViewModels
{
    public class PrintPageViewModel
    {
        #region Field Members
        /// <summary>
        /// Stays null when DependencyService has no IBlueToothService implementation; PrintCommand
        /// checks for that before printing.
        /// </summary>
        private readonly IBlueToothService _blueToothService;
        #endregion

        #region Properties
        /// <summary>
        /// readonly only fixes the reference; the array elements themselves can still be
        /// overwritten.
        /// </summary>
        public static readonly byte[] QR_CODE = new byte[] {
   0x1b, 0x5a, 0x00, 0x02, 0x06, 0x17, 0x00 };
        public static byte HT = (byte)0x09;
        public static byte LF = (byte)0x0a;
        public static byte CR = (byte)0x0d;
        public static byte ESC = (byte)0x1b;
        public static byte DLE = (byte)0x10;
        public static byte GS = (byte)0x1d;
        public static byte FS = (byte)0x1c;
        public static byte STX = (byte)0x02;
        public static byte US = (byte)0x1f;
        public static byte CAN = (byte)0x18;
        public static byte CLR = (byte)0x0c;
        public static byte EOT = (byte)0x04;
        public static byte ESC_CHAR = (byte)0x1b;
        public static byte[] LINE_FEED = new byte[] { (byte)0x0A };
        /// <summary>
        /// Static initializers run in declaration order, so GS and ESC_CHAR must stay above the
        /// arrays that use them. Moved below, they would still be 0 when read and the arrays would
        /// get a zero byte.
        /// </summary>
        public static byte[] CUT_PAPER = new byte[] { GS, 0x56, 0x00 };
        public static byte[] INIT_PRINTER = new byte[] { ESC_CHAR, (byte)'@' };
        public static byte[] SET_LINE_SPACE_24 = new byte[] { ESC_CHAR, (byte)0x33, (byte)24 };
        public static byte[] SET_LINE_SPACE_30 = new byte[] { ESC_CHAR, (byte)0x33, (byte)30 };
        public static byte[] INIT = new byte[] { 0x1B, 0x40 };
        public static byte[] FEED_LINE = new byte[] { 10 };

        public static byte[] SELECT_FONT_A = new byte[] { 0x1B, 0x21, 0x00 };

        public static byte[] HEADER_FONT = new byte[] { 0x1B, 0x21, 0x20 };

        public static byte[] FONT_3X = new byte[] { 0x1D, 0x21, 0x21 };

        public static byte[] FONT_2X = new byte[] { 0x1D, 0x21, 0x11 };

        public static byte[] FONT_1X = new byte[] { 0x1D, 0x21, 0x00 };

        /// <summary>
        /// Each flag is a bit OR-ed onto the third byte of SELECT_FONT_A, which is 0x00, so
        /// FONT_BOLD is 0x08, FONT_HEIGHT 0x10, FONT_WIDTH 0x20, FONT_UNDER 0x80 and FONT_SMALL
        /// 0x01. SELECT_FONT_A must be declared earlier; if it came later it would still be null
        /// here and type initialization would throw.
        /// </summary>
        public static byte FONT_BOLD = (byte)(0x8 | SELECT_FONT_A[2]);
        public static byte FONT_HEIGHT = (byte)(0x10 | SELECT_FONT_A[2]);
        public static byte FONT_WIDTH = (byte)(0x20 | SELECT_FONT_A[2]);
        public static byte FONT_UNDER = (byte)(0x80 | SELECT_FONT_A[2]);
        public static byte FONT_SMALL = (byte)(0x1 | SELECT_FONT_A[2]);

        // SET BARCODE HEIGHT
        public static byte[] SET_BAR_CODE_HEIGHT = new byte[] { 29, 104, 100 };
        // PRINT BARCODE
        public static byte[] PRINT_BAR_CODE_1 = new byte[] { 29, 107, 2 };
        public static byte[] SEND_NULL_BYTE = new byte[] { 0x00 };

        // SELECT PRINT SHEET
        public static byte[] SELECT_PRINT_SHEET = new byte[] { 0x1B, 0x63, 0x30, 0x02 };

        // FEED PAPER AND CUT
        public static byte[] FEED_PAPER_AND_CUT = new byte[] { 0x1D, 0x56, 66, 0x00 };

        public static byte[] SELECT_CYRILLIC_CHARACTER_CODE_TABLE = new byte[] { 0x1B, 0x74, 0x11 };

        // Select bit-image mode
        public static byte[] SELECT_BIT_IMAGE_MODE = new byte[] { 0x0A, 0x00, 0x1D, 0x2F, 0x31, 0x0A };
        public static byte[] SELECT_BIT_IMAGE_MODE2 = new byte[] { 0x1B, 0x2A, 33, 255, 3 };

        public static byte[] SELECT_BIT_IMAGE_MODE_OFI = new byte[]
            {ESC_CHAR, (byte)0x2A, (byte)33};

        // Select 24-dot bit-image mode
        public static byte[] SELECT_BIT_IMAGE_MODE_V4 = new byte[] { (byte)0x1B, (byte)0x2A, (byte)33, (byte)127, (byte)0 };
        public static byte[] SELECT_BIT_IMAGE_MODE_V2 = new byte[] { (byte)0x1B, (byte)0x2A, (byte)33 };
        public static byte[] SELECT_BIT_IMAGE_MODE_V5 = new byte[] { (byte)0x1B, (byte)0x2A, (byte)33, (byte)124, (byte)1 };

        // Set line spacing to 24 dots
        public static byte[] SET_LINE_SPACING_24 = new byte[] { 0x1B, 0x33, 24 };
        public static byte[] SET_LINE_SPACING_30 = new byte[] { 0x1B, 0x33, 30 };

        // Transmit DLE Printer Status
        public static byte[] TRANSMIT_DLE_PRINTER_STATUS = new byte[] { 0x10, 0x04, 0x01 };

        // Transmit DLE Offline Printer Status
        public static byte[] TRANSMIT_DLE_OFFLINE_PRINTER_STATUS = new byte[] { 0x10, 0x04, 0x02 };

        // Transmit DLE Error Status
        public static byte[] TRANSMIT_DLE_ERROR_STATUS = new byte[] { 0x10, 0x04, 0x03 };

        // Transmit DLE Roll Paper Sensor Status
        public static byte[] TRANSMIT_DLE_ROLL_PAPER_SENSOR_STATUS = new byte[] { 0x10, 0x04, 0x04 };
        public static byte[] ESC_HORIZONTAL_CENTERS = new byte[] { 0x1b, 0x44, 0x14, 0x1c, 0x00 };
        public static byte[] ESC_CANCLE_HORIZONTAL_CENTERS = new byte[] { 0x1b, 0x44, 0x00 };
        public static byte[] ESC_ENTER = new byte[] { 0x1B, 0x4A, 0x40 };
        public static byte[] PRINTE_TEST = new byte[] { 0x1D, (byte)0x28, (byte)0x41 };

        #endregion Properties
        #region Constructor
        public PrintPageViewModel()
        {
            try
            {
                // Resolving the service and reading its device list are both inside the try, so a
                // throw from either leaves DeviceList empty and shows an alert.
                _blueToothService = DependencyService.Get<IBlueToothService>();
                if (_blueToothService != null)
                {
                    var arr = _blueToothService.GetDeviceList();
                    if (arr != null)
                    {
                        // Filling the collection in place keeps the ObservableCollection created
                        // by the DeviceList getter, which raises change notifications as items are
                        // added.
                        DeviceList.Clear();
                        foreach (var item in arr)
                        {
                            DeviceList.Add(item);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The alert task is not awaited, since a constructor cannot await; construction
                // finishes before the alert is shown or dismissed.
                Application.Current.MainPage.DisplayAlert("Error", "Printer not defined?", "OK");
            }
        }


        #endregion Constructor


        #region Property Methods
        private IList<string> _deviceList = null;
        public IList<string> DeviceList
        {
            get
            {
                // Created on first read, so the getter never returns null; setting the property to
                // null makes the next read create a fresh empty collection.
                if (_deviceList == null)
                {

                    _deviceList = new System.Collections.ObjectModel.ObservableCollection<string>();

                }

                return _deviceList;
            }
            set { _deviceList = value; }
        }

        private string _printMessage;
        /// <summary>
        /// Neither this setter nor the one for SelectedDevice raises a change notification, so
        /// bound views only see the values read at binding time.
        /// </summary>
        public string PrintMessage
        {
            get { return _printMessage; }
            set
            {
                _printMessage = value;
            }
        }

        private string _selectedDevice;
        public string SelectedDevice
        {
            get { return _selectedDevice; }
            set
            {
                _selectedDevice = value;
            }
        }

        public System.Windows.Input.ICommand PrintCommand
        {
            get
            {
                // A new Command is created on every read of the property, so each binding gets its
                // own instance.
                return new Command(async () =>
                {
                    // The message is rebuilt from scratch on each run: a blank line, the test
                    // text, then two more blank lines.
                    PrintMessage = Environment.NewLine;
                    PrintMessage += ("Page Printing test . . ." + Environment.NewLine);
                    PrintMessage += Environment.NewLine;
                    PrintMessage += Environment.NewLine;

                    if (_blueToothService == null)
                    {
                        await Application.Current.MainPage.DisplayAlert("Error", "Printer not defined?", "OK");
                        return;
                    }
                    // SelectedDevice is passed as is, including null if nothing was picked.
                    await _blueToothService.Print(SelectedDevice, PrintMessage, 0, 0, 0);
                });
            }
        }


        #endregion Property Methods
        #region Helper Methods


        #endregion Helper Methods
    }
}
