/*
 * Keeps a local SQLite store for the client through one sqlite-net async connection, held in db,
 * which Initiliaze opens and every other method then uses, so Initiliaze must run first. Reference
 * data (items, categories, customers, currencies, accounts, units, users and property lists) is
 * replaced wholesale by Reload methods that delete every row and then bulk insert the new list.
 * Invoices and payment vouchers are stored as a header row plus detail rows, written together
 * inside a transaction. They are read back with their details attached by matching GUID. Numbering
 * helpers take the highest stored number and add one.
 */
using Newtonsoft.Json;
using SYRENIA.Client.Common.Interfaces;
using SYRENIA.Client.Common.Models;
using SQLite;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace SYRENIA.Client.Common.Services
{
    /// <summary>
    /// Every public member awaits the shared connection; when a list argument is null, the Count
    /// check or the insert throws before any rows change, except in Reload methods, where the
    /// delete has already run.
    /// </summary>
    public class VisDatabase : IVisDatabase
    {
        /// <summary>
        /// Stays null until Initiliaze assigns it, so any call made before initialisation throws
        /// NullReferenceException.
        /// </summary>
        private SQLiteAsyncConnection db;
        public VisDatabase()
        {
            
        }

        /// <summary>
        /// Opens the database file and makes sure the schema exists. Tables are created before
        /// indexes because each index needs its table to be in place. Any failure is rethrown to
        /// the caller, so a failed start leaves db set but the schema possibly incomplete.
        /// </summary>
        public async Task Initiliaze(string dbPath)
        {
            try
            {
                // Path.Combine with a single argument returns that path unchanged.
                var dbpath = Path.Combine(dbPath);

                // With storeDateTimeAsTicks set, DateTime columns are stored as integer tick
                // counts instead of text.
                db = new SQLiteAsyncConnection(dbpath, storeDateTimeAsTicks: true);
                await CreateTables();
                await CreateIndexs();
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        private double ToDouble(object value)
        {
            double dRet = 0;
            string strValue = "";
            try
            {
                strValue = Convert.ToString(value);
                if (String.IsNullOrEmpty(strValue))
                {
                    dRet = 0;
                }
                else
                {
                    dRet = Convert.ToDouble(strValue);
                }
                return dRet;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Turns any value into an int by way of its string form, returning 0 for null, empty or
        /// unparsable input and for values outside the int range. For example, "007" becomes 7, and
        /// "2.5" becomes 2 because Convert.ToInt32(double) rounds halves to the even neighbour.
        /// </summary>
        private int ToInt32(object value)
        {
            double dRet = 0;
            string strValue = "";

            try
            {
                // A bool has to become 1 or 0 first because the string "True" would not parse as a
                // number. After value becomes 1, the second check reads Convert.ToBoolean(1),
                // which is true, so the value stays 1.
                if (value is bool)
                {
                    if (Convert.ToBoolean(value) == true)
                    {
                        value = 1;
                    }
                    if (Convert.ToBoolean(value) == false)
                    {
                        value = 0;
                    }
                }
            }
            catch (Exception)
            {
            }



            try
            {
                // Convert.ToString(null) yields an empty string, so a missing value takes the 0
                // branch.
                strValue = Convert.ToString(value);
                if (String.IsNullOrEmpty(strValue))
                {
                    dRet = 0;
                }
                else
                {
                    dRet = Convert.ToDouble(strValue);
                }
                return Convert.ToInt32(dRet);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// CreateTableAsync creates a table only when it is missing and adds columns that the model
        /// has gained, so running it on every start keeps existing rows.
        /// </summary>
        private async Task CreateTables()
        {
            await db.CreateTableAsync<VisLoginInfo>();
            await db.CreateTableAsync<VisUser>();
            await db.CreateTableAsync<VisMobileItemCategory>();
            await db.CreateTableAsync<VisMobileItem>();
            await db.CreateTableAsync<VisMobileCustomer>();
            await db.CreateTableAsync<VisInvoiceInfo>();
            await db.CreateTableAsync<VisMatMoves>();
            await db.CreateTableAsync<VisTakePaymentInfo>();
            await db.CreateTableAsync<VisEntryDetailsInfo>();
            await db.CreateTableAsync<VisMobileReportData>();
            await db.CreateTableAsync<VisCurrencyInfo>();
            await db.CreateTableAsync<VisPropInvoiceList>();
            await db.CreateTableAsync<VisPropVoucherList>();
            await db.CreateTableAsync<VisAccountDef>();
            await db.CreateTableAsync<VisAccounts>();
            await db.CreateTableAsync<VisMatUnits>();
            await db.CreateTableAsync<VisPropertyInfo>();




        }
        /// <summary>
        /// Both indexes are unique, so inserting a second invoice with the same GetGUID, or a
        /// second voucher with the same GetEGUID, fails with a constraint error.
        /// </summary>
        private async Task CreateIndexs()
        {
            await db.CreateIndexAsync<VisInvoiceInfo>(i => i.GetGUID, true);
            await db.CreateIndexAsync<VisTakePaymentInfo>(i => i.GetEGUID, true);



        }
        #region VisLoginInfo methods

        /// <summary>
        /// Keeps the login table at one row. The delete runs first, so the new info replaces any
        /// earlier one.
        /// </summary>
        public async Task SaveLoginInfoAsync(VisLoginInfo info)
        {
            await db.DeleteAllAsync<VisLoginInfo>();
            await db.InsertAsync(info);
        }

        /// <summary>
        /// FirstAsync throws on an empty table, and the catch turns that into null, so null means
        /// no login has been saved.
        /// </summary>
        public async Task<VisLoginInfo> GetLoginInfoAsync()
        {
            try
            {
                VisLoginInfo info = await db.Table<VisLoginInfo>().FirstAsync();
                return  info;
            }
            catch (Exception)
            {

                return null;
            }

        }

        #endregion VisLoginInfo methods

        #region VisMobileItemCategory methods

        /// <summary>
        /// The true argument runs the bulk insert in one transaction, so either the whole list is
        /// stored or none of it is. An empty list skips the call.
        /// </summary>
        public async Task AddItemCategoriesAsync(List<VisMobileItemCategory> itemCategories)
        {
            if(itemCategories.Count>0)
                await db.InsertAllAsync(itemCategories, true);
        }

        /// <summary>
        /// Clears the table even when the new list is empty, so an empty list leaves no categories.
        /// </summary>
        public async Task ReloadAllItemCategoriesAsync(List<VisMobileItemCategory> itemCategories)
        {
            await db.DeleteAllAsync<VisMobileItemCategory>();
            if (itemCategories.Count > 0)
                await AddItemCategoriesAsync(itemCategories);
        }

        public async Task AddItemCategoryAsync(VisMobileItemCategory itemCategory)
        {
            await db.InsertAsync(itemCategory);
        }

        public async Task DeleteAllItemCategoriesAsync()
        {
            await db.DeleteAllAsync<VisMobileItemCategory>();
        }

        public async Task<List<VisMobileItemCategory>> GetItemCategories()
        {            
            return await db.Table<VisMobileItemCategory>().ToListAsync();
        }


        #endregion VisMobileItemCategory methods

        #region VisMobileItem methods

        /// <summary>
        /// Inserts a single row with no transaction and does not check for duplicates.
        /// </summary>
        public async Task AddItemAsync(VisMobileItem item)
        {
            await db.InsertAsync(item);
        }

        public async Task DeleteAllItemsAsync()
        {
            await db.DeleteAllAsync<VisMobileItem>();
        }

        /// <summary>
        /// The Count guard makes an empty list a no-op. Insert errors are rethrown unchanged.
        /// </summary>
        public async Task AddItemsAsync(List<VisMobileItem> items)
        {
            try
            {
                if(items.Count>0)
                    await db.InsertAllAsync(items, true);
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        /// <summary>
        /// Full replace: the delete happens first, then the new list is inserted in its own
        /// transaction.
        /// </summary>
        public async Task ReloadAllItemsAsync(List<VisMobileItem> items)
        {
            await db.DeleteAllAsync<VisMobileItem>();
            if (items.Count > 0)
                await AddItemsAsync(items);
        }

        /// <summary>
        /// GetAsync with a predicate throws when no row matches, unlike GetCustomerAsync, which
        /// returns null.
        /// </summary>
        public async Task<VisMobileItem> GetItemAsync(int id)
        {
            return await db.GetAsync<VisMobileItem>(i => i.Id == id);
        }

        public async Task<List<VisMobileItem>> GetItemByCodeAsync(string code)
        {          
            // Also searches for the code left-padded with zeros to 14 characters, so input " 123 "
            // also finds codes containing "00000000000123". PadLeft never truncates, so codes of
            // 14 or more characters are only trimmed.
            var newCode = code.Trim().PadLeft(14, '0');
            // Contains is translated into a SQL substring match, so a short code can return
            // several items. A null code throws on Trim before any query runs.
            List<VisMobileItem> listItem = await db.Table<VisMobileItem>().Where(a => a.ItemCode.Contains(code) || a.ItemCode.Contains(newCode)).ToListAsync();
            return listItem;
        }

        /// <summary>
        /// The default max of int.MaxValue leaves the result effectively unlimited. Matches in
        /// either the English name or the other-language name count.
        /// </summary>
        public async Task<List<VisMobileItem>> GetItemByNameAsync(string name, int max=int.MaxValue)
        {
            List<VisMobileItem> listItem = await db.Table<VisMobileItem>().Where(a => a.NameEnglish.Contains(name) || a.NameOther.Contains(name)).Take(max).ToListAsync();            
            return listItem;
        }
        
        /// <summary>
        /// Filters on the category id, and max caps how many matching rows are returned.
        /// </summary>
        public async Task<List<VisMobileItem>> GetAllItemsAsync(int categoryId ,int max = int.MaxValue)
        {
            List<VisMobileItem> listItem = await db.Table<VisMobileItem>().Where(a => a.CategoryId==categoryId).Take(max).ToListAsync();
            return listItem;
        }

        public async Task<List<VisMobileItem>> GetAllItemsAsync()
        {
            List<VisMobileItem> listItem = await db.Table<VisMobileItem>().ToListAsync();
            return listItem;
        }

        /// <summary>
        /// pageNo starts at zero: pageNo 2 with pageSize 10 skips 20 rows and returns rows 21 to
        /// 30. With no ORDER BY, the page follows whatever order SQLite yields.
        /// </summary>
        public async Task<List<VisMobileItem>> GetAllItemsPageAsync(int pageNo, int pageSize=10)
        {
            List<VisMobileItem> listItem = await db.Table<VisMobileItem>().Skip(pageNo * pageSize).Take(pageSize).ToListAsync();
            return listItem;
        }

        #endregion VisMobileItem methods

        #region VisMobileCustomer methods

        public async Task AddCusomerAsync(VisMobileCustomer cusotmer)
        {
            await db.InsertAsync(cusotmer);
        }

        /// <summary>
        /// Unlike the other bulk adds, there is no Count guard here, so the empty-list check
        /// happens in ReloadAllCusomerAsync.
        /// </summary>
        public async Task AddCusomersAsync(List<VisMobileCustomer> cusotmers)
        {
            await db.InsertAllAsync(cusotmers, true);
        }

        public async Task DeleteAllCusomersAsync()
        {
            await db.DeleteAllAsync<VisMobileCustomer>();
        }

        public async Task ReloadAllCusomerAsync(List<VisMobileCustomer> customers)
        {
            await db.DeleteAllAsync<VisMobileCustomer>();
            if (customers.Count > 0)
                await AddCusomersAsync(customers);
        }

        /// <summary>
        /// Returns null when no customer has this id.
        /// </summary>
        public async Task<VisMobileCustomer> GetCustomerAsync(int id)
        {
            return await db.Table<VisMobileCustomer>().Where(a => a.Id == id).FirstOrDefaultAsync();
        }

        public async Task<List<VisMobileCustomer>> GetAllCustomersAsync()
        {
            return await db.Table<VisMobileCustomer>().ToListAsync();            
        }

        #endregion VisMobileCustomer methods

        #region Invoice methods

        /// <summary>
        /// Inserts the header and then each detail row on the same connection inside one
        /// transaction. If any insert fails, for example on a duplicate GUID, everything rolls back
        /// and the exception reaches the caller. Details must not be null, or the foreach throws
        /// inside the transaction.
        /// </summary>
        public async Task AddInvoiceAsync(VisInvoiceInfo invoice)
        {
            try
            {
                await db.RunInTransactionAsync(c =>
                {
                    c.Insert(invoice);

                    foreach (var item in invoice.Details)
                    {
                        c.Insert(item);
                    }
                });
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Removes the invoice's material moves, matched by GUID, before the header row. Each
        /// delete goes by the object's primary key.
        /// </summary>
        public async Task DeleteInvoiceAsync(VisInvoiceInfo invoice)
        {
            try
            {
                var moves =await  db.Table<VisMatMoves>().Where(d => d.GetGUID == invoice.GetGUID).ToListAsync();
                foreach (var item in moves)
                {
                    db.DeleteAsync(item).Wait();
                }

                await db.DeleteAsync(invoice);
            }
            catch (Exception)
            {

               
            }
            
        }

        /// <summary>
        /// Looks the invoice up by GetIID and loads details by GetIID, whereas the other loaders
        /// match on GUID. When no invoice has the id, the details step throws and the catch returns
        /// the still-null invoice.
        /// </summary>
        public async Task<VisInvoiceInfo> GetInvoicAsync(int id)
        {
            VisInvoiceInfo invoice = null;
            try
            {
                invoice = await db.Table<VisInvoiceInfo>().Where(a => a.GetIID == id).FirstOrDefaultAsync();
                invoice.Details = await db.Table<VisMatMoves>().Where(d => d.GetIID == invoice.GetIID).ToListAsync();
                return invoice;
            }
            catch (Exception)
            {
                return invoice;
            }
        }

        /// <summary>
        /// Returns the invoice with its GUID-matched details, or null when none has that GUID or a
        /// query fails.
        /// </summary>
        public async Task<VisInvoiceInfo> GetInvoiceGuidAsync(Guid id)
        {
            VisInvoiceInfo invoice;
            try
            {
                invoice = await db.Table<VisInvoiceInfo>().Where(a => a.GetGUID == id).FirstOrDefaultAsync();
                invoice.Details = await db.Table<VisMatMoves>().Where(d => d.GetGUID == invoice.GetGUID).ToListAsync();
                return invoice;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns whichever invoice row the table yields first, with its details, or null when the
        /// table is empty.
        /// </summary>
        public async Task<VisInvoiceInfo> GetNextInvoice()
        {
            VisInvoiceInfo invoice;
            try
            {
                invoice = await db.Table<VisInvoiceInfo>().FirstOrDefaultAsync();
                if (invoice != null)
                    invoice.Details = await db.Table<VisMatMoves>().Where(d => d.GetGUID == invoice.GetGUID).ToListAsync();

                return invoice;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion Invoice methods

        #region VisTakePaymentInfo methods

        /// <summary>
        /// Stores only the voucher header; AddVoucherAsync also stores its entry details. The
        /// unique GetEGUID index rejects a second voucher with the same GUID.
        /// </summary>
        public async Task AddPaymentVoucherAsync(VisTakePaymentInfo pv)
        {
            try
            {
                await db.InsertAsync(pv);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A missing id is a no-op. The call below resolves to the overload that takes the object,
        /// so this method does not recurse.
        /// </summary>
        public async Task DeletePaymentVoucherAsync(int id)
        {
            var pv = await GetPaymentVoucherAsync(id);
            if (pv != null)
            {
                await DeletePaymentVoucherAsync(pv);
            }
        }

        /// <summary>
        /// Deletes by primary key and leaves the voucher's VisEntryDetailsInfo rows in place;
        /// DeleteVoucherAsync removes those as well.
        /// </summary>
        public async Task DeletePaymentVoucherAsync(VisTakePaymentInfo pv)
        {
            await db.DeleteAsync(pv);
        }

        /// <summary>
        /// Matches on GetPID and returns null when nothing matches.
        /// </summary>
        public async Task<VisTakePaymentInfo> GetPaymentVoucherAsync(int id)
        {
            var pv = await db.Table<VisTakePaymentInfo>().Where(a => a.GetPID == id).FirstOrDefaultAsync();
            return pv;
        }

        /// <summary>
        /// Returns the first voucher the table yields, or null when the table is empty.
        /// </summary>
        public async Task<VisTakePaymentInfo> GetNextPaymentVoucher()
        {
            var pv = await db.Table<VisTakePaymentInfo>().FirstOrDefaultAsync();
            return pv;
        }

        #endregion VisTakePaymentInfo methods

        #region VisPropInvoiceList methods

        /// <summary>
        /// Replaces all invoice property rows; an empty list just clears the table.
        /// </summary>
        public async Task ReloadAllInvoicePropertiesAsync(List<VisPropInvoiceList> items)
        {
            await db.DeleteAllAsync<VisPropInvoiceList>();
            if (items.Count > 0)
                await AddAllInvoicePropertiesAsync(items);
        }

        /// <summary>
        /// Bulk insert in one transaction, so a failure stores none of the list.
        /// </summary>
        public async Task AddAllInvoicePropertiesAsync(List<VisPropInvoiceList> pv)
        {
            try
            {
                await db.InsertAllAsync(pv, true);
            }
            catch (Exception ex)
            {
                var x = ex.Message;
            }
        }

        #endregion VisPropInvoiceList methods

        #region VisPropVoucherList methods

        /// <summary>
        /// Replaces all voucher property rows; an empty list just clears the table.
        /// </summary>
        public async Task ReloadAllEntryPropertiesAsync(List<VisPropVoucherList> items)
        {
            await db.DeleteAllAsync<VisPropVoucherList>();
            if (items.Count > 0)
                await AddAllEntryPropertiesAsync(items);
        }

        public async Task AddAllEntryPropertiesAsync(List<VisPropVoucherList> pv)
        {
            try
            {
                await db.InsertAllAsync(pv, true);
            }
            catch (Exception ex)
            {
                var x = ex.Message;
            }
        }

        #endregion VisPropVoucherList methods

        #region Properties methods

        public async Task<List<VisPropInvoiceList>> GetAllPropInvoiceListAsync()
        {
            List<VisPropInvoiceList> invoices = await db.Table<VisPropInvoiceList>().ToListAsync();
            return invoices;
        }

        public async Task<List<VisPropVoucherList>> GetAllPropVoucherListAsync()
        {
            List<VisPropVoucherList> invoices = await db.Table<VisPropVoucherList>().ToListAsync();
            return invoices;
        }

        #endregion Properties methods

        /// <summary>
        /// Takes the largest GetINum and adds one. If the table is empty, ToInt32(null) is 0 and
        /// the result is "1". A highest value of "41" gives "42", and a non-numeric value counts as
        /// 0.
        /// </summary>
        public async Task<string> NextInvoiceNumber()
        {
            var inv = await db.Table<VisInvoiceInfo>().OrderByDescending(i => i.GetINum).FirstOrDefaultAsync();
            var num = ToInt32(inv?.GetINum) + 1;
            return num.ToString();
        }

        /// <summary>
        /// Starts at 1 for an empty table; otherwise it is the highest GetIID plus one, so a
        /// largest id of 7 gives 8.
        /// </summary>
        public async Task<int> NextInvoiceId()
        {
            int maxIID = 1;
            var inv = await db.Table<VisInvoiceInfo>().OrderByDescending(i => i.GetIID).FirstOrDefaultAsync();
            if (inv !=null)
            {
                maxIID = ToInt32(inv.GetIID) + 1;
            }            
            return maxIID;
        }

        #region VisCurrencyInfo methods

        /// <summary>
        /// Replaces every currency row; an empty list clears the table.
        /// </summary>
        public async Task ReloadAllCurrenciesAsync(List<VisCurrencyInfo> curr)
        {
            await db.DeleteAllAsync<VisCurrencyInfo>();
            if (curr.Count > 0)
                await AddCurrenciesAsync(curr);
        }

        public async Task<List<VisCurrencyInfo>> GetAllCurrenciesAsync()
        {
            List<VisCurrencyInfo> curr = await db.Table<VisCurrencyInfo>().ToListAsync();
            return curr;
        }

        /// <summary>
        /// A single transaction covers the whole list.
        /// </summary>
        public async Task AddCurrenciesAsync(List<VisCurrencyInfo> curr)
        {
            try
            {
                await db.InsertAllAsync(curr, true);
            }
            catch (Exception ex)
            {
                var x = ex.Message;
            }
        }

        #endregion VisCurrencyInfo methods

        #region VisAccountDef methods

        /// <summary>
        /// Replaces every account definition row; an empty list clears the table.
        /// </summary>
        public async Task ReloadAccountDefAsync(List<VisAccountDef> acc)
        {
            await db.DeleteAllAsync<VisAccountDef>();
            if (acc.Count > 0)
                await AddAccountDefAsync(acc);
        }

        public async Task<List<VisAccountDef>> GetAccountDefAsync()
        {
            var acc = await db.Table<VisAccountDef>().ToListAsync();
            return acc;
        }

        public async Task AddAccountDefAsync(List<VisAccountDef> acc)
        {
            try
            {
                await db.InsertAllAsync(acc, true);
            }
            catch (Exception ex)
            {
                var x = ex.Message;
            }
        }

        #endregion VisAccountDef methods

        /// <summary>
        /// Numbers each voucher type on its own: for tp 2 whose highest GetPnum is 15, the result
        /// is "16". A type with no vouchers yet yields "1".
        /// </summary>
        public async Task<string> GetMaxNumVoucher(int tp)
        {
            var maxVoucher = await db.Table<VisTakePaymentInfo>().Where(p=>p.GetTp==tp).OrderByDescending(i => i.GetPnum).FirstOrDefaultAsync();
            return (ToInt32(maxVoucher?.GetPnum) + 1).ToString();
        }

        #region VisPropertyInfo methods

        /// <summary>
        /// Replaces every order property row; an empty list clears the table.
        /// </summary>
        public async Task ReloadLoadOrderPropertyList(List<VisPropertyInfo> items)
        {
            await db.DeleteAllAsync<VisPropertyInfo>();
            if (items.Count > 0)
                await AddAllOrderPropertiesAsync(items);
        }

        public async Task AddAllOrderPropertiesAsync(List<VisPropertyInfo> pv)
        {
            try
            {
                await db.InsertAllAsync(pv, true);
            }
            catch (Exception ex)
            {
                var x = ex.Message;
            }
        }

        public async Task<List<VisPropertyInfo>> GetAllPropOrderListAsync()
        {
            List<VisPropertyInfo> pv = await db.Table<VisPropertyInfo>().ToListAsync();
            return pv;
        }

        #endregion VisPropertyInfo methods

        /// <summary>
        /// Inserts the voucher header and each entry in GetEnt_LS inside one transaction, so a
        /// failure on any row stores none of them. The exception is rethrown to the caller.
        /// </summary>
        public async Task AddVoucherAsync(VisTakePaymentInfo voucher)
        {
            try
            {
                await db.RunInTransactionAsync(c =>
                {
                    c.Insert(voucher);

                    foreach (var item in voucher.GetEnt_LS)
                    {
                        c.Insert(item);
                    }
                });
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Clears both invoice headers and their material move rows, headers first.
        /// </summary>
        public async Task DeleteAllInvoiceAsync()
        {
            db.DeleteAllAsync<VisInvoiceInfo>().Wait();
            db.DeleteAllAsync<VisMatMoves>().Wait();
        }

        /// <summary>
        /// Runs one extra query per invoice to attach details by GUID, so N invoices cost N + 1
        /// queries.
        /// </summary>
        public async Task<List<VisInvoiceInfo>> GetAllInvoicesAsync()
        {
            List<VisInvoiceInfo> invoices = await db.Table<VisInvoiceInfo>().ToListAsync();
            foreach (var inv in invoices)
            {
                inv.Details = await db.Table<VisMatMoves>().Where(d => d.GetGUID == inv.GetGUID).ToListAsync();
            }
            return invoices;
        }

        #region VisAccounts methods

        /// <summary>
        /// Replaces every account row; an empty list clears the table.
        /// </summary>
        public async Task ReloadAccountsAsync(List<VisAccounts> acc)
        {
            await db.DeleteAllAsync<VisAccounts>();
            if (acc.Count > 0)
                await AddAccountsAsync(acc);
        }

        public async Task<List<VisAccounts>> GetAccountsAsync()
        {
            var acc = await db.Table<VisAccounts>().ToListAsync();
            return acc;
        }

        /// <summary>
        /// Bulk insert in one transaction, so the list is stored all or nothing.
        /// </summary>
        public async Task AddAccountsAsync(List<VisAccounts> acc)
        {
            try
            {
                await db.InsertAllAsync(acc, true);
            }
            catch (Exception ex)
            {
                var x = ex.Message;
            }
        }

        #endregion VisAccounts methods

        /// <summary>
        /// Loads only vouchers of the given type, then attaches each voucher's entry details by
        /// GetEGUID with one query per voucher.
        /// </summary>
        public async Task<List<VisTakePaymentInfo>> GetAllVouchersAsync(int Tp)
        {
            List<VisTakePaymentInfo> vouchers =await  db.Table<VisTakePaymentInfo>().Where(v=>v.GetTp==Tp).ToListAsync();
            foreach (var voucher in vouchers)
            {
                voucher.GetEnt_LS = await db.Table<VisEntryDetailsInfo>().Where(d => d.GetEGUID == voucher.GetEGUID).ToListAsync();
            }
            return vouchers;

        }

        /// <summary>
        /// Deletes the voucher's entry detail rows, matched by GetEGUID, before deleting the
        /// voucher itself by primary key.
        /// </summary>
        public async Task DeleteVoucherAsync(VisTakePaymentInfo entry)
        {
            try
            {
                var details = await db.Table<VisEntryDetailsInfo>().Where(d => d.GetEGUID == entry.GetEGUID).ToListAsync();
                foreach (var item in details)
                {
                    db.DeleteAsync(item).Wait();
                }

                await db.DeleteAsync(entry);
            }
            catch (Exception)
            {


            }

        }

        /// <summary>
        /// Clears voucher headers and then all entry detail rows.
        /// </summary>
        public async Task DeleteAllVouchersAsync()
        {
            db.DeleteAllAsync<VisTakePaymentInfo>().Wait();
            db.DeleteAllAsync<VisEntryDetailsInfo>().Wait();
        }

        /// <summary>
        /// Counts only vouchers whose GetTp equals the given type.
        /// </summary>
        public async Task<int> GetCountVouchersAsync(int Tp)
        {
            var cnt= await db.Table<VisTakePaymentInfo>().Where(v => v.GetTp == Tp).CountAsync();
            return cnt;

        }

        /// <summary>
        /// Counts only invoices whose GetIType equals the given type.
        /// </summary>
        public async Task<int> GetCountInvoicesAsync(int Tp)
        {
            var cnt = await db.Table<VisInvoiceInfo>().Where(v => v.GetIType == Tp).CountAsync();
            return cnt;

        }

        #region VisMatUnits methods

        /// <summary>
        /// Replaces every unit row; an empty list clears the table.
        /// </summary>
        public async Task ReloadAllItemUnitsAsync(List<VisMatUnits> itemUnits)
        {
            await db.DeleteAllAsync<VisMatUnits>();
            if (itemUnits.Count > 0)
                await AddAllItemUnitsAsync(itemUnits);
        }

        /// <summary>
        /// Inserts the whole list in one transaction.
        /// </summary>
        public async Task AddAllItemUnitsAsync(List<VisMatUnits> mu)
        {
            try
            {
                await db.InsertAllAsync(mu, true);
            }
            catch (Exception ex)
            {
                var x = ex.Message;
            }
        }

        public async Task<List<VisMatUnits>> GetItemUnitsAsync()
        {
            List<VisMatUnits> itemUnits = await db.Table<VisMatUnits>().ToListAsync();
            return itemUnits;
        }

        /// <summary>
        /// Performs the same single-transaction bulk insert as AddAllItemUnitsAsync.
        /// </summary>
        public async Task AddItemUnitsAsync(List<VisMatUnits> itemUnits)
        {
            try
            {
                await db.InsertAllAsync(itemUnits, true);
            }
            catch (Exception ex)
            {
                var x = ex.Message;
            }
        }

        #endregion VisMatUnits methods

        #region VisUser methods

        /// <summary>
        /// Replaces the user list; an empty list leaves no users.
        /// </summary>
        public async Task ReloadUsersList(List<VisUser> users)
        {
            await db.DeleteAllAsync<VisUser>();
            if (users.Count > 0)
                await AddAllUsersAsync(users);
        }


                /// <summary>
                /// Bulk insert in one transaction, so either every user is stored or none is.
                /// </summary>
                public async Task AddAllUsersAsync(List<VisUser> users)
        {
            try
            {
                await db.InsertAllAsync(users, true);
            }
            catch (Exception ex)
            {
                var x = ex.Message;
            }
        }

        #endregion VisUser methods
    }
}
