/*
 * Keeps a local SQLite store through one sqlite-net SQLiteAsyncConnection, which Initiliaze opens
 * and every other method reads from the db field. The server-fed tables (item categories, items,
 * customers, report data) are filled by bulk inserts, and the Reload methods replace them by
 * deleting all rows and then inserting the new list. Invoices with their detail rows, and payment
 * vouchers, are written one at a time, fetched by id or as the first row the table yields, and
 * deleted by id. A single Counters row holds the last invoice and voucher numbers:
 * GetCountersAsync creates it on first use, the Next methods read it plus one, and
 * UpdateCounterAsync writes the new value back.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;
using System.Linq;
using SYRENIA.Client.Common.Models;
using SYRENIA.Client.Common.Interfaces;
using System.IO;

namespace SYRENIA.Client.Common.Services
{
    public class Database : IDatabase
    {
        /// <summary>
        /// Stays null until Initiliaze runs, so calling any other method first throws a
        /// NullReferenceException.
        /// </summary>
        private SQLiteAsyncConnection db;
        public Database()
        {
        }

        public async Task Initiliaze(string dbPath)
        {
            try
            {
                // Path.Combine with a single argument returns it unchanged, so dbPath must already
                // be the full path of the database file.
                var path = Path.Combine(dbPath);
                db = new SQLiteAsyncConnection(path);
                // Tables are created before indexes because an index needs its table. CreateTables
                // swallows its own errors, so a table that failed to be created only shows up as
                // an error when its index is created or on first use.
                await CreateTables();
                await CreateIndexs();
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region  Item Category operations
        public async Task<List<MobileItemCategory>> GetItemCategoriesAsync()
        {
            return await db.Table<MobileItemCategory>().ToListAsync();
        }

        public async Task AddItemCategoryAsync(MobileItemCategory itemCategory)
        {
            await db.InsertAsync(itemCategory);
    
        }

        public async Task DeleteAllItemCategoriesAsync()
        {
            await db.DeleteAllAsync<MobileItemCategory>();
        }
        #endregion

        #region Item Category query
        public async Task AddItemCategoriesAsync(List<MobileItemCategory> itemCategories)
        {
            // Skips the insert for an empty list. A null list throws at Count.
            if (itemCategories.Count > 0)
            {
                await db.InsertAllAsync(itemCategories, runInTransaction: true);
            }
        }

        public async Task ReloadAllItemCategoriesAsync(List<MobileItemCategory> itemCategories)
        {
            // The delete and the later insert are separate steps, not one transaction. If the
            // insert fails, the table stays empty until the next reload.
            await db.DeleteAllAsync<MobileItemCategory>();
            if (itemCategories.Count > 0)
            {
                await AddItemCategoriesAsync(itemCategories);
            }
        }

        public async Task<List<MobileItemCategory>> GetAllItemCategoriesAsync()
        {
            return await db.Table<MobileItemCategory>().ToListAsync();
        }
        #endregion

        #region Item operations

        public async Task AddItemAsync(MobileItem item)
        {
            await db.InsertAsync(item);
        }

        public async Task DeleteAllItemsAsync()
        {
            await db.DeleteAllAsync<MobileItem>();
        }
        #endregion

        #region Item query
        public async Task AddItemsAsync(List<MobileItem> items)
        {
            try
            {
                if (items.Count > 0)
                {
                    await db.InsertAllAsync(items, runInTransaction: true);
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        public async Task ReloadAllItemsAsync(List<MobileItem> items)
        {
            await db.DeleteAllAsync<MobileItem>();
            if (items.Count > 0)
            {
                await AddItemsAsync(items);
            }
        }

        public async Task<MobileItem> GetItemAsync(Guid id)
        {
            // GetAsync throws when no row matches. GetCustomerAsync and GetInvoicAsync return null
            // instead.
            return await db.GetAsync<MobileItem>(i => i.Id == id);
        }

        public async Task<List<MobileItem>> GetItemByCodeAsync(string code)
        {
            // Pads the trimmed code to 14 characters with leading zeros, so "123 " becomes
            // "00000000000123". Codes of 14 or more characters stay unchanged. The query matches
            // rows whose ItemCode contains either the raw, untrimmed input or the padded form.
            string newCode = code.Trim().PadLeft(14, '0');
            return await db.Table<MobileItem>().Where(a => a.ItemCode.Contains(code) || a.ItemCode.Contains(newCode)).ToListAsync();
        }

        public async Task<List<MobileItem>> GetItemByNameAsync(string name, int max = int.MaxValue)
        {
            // sqlite-net turns Contains into a LIKE '%name%' match. The default max of
            // int.MaxValue leaves the result unbounded in practice.
            return await db.Table<MobileItem>().Where(a => a.NameEnglish.Contains(name) || a.NameOther.Contains(name)).Take(max).ToListAsync();
        }

        public async Task<List<MobileItem>> GetAllItemsAsync(Guid categoryId, int max = int.MaxValue)
        {
            return await db.Table<MobileItem>().Where(a => a.CategoryId == categoryId).Take(max).ToListAsync();
        }

        public async Task<List<MobileItem>> GetAllItemsAsync()
        {
            return await db.Table<MobileItem>().ToListAsync();
        }

        public async Task<List<MobileItem>> GetAllItemsAsync(int pageNo, int pageSize = 10)
        {
            // pageNo starts at zero. For example, pageNo 2 with pageSize 10 skips 20 rows and
            // returns up to the next 10. There is no ORDER BY, so pages follow the order SQLite
            // returns.
            return await db.Table<MobileItem>().Skip(pageNo*pageSize).Take(pageSize).ToListAsync();
        }
        #endregion

        #region Security query
        public async Task SaveLoginInfoAsync(LoginInfo info)
        {
            // Deleting first keeps at most one LoginInfo row, the most recently saved one.
            await db.DeleteAllAsync<LoginInfo>();
            await db.InsertAsync(info);
        }

        public async Task<LoginInfo> GetLoginInfoAsync()
        {
            // FirstAsync throws if no login has been saved yet.
            return await db.Table<LoginInfo>().FirstAsync();
        }
        #endregion

        #region  Create tables and index methods
        private async Task CreateIndexs()
        {
            // Unique indexes on Id make inserting a duplicate Id fail. Inside InsertAllAsync with
            // runInTransaction, that failure rolls back the whole batch.
            await db.CreateIndexAsync<MobileItemCategory>(i => i.Id, true);
            await db.CreateIndexAsync<MobileItem>(i => i.Id, true);
            await db.CreateIndexAsync<MobileItem>(i => i.ItemCode, false);
            await db.CreateIndexAsync<MobileItem>(i => i.NameEnglish, false);
            await db.CreateIndexAsync<MobileItem>(i => i.NameOther, false);
            // Customer
            await db.CreateIndexAsync<MobileCustomer>(i => i.Id, true);
            await db.CreateIndexAsync<MobileCustomer>(i => i.NameEnglish, false);
            await db.CreateIndexAsync<MobileCustomer>(i => i.NameOther, false);
            // Sales
            await db.CreateIndexAsync<MobileInvoice>(i => i.Id, true);
            await db.CreateIndexAsync<MobileInvoice>(i => i.InvoiceDate, false);

            await db.CreateIndexAsync<MobilPaymentVoucher>(i => i.Id, true);

            // A composite unique index on the table named "InvoiceDetail". Two detail rows with
            // the same RowNumber on one invoice are rejected, which aborts AddInvoiceAsync's
            // transaction.
            await db.CreateIndexAsync("InvoiceDetail", new string[] { "InvoiceId", "RowNumber" }, unique: true);
            // Reports
            await db.CreateIndexAsync<MobileReportData>(i => i.Id, true);
        }

        private async Task CreateTables()
        {
            try
            {
                await db.CreateTableAsync<Counters>();
                // Security
                await db.CreateTableAsync<LoginInfo>();
                // Items
                await db.CreateTableAsync<MobileItemCategory>();
                await db.CreateTableAsync<MobileItem>();
                await db.CreateTableAsync<MobileCustomer>();
                // Sales
                await db.CreateTableAsync<MobileInvoice>();
                await db.CreateTableAsync<MobileInvoiceDetail>();
                await db.CreateTableAsync<MobilPaymentVoucher>();
                // Reports
                await db.CreateTableAsync<MobileReportData>();
            }
            catch (System.Exception err)
            {
                // The error is only written to standard error and not rethrown, so Initiliaze goes
                // on to CreateIndexs.
                System.Console.Error.Write(err);
            }
        } 
        #endregion

        #region Customers
        public async Task AddCusomerAsync(MobileCustomer cusotmer)
        {
            await db.InsertAsync(cusotmer);
        }

        public async Task AddCusomersAsync(List<MobileCustomer> cusotmers)
        {
            // Unlike AddItemsAsync, there is no empty-list check here. ReloadAllCusomerAsync
            // checks the count before calling.
            await db.InsertAllAsync(cusotmers, runInTransaction: true);
        }

        public async Task DeleteAllCusomersAsync()
        {
            await db.DeleteAllAsync<MobileCustomer>();
        }

        public async Task ReloadAllCusomerAsync(List<MobileCustomer> customers)
        {
            await db.DeleteAllAsync<MobileCustomer>();
            if(customers.Count > 0)
            {
                await AddCusomersAsync(customers);
            }
        }

        public async Task<MobileCustomer> GetCustomerAsync(Guid id)
        {
            return await db.Table<MobileCustomer>().Where(a => a.Id == id).FirstOrDefaultAsync();
        }

        public async Task<List<MobileCustomer>> GetAllCustomersAsync()
        {
            return await db.Table<MobileCustomer>().ToListAsync();
        }
        #endregion

        #region Sales
        public async Task AddInvoiceAsync(MobileInvoice invoice)
        {
            try
            {
                // The header and all its detail rows are inserted in one transaction, so any
                // failure, including a null Details list, rolls back every insert.
                await db.RunInTransactionAsync(c =>
                {
                    c.Insert(invoice);
                    foreach (var detail in invoice.Details)
                    {
                        c.Insert(detail);
                    }
                });
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async Task UpdateCounterAsync(MobileInvoice invoice)
        {
            // Creates the Counters row if it does not exist yet, then overwrites only the invoice
            // number with the invoice's own InvoiceNumber.
            var counters = await GetCountersAsync();
            counters.LastInvoiceNumber = invoice.InvoiceNumber;
            await db.UpdateAsync(counters);
        }

        public async Task DeleteInvoiceAsync(Guid id)
        {
            MobileInvoice invoice = await GetInvoicAsync(id);
            if (invoice != null)
            {
                await DeleteInvoiceAsync(invoice);
            }
        }

        public async Task DeleteInvoiceAsync(MobileInvoice invoice)
        {
            // Details are loaded and deleted one by one, then the header is deleted. These deletes
            // are not wrapped in a transaction.
            List<MobileInvoiceDetail> details = await db.Table<MobileInvoiceDetail>().Where(d => d.InvoiceId == invoice.Id).ToListAsync();
            foreach (var detail in details)
            {
                await db.DeleteAsync(detail);
            }
            await db.DeleteAsync(invoice);
        }

        public async Task<MobileInvoice> GetInvoicAsync(Guid id)
        {
            var invoice = await db.Table<MobileInvoice>().Where(a => a.Id == id).FirstOrDefaultAsync();
            if (invoice != null)
            {
                // Details are not stored on the invoice row, so they are loaded separately by
                // InvoiceId and attached to the returned object.
                invoice.Details = await db.Table<MobileInvoiceDetail>().Where(d => d.InvoiceId == invoice.Id).ToListAsync();
            }
            return invoice;
        }

        public async Task<MobileInvoice> GetNextInvoice()
        {
            // Has no ordering or filter, so it returns whichever invoice SQLite yields first, with
            // its details attached, or null when the table is empty.
            var invoice = await db.Table<MobileInvoice>().FirstOrDefaultAsync();
            if(invoice != null)
            {
                invoice.Details = await db.Table<MobileInvoiceDetail>().Where(d => d.InvoiceId == invoice.Id).ToListAsync();
            }
            return invoice;
        }
        #endregion

        #region Payment Vouchers

        public async Task AddPaymentVoucherAsync(MobilPaymentVoucher pv)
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

        public async Task UpdateCounterAsync(MobilPaymentVoucher pv)
        {
            var counters = await GetCountersAsync();
            // Records the voucher's Number as the last used voucher number, using the same single
            // Counters row as the invoice counter.
            counters.LastPaymentVoucherNumber = pv.Number;
            await db.UpdateAsync(counters);
        }

        public async Task DeletePaymentVoucherAsync(Guid id)
        {
            MobilPaymentVoucher pv =  await GetPaymentVoucherAsync(id);
            if (pv != null)
            {
                await DeletePaymentVoucherAsync(pv);
            }
        }

        public async Task DeletePaymentVoucherAsync(MobilPaymentVoucher pv)
        {
            
            await db.DeleteAsync(pv);
        }

        public async Task<MobilPaymentVoucher> GetPaymentVoucherAsync(Guid id)
        {
            return await db.Table<MobilPaymentVoucher>().Where(a => a.Id == id).FirstOrDefaultAsync();
        }

        public async Task<MobilPaymentVoucher> GetNextPaymentVoucher()
        {
            // Returns the first voucher row SQLite yields, or null when none remain. No detail
            // rows are involved.
            return await db.Table<MobilPaymentVoucher>().FirstOrDefaultAsync();
        }
        #endregion

        #region Summaries
        public async Task<int> GetItemsCountAsync()
        {
            return await db.Table<MobileItem>().CountAsync();
        }

        public async Task<int> GetCustomerCountAsync()
        {
            return await db.Table<MobileCustomer>().CountAsync();
        }

        public async Task<int> GetSaleCountAsync()
        {
            return await db.Table<MobileInvoice>().CountAsync();
        }
        #endregion

        public async Task<int> NextInvoiceNumber()
        {
            Counters counters = await GetCountersAsync();
            // Only reads the counter. For example, if LastInvoiceNumber is 41 this returns 42, and
            // a freshly created Counters row gives 1. The counter advances only through
            // UpdateCounterAsync, so two calls without an update in between return the same
            // number.
            return counters.LastInvoiceNumber + 1;
        }

        public async Task<long> NextPaymentVoucherNumber()
        {
            Counters counters = await GetCountersAsync();
            return counters.LastPaymentVoucherNumber + 1;
        }

        private async Task<Counters> GetCountersAsync()
        {
            // Only the first Counters row is ever read. A new row gets a fresh Guid and
            // LastInvoiceNumber 0, and LastPaymentVoucherNumber is not set here.
            var info = await db.Table<Counters>().FirstOrDefaultAsync();

            if (info == null)
            {
                info = new Counters()
                {
                    Id = Guid.NewGuid(),
                    LastInvoiceNumber = 0
                };

                await db.InsertAsync(info);
            }

            return info;
        }

        public async Task<List<MobileInvoice>> GetMobileInvoiceListAsync(int pageNo)
        {
            int pageSize = 50;
            // Uses a fixed page size of 50. For example, pageNo 1 returns rows 51 to 100 in the
            // table's natural order.
            return await db.Table<MobileInvoice>().Skip(pageNo * pageSize).Take(pageSize).ToListAsync();
        }

        public async Task DeleteAllReportDataAsync()
        {
            await db.DeleteAllAsync<MobileReportData>();
        }

        public async Task AddReportDataAsync(MobileReportData report)
        {
            await db.InsertAsync(report);
        }

        public async Task<MobileReportData> GetReportDataAsync(Guid repId)
        {
            // Returns null when no report has that id.
            return await db.Table<MobileReportData>().Where(r => r.Id == repId).FirstOrDefaultAsync();
        }

        public async Task<List<MobileReportData>> GetReportsListAsync()
        {
            return await db.Table<MobileReportData>().ToListAsync();
        }
    } 
}
