using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.Common.Enums;
using ErpStandIn;
using SYRENIA.Client.Common.Models;
using SYRENIA.Client.Common.Services;
using Xunit;

namespace CyriRel.Tests
{
    public class ErpServerTests
    {
        [Fact]
        public async Task SlsapiLogsInReadsPostsListsAndDeletes()
        {
            var server = new ErpServer();
            var api = new SLSAPI { baseURL = server.Start() };
            try
            {
                // A wrong password yields null rather than an exception.
                Assert.Null(await api.LoginAsync2(new LoginInfo { UserName = "admin", Password = "wrong" }));
                var auth = await api.LoginAsync2(new LoginInfo { UserName = "admin", Password = "admin123" });
                Assert.NotEqual(Guid.Empty, auth.SaleBookCategoryId);
                // A successful login keeps the returned object as AuthData.
                Assert.Same(auth, api.AuthData);

                Assert.Equal(3, (await api.GetItemCategoriesDataAsync()).Count);
                // With argument 0 all 12 items come back; with 1 the list is empty.
                var items = await api.GetItemsDataAsync(0);
                Assert.Equal(12, items.Count);
                Assert.Empty(await api.GetItemsDataAsync(1));

                // The net equals the detail total: twice the first item's price plus the second
                // item's price.
                var inv = new MobileInvoice
                {
                    Id = Guid.NewGuid(),
                    InvoiceNumber = 1,
                    InvoiceDate = DateTime.Now,
                    InvoiceNet = items[0].Price * 2 + items[1].Price,
                    TransactionTypeCode = enInvTransactionType.SaleInvoice,
                    Details = new List<MobileInvoiceDetail>
                    {
                        new MobileInvoiceDetail { RowNumber = 1, Code = items[0].ItemCode, Qty = 2, Price = items[0].Price },
                        new MobileInvoiceDetail { RowNumber = 2, Code = items[1].ItemCode, Qty = 1, Price = items[1].Price },
                    }
                };
                Assert.True(await api.AddInvoiceAsync(inv));
                // A sale invoice is listed among sales and not among returns.
                Assert.Contains(await api.GetMobileInvoiceListAsync(), i => i.Id == inv.Id);
                Assert.Empty(await api.GetMobileRetInvoiceListAsync());
                var back = await api.GetMobileInvoiceAsync(inv.Id);
                // Details come back in row order, with the codes that were posted.
                Assert.Equal(new[] { items[0].ItemCode, items[1].ItemCode }, back.Details.Select(d => d.Code));

                Assert.True(await api.DeleteMobileInvoiceAsync(inv.Id));
                Assert.Empty(await api.GetMobileInvoiceListAsync());
                // After deletion the invoice is gone from the list, and reading it by Id gives
                // null.
                Assert.Null(await api.GetMobileInvoiceAsync(inv.Id));
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
