using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Core.Common.Enums;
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
            await db.UpdateCounterAsync(inv);
            await db.AddInvoiceAsync(inv);

            Assert.Equal(2, await db.NextInvoiceNumber());
            var queued = await db.GetNextInvoice();
            Assert.Equal(inv.Id, queued.Id);
            Assert.Equal(new[] { "A", "B" }, queued.Details.ConvertAll(d => d.ItemName).ToArray());
            Assert.Equal(1, await db.GetSaleCountAsync());

            await db.DeleteInvoiceAsync(inv.Id);
            Assert.Null(await db.GetNextInvoice());
            Assert.Equal(0, await db.GetSaleCountAsync());
        }
    }
}
