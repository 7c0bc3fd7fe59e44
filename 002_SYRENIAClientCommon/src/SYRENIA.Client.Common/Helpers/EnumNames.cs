// the generated DTOs spell the core enums with a capital E
global using EnCategoryType = Core.Common.Enums.enCategoryType;
global using EnInvTransactionType = Core.Common.Enums.enInvTransactionType;
global using EnInvoiceBillingType = Core.Common.Enums.enInvoiceBillingType;
global using EnLanguage = Core.Common.Enums.enLanguage;
global using EnPersonClassification = Core.Common.Enums.enPersonClassification;
global using EnPersonStatus = Core.Common.Enums.enPersonStatus;
global using EnTaxCalculationType = Core.Common.Enums.enTaxCalculationType;
global using EnTaxType = Core.Common.Enums.enTaxType;
global using EnTransactionState = Core.Common.Enums.enTransactionState;
global using EnAccTransactionType = Core.Common.Enums.enAccTransactionType;
global using EnAccEntryVoucherType = Core.Common.Enums.enAccEntryVoucherType;
global using EnPaymentProcessingType = Core.Common.Enums.enPaymentProcessingType;
