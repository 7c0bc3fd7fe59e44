/*
 * Numbers inventory transaction types from 1001 to 1011, each tagged with an English label, an
 * Arabic label and a third string. The three POS members at the end reuse earlier values and add
 * no new numbers.
 */
using Core.Common.Helpers;

namespace Core.Common.Enums
{
    public enum enInvTransactionType
    {
        [CustomConstAttributes(("Sale Invoice"), ("فاتورة مبيع"), ("SCP_M/INVOICE1001"))]
        SaleInvoice = 1001,
        [CustomConstAttributes(("Purchase Invoice"), ("فاتورة شراء"), ("SCP_M/INVOICE1002"))]
        PurchaseInvoice = 1002,
        [CustomConstAttributes(("Return Sale Invoice"), ("فاتورة مرتجع مبيع"), ("SCP_M/INVOICE1003"))]
        ReturnSaleInvoice = 1003,
        [CustomConstAttributes(("Return Purchase Invoice"), ("فاتورة مرتجع شراء"), ("SCP_M/INVOICE1004"))]
        ReturnPurchaseInvoice = 1004,
        [CustomConstAttributes(("Touch Invoice"), ("فاتورة لمس"), ("SCP_M/INVOICE1005"))]
        TouchInvoice = 1005,
        [CustomConstAttributes(("Item Transfer"), ("مناقلة مادة"), ("INV_M/TRANSFER"))]
        ItemTransfer = 1006,
        [CustomConstAttributes(("Sale Request"), ("فاتورة طلب مبيع"), ("SCP_M/REQUEST"))]
        SaleRequest = 1007,
        /// <summary>
        /// SaleRequest and PurchaseRequest carry the same third string.
        /// </summary>
        [CustomConstAttributes(("Purchase Request"), ("فاتورة طلب شراء"), ("SCP_M/REQUEST"))]
        PurchaseRequest = 1008,
        /// <summary>
        /// DeliverOrder and ReceiveOrder reuse the third string of SaleInvoice and have none of
        /// their own.
        /// </summary>
        [CustomConstAttributes(("Deliver Order"), ("أمر تسليم"), ("SCP_M/INVOICE1001"))]
        DeliverOrder = 1009,
        [CustomConstAttributes(("Receive Order"), ("أمر استلام"), ("SCP_M/INVOICE1001"))]
        ReceiveOrder = 1010,
        [CustomConstAttributes(("Invoice"), ("فاتورة"), ("SCP_M/INVOICE1011"))]
        Invoice = 1011,
        /// <summary>
        /// These aliases share values with SaleInvoice, ReturnSaleInvoice and SaleRequest and have
        /// no attribute of their own. ToString on a shared value such as 1001 may return either
        /// name.
        /// </summary>
        POS_Form = SaleInvoice,
        POSRetInv = ReturnSaleInvoice,
        POSOrder = SaleRequest,
    }
}
