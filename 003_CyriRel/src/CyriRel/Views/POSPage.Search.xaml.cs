/*
 * Code-behind for the point-of-sale page's searching and editing. It covers item search into the
 * item grid, customer filtering and picking by typed text, loading an invoice row for editing,
 * saving with optional printing, and recomputing totals after a discount change. Item data comes
 * from the shared clsCommon lists, and invoice state lives in _viewModel. Most handlers catch and
 * discard exceptions, so a failure leaves the screen as it was.
 */
using Plugin.Permissions;
using SYRENIA.Client.Common.Models;
using CyriRel.Common;
using System;
using System.Linq;
using SYRENIA.Client.Common.DTO;
using CyriRel.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CyriRel.Views
{
    public partial class POSPage : ContentPage
    {
        /// <summary>
        /// Unbinding the grid first makes the final rebind show the freshly loaded list. Non-empty
        /// text loads matching items; empty text loads the full list.
        /// </summary>
        private async void GetSearchResult()
        {
            itemListGrid.ItemsSource = null;

            var txtSearch = itemListSearch2.Text;

            try
            {
                // clsCommon.rpt is rebuilt with a copy of each loaded item, in which the English
                // and other-language names and unit names swap when IsArabic is set.
                clsCommon.rpt = new System.Collections.ObjectModel.ObservableCollection<MobileItem>();

                MobileItem mobileItem = new MobileItem();
                if (!string.IsNullOrEmpty(txtSearch))
                {
                    await clsCommon.LoadItemsListFromSearch(txtSearch);
                }
                else 
                {
                    await clsCommon.LoadItemsList(true);
                }

                if (clsCommon.rptList != null)
                {
                    foreach (var l in clsCommon.rptList)
                    {
                        mobileItem = new MobileItem()
                        {
                            Id = l.Id,
                            NameEnglish = clsCommon.IsArabic ? l.NameOther : l.NameEnglish,
                            NameOther = clsCommon.IsArabic ? l.NameEnglish : l.NameOther,
                            Image = l.Image,
                            Price = l.Price,
                            UnitNameEnglish = clsCommon.IsArabic ? l.UnitNameOther : l.UnitNameEnglish,
                            UnitNameOther = clsCommon.IsArabic ? l.UnitNameEnglish : l.UnitNameOther,
                            CategoryId = l.CategoryId
                        };
                        clsCommon.rpt.Add(mobileItem);
                    }
                    itemListGrid.ItemsSource = clsCommon.rptList;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // This runs even after an exception, so the grid is rebound to whatever rptList
                // holds at that point.
                itemListGrid.ItemsSource = clsCommon.rptList;
            }
        }

        void SearchButton_Clicked(object sender, EventArgs e)
        {
            GetSearchResult();
        }

        /// <summary>
        /// Loads the selected invoice row into the edit fields. The code, list and unit controls
        /// are disabled so only quantity, price and tax can change, and posBTN5 takes the place of
        /// posBTN4.
        /// </summary>
        private void editRow(object sender, EventArgs e)
        {
            if (_viewModel.MyItemSelected == null)
                return;
            SetItemSelected(_viewModel.MyItemSelected.ItemUnitId);

            ItemQty.Text = _viewModel.MyItemSelected.Qty.ToString();
            ItemPrice.Text = _viewModel.MyItemSelected.Price.ToString();
            ItemTax.Text = _viewModel.MyItemSelected.Tax.ToString();
            itemRowNumber = _viewModel.MyItemSelected.RowNumber;

            ItemCode.Text = "";
            ItemCode.IsEnabled = false;
            lstItemsPOS.IsEnabled = false;
            ItemUnit.IsEnabled = false;
            posBTN4.IsVisible = false;
            posBTN5.IsVisible = true;
            ShowInvoicePart(2);
        }

        private void OnSaveCommand(object sender, EventArgs e)
        {
            try
            {
                // Bit 4 (value 16) of the stored options number turns on printing after save. For
                // example, a stored value of 18 has that bit set, while 2 does not. A missing key
                // reads as 0, which means no printing.
                bool printAfterSave = Convert.ToBoolean(Preferences.Get("LORMETROSettingsOptions", 0) & Convert.ToInt64(Math.Pow(2, 4)));
                if (printAfterSave == true)
                {
                    // Printing runs before the view model save and is inside the try, so a print
                    // failure does not stop the save.
                    OnPrintCommand(null, null);
                }
            }
            catch (Exception)
            {
            }

            _viewModel.OnSaveCommand();

        }


        private void OnInvListClicked(object sender, EventArgs e)
        {
            // The item list gets the grid's requested height less 190; for example, 600 gives 410.
            InvItemsHi.HeightRequest = InvoiceGrid.HeightRequest-190;
        } 
        private void OnPressAddItemsClicked(object sender, EventArgs e)
        {
            _viewModel.OnAddItemListViewClicked();

            if(_viewModel.IsMultiSelected)
            {
                // Clearing and re-setting the source forces the grid to redraw even though the
                // list instance is the same.
                itemListGrid.ItemsSource = null;
                itemListGrid.ItemsSource = clsCommon.rptList;
            }
        }

        private void OnCommandSearchCustomers(object sender, EventArgs e)
        {
            try
            {
                var txtStr = CustomerCode.Text;
                if (string.IsNullOrEmpty(txtStr))
                {
                    MyCustomerList.ItemsSource = clsCommon.CustomerList;
                    return;
                }
                
                // The match is a case-insensitive substring test on the English name, the other
                // name (which may be null) or the code. Empty text restores the full customer
                // list.
                txtStr = txtStr.ToLower();

                var filteredCustomers = clsCommon.CustomerList
                                      .Where(x => x.NameEnglish.ToLower().Contains(txtStr)
                                                          || (x.NameOther != null && x.NameOther.ToLower().Contains(txtStr))
                                                          || x.Code.ToLower().Contains(txtStr))
                                      .ToList();
                MyCustomerList.ItemsSource = filteredCustomers;
            }
            catch (Exception)
            {

            }
        }

        private void OnBarcodePressedCommand2(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(CustomerCode.Text))
                {
                    return;
                }
                // At least three characters are needed before any customer is picked.
                if (CustomerCode.Text.Length < 3)
                {
                    return;
                }
                // The trimmed, lowercased text must equal the code exactly, or appear in either
                // name. The loop does not stop at the first hit, so the last matching customer
                // becomes selected: if entries 2 and 5 both contain "abc", entry 5 wins.
                var txtStr = CustomerCode.Text.Trim().ToLower();
                for (int i = 0; i < clsCommon.CustomerList.Count; i++)
                {
                    var t = clsCommon.CustomerList[i].NameEnglish.ToLower();
                    var t2 = string.IsNullOrEmpty(clsCommon.CustomerList[i].NameOther) ? t : clsCommon.CustomerList[i].NameOther.ToLower();
                    if (txtStr == clsCommon.CustomerList[i].Code || t.Contains(txtStr) || t2.Contains(txtStr))
                    {
                        MyCustomerList.SelectedIndex = i;
                    }
                }
            }
            catch (Exception x)
            {
                DisplayAlert("Error", x.Message, "Ok");
            }
        }
        private void OnDiscountTextChanged(object sender, TextChangedEventArgs e)
        {
            var discountField = (Entry)sender;
            try
            {
                // The discount is re-read on every keystroke. Item totals are updated before the
                // invoice summary, which is built from them.
                _viewModel.ItemsDiscount = clsCommon.ToDouble(discountField.Text);
                _viewModel.UpdateItemsSummary();
                _viewModel.SetSummaryInvoice();
            }
            catch (Exception)
            {
            }
        }
    }
}
