/*
 * Drives item lookup and invoice-row editing on the POS order page. A category change or a search
 * press reloads the item list held in clsCommon, filtered or in full, and binds itemListGrid to
 * clsCommon.rptList. Each load also rebuilds clsCommon.rpt as copies of those items, with English
 * and other-language names and unit names swapped when IsArabic is set, while the grid itself
 * stays bound to rptList. Editing a row copies the selected invoice line from the view model into
 * the entry fields, locks item selection and swaps the visible action buttons.
 */
using SYRENIA.Client.Common.Models;
using CyriRel.Common;
using CyriRel.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CyriRel.Views
{
    public partial class POSOrder : ContentPage
    {

        void OnCategoryChanged(object sender, EventArgs e)
        {

            // Returning when no categories are loaded keeps the index-0 fallback below from
            // throwing.
            if (clsCommon.CategoryList == null || !clsCommon.CategoryList.Any()) return;
            MobileItemCategory selectedCategory = new MobileItemCategory();
            // With no selection the freshly constructed category is kept and its Id is passed on;
            // the first-category fallback applies only when SelectedItem itself is null.
            if (MyCategoryList.SelectedIndex != -1)
            {
                selectedCategory = (MobileItemCategory)MyCategoryList.SelectedItem;
            }
            if (selectedCategory == null)
            {
                selectedCategory = clsCommon.CategoryList[0];
            }

            if (selectedCategory == null) return;
            // select the category item according to selected category id 
            if (selectedCategory != null) this.FullItemsFromCat(selectedCategory.Id);
        }

        /// <summary>
        /// Guid.Empty loads the full list via LoadItemsList(true), and any other value loads that
        /// category; a null cat compares unequal to Guid.Empty, so the cast throws and the catch
        /// shows the message.
        /// </summary>
        private async void FullItemsFromCat(Guid? cat)
        {
            try
            {
                // rpt starts empty on each call, so items from an earlier category do not linger.
                clsCommon.rpt = new ObservableCollection<MobileItem>();
                MobileItem mobileItem = new MobileItem();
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

                    foreach (MobileItem m in clsCommon.rptList)
                    {
                        // With IsArabic set, NameEnglish receives NameOther and the reverse, and
                        // the unit names swap the same way.
                        mobileItem = new MobileItem
                        {
                            Id = m.Id,
                            NameEnglish = clsCommon.IsArabic ? m.NameOther : m.NameEnglish,
                            NameOther = clsCommon.IsArabic ? m.NameEnglish : m.NameOther,
                            Image = m.Image,
                            Price = m.Price,
                            UnitNameEnglish = clsCommon.IsArabic ? m.UnitNameOther : m.UnitNameEnglish,
                            UnitNameOther = clsCommon.IsArabic ? m.UnitNameEnglish : m.UnitNameOther,
                            CategoryId = m.CategoryId
                        };
                        clsCommon.rpt.Add(mobileItem);


                    }
                    itemListGrid.ItemsSource = clsCommon.rptList;

                }
            }
            catch (Exception ex)
            {
                // Load failures reach the user as an alert rather than ending the handler
                // silently.
                await DisplayAlert("Error", ex.Message, "Ok");
            }
            finally
            {
                // Rebinding in finally leaves the grid showing whatever rptList holds after the
                // loaders, even when one threw.
                itemListGrid.ItemsSource = clsCommon.rptList;
            }
        }

        private void EditUserItem(object sender, EventArgs e)
        {

        }
        private void Button_Clicked(object sender, EventArgs e)
        {

        }

        private async void GetSearchResult()
        {
            // Clearing the source first leaves the grid empty while the search awaits.
            itemListGrid.ItemsSource = null;
            string itemSearch = itemListSearch2.Text;
            // The search text is lowercased before it is handed to LoadItemsListFromSearch.
            if (!string.IsNullOrEmpty(itemSearch)) itemSearch = itemSearch.ToLower();
            try
            {
                clsCommon.rpt = new ObservableCollection<MobileItem>();
                MobileItem mobileItem = new MobileItem();
                // Empty or null text falls back to the full list, the same call used for
                // Guid.Empty in FullItemsFromCat.
                if (!String.IsNullOrEmpty(itemSearch))
                {
                    await clsCommon.LoadItemsListFromSearch(itemSearch);
                }
                else
                {
                    await clsCommon.LoadItemsList(true);
                }

                if (clsCommon.rptList != null)
                {

                    foreach (MobileItem m in clsCommon.rptList)
                    {
                        mobileItem = new MobileItem
                        {
                            Id = m.Id,
                            NameEnglish = clsCommon.IsArabic ? m.NameOther : m.NameEnglish,
                            NameOther = clsCommon.IsArabic ? m.NameEnglish : m.NameOther,
                            Image = m.Image,
                            Price = m.Price,
                            UnitNameEnglish = clsCommon.IsArabic ? m.UnitNameOther : m.UnitNameEnglish,
                            UnitNameOther = clsCommon.IsArabic ? m.UnitNameEnglish : m.UnitNameOther,
                            CategoryId = m.CategoryId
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
                // Any exception above is swallowed, so this rebind is what the user sees after a
                // failed search.
                itemListGrid.ItemsSource = clsCommon.rptList;
            }
        }

        private void SearchButton_Clicked(object sender, EventArgs e)
        {
            // GetSearchResult is async void, so the handler returns before the search completes.
            this.GetSearchResult();
        }

        private void editRow(object sender, EventArgs e)
        {
            // Nothing happens until a row has been selected in the view model.
            if (this._viewModel.MyItemSelected == null) return;
            this.SetItemSelected(this._viewModel.MyItemSelected.ItemUnitId);
            ItemQty.Text = this._viewModel.MyItemSelected.Qty.ToString();
            ItemPrice.Text = this._viewModel.MyItemSelected.Price.ToString();
            ItemTax.Text = this._viewModel.MyItemSelected.Tax.ToString();
            // itemRowNumber records which invoice row the entered values belong to.
            this.itemRowNumber = this._viewModel.MyItemSelected.RowNumber;
            ItemCode.Text = "";
            // Item code, item list and unit are locked so only quantity, price and tax can change
            // for the row.
            this.ItemCode.IsEnabled = false;
            this.lstItemsPOS.IsEnabled = false;
            this.ItemUnit.IsEnabled = false;
            // posBTN4 is hidden and posBTN5 shown while a row is being edited.
            this.posBTN4.IsVisible = false;
            this.posBTN5.IsVisible = true;
            this.ShowInvoicePart(2);

        }

        private void OnPressAddItemsClicked(object sender, EventArgs e)
        {
            this._viewModel.OnAddItemListViewClicked();
            // Setting null first forces the grid to rebind even when rptList is the same instance.
            this.itemListGrid.ItemsSource = null;
            this.itemListGrid.ItemsSource = clsCommon.rptList;
        }

        private void OnInvListClicked(object sender, EventArgs e)
        {
            // The items area is sized 190 below the invoice grid's requested height, e.g. 600
            // gives 410.
            InvItemsHi.HeightRequest = InvoiceGrid.HeightRequest - 190;
        }
    }
}
