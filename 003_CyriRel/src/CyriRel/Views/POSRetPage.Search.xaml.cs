/*
 * Event handlers of POSRetPage for finding items and editing a line. A category change and the
 * search button both reload items through clsCommon's static loaders, copy them into
 * clsCommon.rpt, and then set itemListGrid.ItemsSource to clsCommon.rptList. The item lists
 * therefore live in clsCommon and are shared with anything else that reads it. editRow moves the
 * view model's selected line into the entry fields and disables the code, item list and unit
 * controls.
 */
using System;
using CyriRel.ViewModels;
using Xamarin.Forms;
using SYRENIA.Client.Common.Models;
using System.Collections.ObjectModel;
using Xamarin.Forms.Xaml;
using System.Linq;
using CyriRel.Common;

namespace CyriRel.Views
{
    public partial class POSRetPage : ContentPage
    {
        /// <summary>
        /// Does nothing until clsCommon.CategoryList holds at least one category. With no picker
        /// selection the new, empty MobileItemCategory is kept; CategoryList[0] replaces it only
        /// when an index is selected but SelectedItem is null.
        /// </summary>
        void OnCategoryChanged(object sender, System.EventArgs e)
        {
            if (clsCommon.CategoryList== null || !clsCommon.CategoryList.Any())
            {
                return;
            }
            var selectedCategory = new MobileItemCategory();
            if (MyCategoryList.SelectedIndex!=-1) selectedCategory = (MobileItemCategory)MyCategoryList.SelectedItem;
            if (selectedCategory == null) selectedCategory = clsCommon.CategoryList[0];
            if (selectedCategory == null)
            {
                return;
            }
            if (selectedCategory != null)
            {
                FullItemsFromCat(selectedCategory.Id);
            }
        }
        /// <summary>
        /// async void, so the event handler cannot await it; it returns to the caller at its first
        /// await. Guid.Empty asks for the full list through LoadItemsList(true), and any other id
        /// loads that category's items.
        /// </summary>
        async void FullItemsFromCat(Guid? cat)
        {

            try
            {
                // A new collection on each call, so items from an earlier load never carry over
                // into rpt.
                clsCommon.rpt = new ObservableCollection<MobileItem>();
                var item = new MobileItem();

                if (cat != Guid.Empty)
                {
                    await clsCommon.LoadItemsListFromCategory((Guid)cat);
                }
                else
                {
                    await clsCommon.LoadItemsList(true);
                }
                if (clsCommon.rptList != null)
                {
                    foreach (var it in clsCommon.rptList)
                    {
                        // When IsArabic is set, each English and other-language pair trades
                        // places; for example, NameEnglish takes NameOther, so bindings on the
                        // English names show the other language.
                        item = new MobileItem()
                        {
                            Id = it.Id,
                            NameEnglish = clsCommon.IsArabic ? it.NameOther : it.NameEnglish,
                            NameOther = clsCommon.IsArabic ? it.NameEnglish : it.NameOther,
                            Image = it.Image,
                            Price = it.Price,
                            UnitNameEnglish = clsCommon.IsArabic ? it.UnitNameOther : it.UnitNameEnglish,
                            UnitNameOther = clsCommon.IsArabic ? it.UnitNameEnglish : it.UnitNameOther,
                            CategoryId = it.CategoryId
                        };
                        clsCommon.rpt.Add(item);
                    }
                    itemListGrid.ItemsSource = clsCommon.rptList;
                }
            }
            catch (Exception ex)
            {
                // A load error shows the exception text in an alert, and the finally block below
                // still runs afterwards.
                await DisplayAlert("Error", ex.Message, "Ok");
            }
            finally
            {
                // Runs on success and on failure alike, so after an error the grid shows whatever
                // rptList held at that moment, which may be an earlier list or null.
                itemListGrid.ItemsSource = clsCommon.rptList;
            }
            
        }
        void EditUserItem(object sender, System.EventArgs e)
        {
        }
        void Button_Clicked(object sender, System.EventArgs e)
        {

        }

        async void GetSearchResult()
        {
            // Clearing the source first empties the grid while the search loads.
            this.itemListGrid.ItemsSource = null;
            string keyWord = this.itemListSearch2.Text;

            if (!string.IsNullOrEmpty(keyWord))
            {
                // The keyword is lower-cased before the search. An empty or null keyword loads the
                // whole list through LoadItemsList(true) instead.
                keyWord = keyWord.ToLower();
            }
            try
            {
                clsCommon.rpt = new ObservableCollection<MobileItem>();
                var item = new MobileItem();
                if (!string.IsNullOrEmpty(keyWord))
                {
                    await  clsCommon.LoadItemsListFromSearch(keyWord);
                }
                else
                {
                    await clsCommon.LoadItemsList(true);
                }
                if (clsCommon.rptList != null)
                {
                    foreach (var it in clsCommon.rptList)
                    {
                        item = new MobileItem()
                        {
                            Id = it.Id,
                            NameEnglish = clsCommon.IsArabic ? it.NameOther : it.NameEnglish,
                            NameOther = clsCommon.IsArabic ? it.NameEnglish : it.NameOther,
                            Image = it.Image,
                            Price = it.Price,
                            UnitNameEnglish = clsCommon.IsArabic ? it.UnitNameOther : it.UnitNameEnglish,
                            UnitNameOther = clsCommon.IsArabic ? it.UnitNameEnglish : it.UnitNameOther,
                            CategoryId = it.CategoryId
                        };
                        clsCommon.rpt.Add(item);
                    }
                    itemListGrid.ItemsSource = clsCommon.rptList;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // As in FullItemsFromCat, rptList is bound on every exit.
                itemListGrid.ItemsSource = clsCommon.rptList;
            }
        }
        void SearchButton_Clicked(object sender, System.EventArgs e)
        {
            // Fire-and-forget: the click handler returns before the search finishes.
            GetSearchResult();
        }

        void editRow(object sender, System.EventArgs e)
        {
            // With no selected line, nothing changes.
            if (_viewModel.MyItemSelected == null)
            {
                return;
            }
            SetItemSelected(_viewModel.MyItemSelected.ItemUnitId);
            ItemQty.Text = _viewModel.MyItemSelected.Qty.ToString();
            ItemPrice.Text = _viewModel.MyItemSelected.Price.ToString();
            ItemTax.Text = _viewModel.MyItemSelected.Tax.ToString();
            // The line's RowNumber is kept in the page field itemRowNumber.
            this.itemRowNumber = _viewModel.MyItemSelected.RowNumber;

            // The code field is emptied and disabled, along with the item list and unit, so the
            // edited line keeps its item. posBTN4 is then hidden and posBTN5 shown before
            // ShowInvoicePart(2) runs.
            ItemCode.Text = "";
            ItemCode.IsEnabled = false;
            lstItemsPOS.IsEnabled = false;
            ItemUnit.IsEnabled = false;
            this.posBTN4.IsVisible = false;
            this.posBTN5.IsVisible = true;
            ShowInvoicePart(2);
        }
        
        void OnPressAddItemsClicked(object sender, System.EventArgs e)
        {
            // Setting ItemsSource to null first makes the grid rebuild even when rptList is the
            // same collection as before, because assigning an equal value alone raises no change.
            _viewModel.OnAddItemListViewClicked();
            this.itemListGrid.ItemsSource = null;
            this.itemListGrid.ItemsSource = clsCommon.rptList;
        }
        void OnInvListClicked(object sender, System.EventArgs e)
        {
            // The item area takes the invoice grid's requested height less 190; for example, 600
            // gives 410.
            this.InvItemsHi.HeightRequest = this.InvoiceGrid.HeightRequest - 190;
        }
    }
}
