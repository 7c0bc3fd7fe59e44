/*
 * Exercises the local SQLite caches directly, without the phone. Database queues offline invoices,
 * numbers them and stores vouchers, items and customers, while VisDatabase keeps Vis invoices and
 * vouchers. Every step runs against files in a fresh temporary folder. The assertions check both
 * what is stored and which writes raise SQLiteException and leave nothing behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Core.Common.Enums;
using SQLite;
using SYRENIA.Client.Common.Models;
using SYRENIA.Client.Common.Services;
using Xunit;

namespace CyriRel.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public async Task OfflineInvoiceIsQueuedNumberedAndDeleted()
        {
            var folder = Directory.CreateTempSubdirectory("cyrirel-db").FullName;
            var db = new Database();
            await db.Initiliaze(Path.Combine(folder, "cache.db3"));
            // An empty cache starts numbering at 1.
            Assert.Equal(1, await db.NextInvoiceNumber());

            var inv = new MobileInvoice
            {
                Id = Guid.NewGuid(),
                InvoiceNumber = 1,
                InvoiceDate = DateTime.Now,
                InvoiceNet = 30,
                TransactionTypeCode = enInvTransactionType.SaleInvoice,
            };
            inv.Details = new List<MobileInvoiceDetail>
            {
                new MobileInvoiceDetail { Id = Guid.NewGuid(), InvoiceId = inv.Id, RowNumber = 1, ItemName = "A", Qty = 1, Price = 10, Total = 10 },
                new MobileInvoiceDetail { Id = Guid.NewGuid(), InvoiceId = inv.Id, RowNumber = 2, ItemName = "B", Qty = 2, Price = 10, Total = 20 },
            };
            // UpdateCounterAsync records invoice number 1, so the next number becomes 2, as
            // checked below.
            await db.UpdateCounterAsync(inv);
            await db.AddInvoiceAsync(inv);

            Assert.Equal(2, await db.NextInvoiceNumber());
            var queued = await db.GetNextInvoice();
            Assert.Equal(inv.Id, queued.Id);
            // Details come back in row-number order, A then B.
            Assert.Equal(new[] { "A", "B" }, queued.Details.ConvertAll(d => d.ItemName).ToArray());
            Assert.Equal(1, await db.GetSaleCountAsync());

            // a second invoice of the same date is queued too; one whose rows share a row number is refused whole
            var same = new MobileInvoice { Id = Guid.NewGuid(), InvoiceNumber = 2, InvoiceDate = inv.InvoiceDate };
            await db.AddInvoiceAsync(same);
            Assert.Equal(2, await db.GetSaleCountAsync());
            var bad = new MobileInvoice { Id = Guid.NewGuid(), InvoiceNumber = 3, InvoiceDate = DateTime.Now };
            bad.Details.Add(new MobileInvoiceDetail { InvoiceId = bad.Id, RowNumber = 1 });
            bad.Details.Add(new MobileInvoiceDetail { InvoiceId = bad.Id, RowNumber = 1 });
            // Two details with row number 1 make the insert fail. The next line shows the header
            // was not kept either, so an invoice is stored whole or not at all.
            await Assert.ThrowsAsync<SQLiteException>(() => db.AddInvoiceAsync(bad));
            Assert.Null(await db.GetInvoicAsync(bad.Id));
            // Removing it leaves only inv, so the count after deleting inv is 0.
            await db.DeleteInvoiceAsync(same.Id);

            await db.DeleteInvoiceAsync(inv.Id);
            Assert.Null(await db.GetNextInvoice());
            Assert.Equal(0, await db.GetSaleCountAsync());

            // a voucher or an item list that cannot be stored is an error; customers may share a name
            var pv = new MobilPaymentVoucher { Id = Guid.NewGuid(), Number = 1, Amount = 5 };
            await db.AddPaymentVoucherAsync(pv);
            // The same voucher Id a second time is refused rather than overwritten.
            await Assert.ThrowsAsync<SQLiteException>(() => db.AddPaymentVoucherAsync(pv));
            var item = new MobileItem { Id = Guid.NewGuid(), ItemCode = "1" };
            // A list holding one item twice fails the whole reload.
            await Assert.ThrowsAsync<SQLiteException>(() => db.ReloadAllItemsAsync(new List<MobileItem> { item, item }));
            await db.ReloadAllCusomerAsync(new List<MobileCustomer> { new MobileCustomer { Id = Guid.NewGuid(), NameEnglish = "Omar", NameOther = "" },
                new MobileCustomer { Id = Guid.NewGuid(), NameEnglish = "Omar", NameOther = "" } });
            // Both same-named customers are kept, since their Ids differ.
            Assert.Equal(2, await db.GetCustomerCountAsync());

            // a cache that cannot be opened says so
            await Assert.ThrowsAsync<SQLiteException>(() => new Database().Initiliaze(Path.Combine(folder, "none", "cache.db3")));
            await Assert.ThrowsAsync<SQLiteException>(() => new VisDatabase().Initiliaze(Path.Combine(folder, "none", "vis.db3")));

            // the Vis cache: an invoice or voucher stored twice is an error
            var vis = new VisDatabase();
            await vis.Initiliaze(Path.Combine(folder, "vis.db3"));
            // One detail row is enough; storing the same invoice again raises.
            var visInv = new VisInvoiceInfo { GetINum = "1", Details = new List<VisMatMoves> { new VisMatMoves() } };
            await vis.AddInvoiceAsync(visInv);
            await Assert.ThrowsAsync<SQLiteException>(() => vis.AddInvoiceAsync(visInv));
            var visPv = new VisTakePaymentInfo { GetEnt_LS = new List<VisEntryDetailsInfo> { new VisEntryDetailsInfo() } };
            await vis.AddVoucherAsync(visPv);
            await Assert.ThrowsAsync<SQLiteException>(() => vis.AddVoucherAsync(visPv));
        }
    }
}
