/*
 * Defines the JSON shapes used with Newtonsoft.Json: a person record, an insurance entry with
 * discount settings, the inputs for starting a new voucher, and an invoice update that carries
 * header figures plus change sets for detail lines and attachments. Each property's JsonProperty
 * attribute sets its wire key and whether the key must be present. With Required.Always,
 * deserialization throws when the key is missing or null; Required.Default members may be absent.
 * NullValueHandling.Ignore leaves null members out of the output and skips incoming null tokens.
 * The classes hold no logic and share no state; they only carry data.
 */
namespace SYRENIA.Client.Common.Services
{
	using System = global::System;

	/// <summary>
	/// Holds one person as a flat JSON object: names, address and contact strings, bank details,
	/// credit limits, balance, discounts, bonus figures, classification codes and optional links to
	/// other records by Guid. The GeneratedCode attribute marks it as tool-produced, so analysers
	/// that honour the attribute skip it. Nothing here checks the values, for example that
	/// MinimumAllowed does not exceed MaximumAllowed.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
	public class PersonDto 
	{
		/// <summary>
		/// Id is Required.Always, so JSON without an "id" key, or with "id": null, fails to
		/// deserialize and produces no PersonDto. For example, an object that has every other key
		/// but lacks "id" makes the deserializer throw.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("id", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid Id { get; set; }

		/// <summary>
		/// Every string member of this class is Required.Default with NullValueHandling.Ignore. A
		/// missing key leaves the property null, and a null value is left out of the output rather
		/// than written as null. For example, a person with NameOther null serializes with no
		/// "nameOther" key at all.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("nameEnglish", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string NameEnglish { get; set; }

		[global::Newtonsoft.Json.JsonProperty("nameOther", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string NameOther { get; set; }

		/// <summary>
		/// Number is a string here and is written as a JSON string. GenInsuranceDto and
		/// InvoiceUpdateDto map their own "number" keys to int instead, so the three cannot be
		/// copied into one another without conversion.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("number", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Number { get; set; }

		[global::Newtonsoft.Json.JsonProperty("code", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Code { get; set; }

		/// <summary>
		/// The address is split into independent optional parts: two free-text lines, city, state,
		/// country and postal code. A reader may receive any subset of them, because each null part
		/// is simply absent from the JSON.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("addressLine1", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AddressLine1 { get; set; }

		[global::Newtonsoft.Json.JsonProperty("addressLine2", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AddressLine2 { get; set; }

		[global::Newtonsoft.Json.JsonProperty("city", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string City { get; set; }

		[global::Newtonsoft.Json.JsonProperty("state", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string State { get; set; }

		[global::Newtonsoft.Json.JsonProperty("country", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Country { get; set; }

		[global::Newtonsoft.Json.JsonProperty("postalCode", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PostalCode { get; set; }

		/// <summary>
		/// Telephone, Fax, Mobile and the later WhatsupNumber are separate free-text strings. None
		/// is parsed or checked for format, so any text the sender supplies passes through
		/// unchanged.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("telephone", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Telephone { get; set; }

		[global::Newtonsoft.Json.JsonProperty("remarks", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Remarks { get; set; }

		[global::Newtonsoft.Json.JsonProperty("email", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Email { get; set; }

		[global::Newtonsoft.Json.JsonProperty("website", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Website { get; set; }

		[global::Newtonsoft.Json.JsonProperty("fax", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Fax { get; set; }

		[global::Newtonsoft.Json.JsonProperty("poBox", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string PoBox { get; set; }

		[global::Newtonsoft.Json.JsonProperty("mobile", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Mobile { get; set; }

		/// <summary>
		/// DelegateId, BankId, TaxId, CompanyId, BranchId and AccountId are nullable Guids. When
		/// one is null, its key is not written; when the incoming JSON has null or no key, the
		/// property stays null.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("delegateId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? DelegateId { get; set; }

		[global::Newtonsoft.Json.JsonProperty("bankId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? BankId { get; set; }

		/// <summary>
		/// The bank account strings sit next to BankId, but the class does not link them to it.
		/// Either the strings or BankId may be set without the other.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("bankAccountNumber", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BankAccountNumber { get; set; }

		[global::Newtonsoft.Json.JsonProperty("bankAddress", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BankAddress { get; set; }

		[global::Newtonsoft.Json.JsonProperty("bankSwift", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BankSwift { get; set; }

		[global::Newtonsoft.Json.JsonProperty("bankPIK", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BankPIK { get; set; }

		[global::Newtonsoft.Json.JsonProperty("bankRemarks", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BankRemarks { get; set; }

		/// <summary>
		/// MinimumAllowed and MaximumAllowed are non-nullable doubles marked Required.Always, so
		/// input JSON must carry both keys. On output they are always written, even as 0, because a
		/// value type is never null and Ignore drops only nulls.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("minimumAllowed", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double MinimumAllowed { get; set; }

		[global::Newtonsoft.Json.JsonProperty("maximumAllowed", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double MaximumAllowed { get; set; }

		/// <summary>
		/// MaxLoanAge is a required int, so unlike the two limits above it holds whole numbers
		/// only. Like them, it is written even when it is 0.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("maxLoanAge", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public int MaxLoanAge { get; set; }

		/// <summary>
		/// ExpiryDate is the only date on a person and it is optional. Because it is a
		/// DateTimeOffset, the offset in the JSON date text stays with the value. A missing key or
		/// a null leaves it null, and null is not written back out.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("expiryDate", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? ExpiryDate { get; set; }

		/// <summary>
		/// CategoryType and StatusCode are required enums. No converter is named on these
		/// properties, so whether they appear as numbers or names depends on the serializer
		/// settings or on the enum types themselves.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("categoryType", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public EnCategoryType CategoryType { get; set; }

		[global::Newtonsoft.Json.JsonProperty("statusCode", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public EnPersonStatus StatusCode { get; set; }

		/// <summary>
		/// Balance is a required double, so every payload that builds a PersonDto must supply
		/// "balance". A person with Balance 0 still serializes as "balance": 0, because Ignore
		/// affects only null values.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("balance", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double Balance { get; set; }

		[global::Newtonsoft.Json.JsonProperty("taxId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? TaxId { get; set; }

		/// <summary>
		/// DiscountPercentage and DiscountValue are two separate required numbers. This class
		/// neither combines nor checks them, and both are written even when one of them is 0.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("discountPercentage", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double DiscountPercentage { get; set; }

		[global::Newtonsoft.Json.JsonProperty("discountValue", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double DiscountValue { get; set; }

		/// <summary>
		/// Image is an unchecked string. When it is null, the "image" key is omitted from the
		/// output.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("image", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Image { get; set; }

		/// <summary>
		/// The serializer matches on the JsonProperty string, not on the C# name, so this value
		/// always travels under "whatsupNumber". Renaming the property is harmless, but changing
		/// the string changes the wire key.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("whatsupNumber", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string WhatsupNumber { get; set; }

		/// <summary>
		/// Bouns and TotalBouns use the keys "bouns" and "totalBouns" exactly as spelled. Both are
		/// required doubles, so a payload that lacks either is rejected during deserialization.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("bouns", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double Bouns { get; set; }

		[global::Newtonsoft.Json.JsonProperty("totalBouns", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double TotalBouns { get; set; }

		/// <summary>
		/// ClassificationCode and CommunicationLanguageCode are required enums. An object that
		/// lacks either key fails to deserialize, just as one lacking "id" does.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("classificationCode", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public EnPersonClassification ClassificationCode { get; set; }

		[global::Newtonsoft.Json.JsonProperty("communicationLanguageCode", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public EnLanguage CommunicationLanguageCode { get; set; }

		/// <summary>
		/// CurrencyId and CategoryId are non-nullable and required. Every person must therefore
		/// name a currency and a category, while CompanyId and BranchId below may be absent.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("currencyId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid CurrencyId { get; set; }

		[global::Newtonsoft.Json.JsonProperty("categoryId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid CategoryId { get; set; }

		[global::Newtonsoft.Json.JsonProperty("companyId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? CompanyId { get; set; }

		[global::Newtonsoft.Json.JsonProperty("branchId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? BranchId { get; set; }

		/// <summary>
		/// TaxIdNumber is free text, separate from the nullable TaxId Guid above. The two may be
		/// set independently, and either may be missing.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("taxIdNumber", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string TaxIdNumber { get; set; }

		/// <summary>
		/// RowVersion is a byte array, which Newtonsoft.Json writes as a base64 string and reads
		/// back from one. A null array is omitted from the output.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("rowVersion", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public byte[] RowVersion { get; set; }

		/// <summary>
		/// AccountId is optional and nullable here, whereas GenInsuranceDto makes its "accountId" a
		/// required non-nullable Guid.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("accountId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? AccountId { get; set; }

		/// <summary>
		/// This public parameterless constructor lets the serializer create an empty instance
		/// before it fills in the properties. It sets nothing, so every string, nullable and array
		/// member starts as null until JSON or calling code assigns it.
		/// </summary>
		public PersonDto() {
		}
	}

}

namespace SYRENIA.Client.Common.Services
{

	/// <summary>
	/// Describes an insurance entry tied to an organization and an account, with an int number,
	/// optional company and branch links, two optional names and two discount figures. Id, Number,
	/// OrganizationId, AccountId and both discounts are Required.Always, so JSON lacking any of
	/// those keys fails to deserialize.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
	public class GenInsuranceDto 
	{
		[global::Newtonsoft.Json.JsonProperty("id", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid Id { get; set; }

		[global::Newtonsoft.Json.JsonProperty("number", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public int Number { get; set; }

		[global::Newtonsoft.Json.JsonProperty("organizationId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid OrganizationId { get; set; }

		/// <summary>
		/// CompanyId and BranchId are nullable and optional. An entry with neither set serializes
		/// with no "companyId" or "branchId" key, and reading such JSON leaves both null.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("companyId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? CompanyId { get; set; }

		[global::Newtonsoft.Json.JsonProperty("branchId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? BranchId { get; set; }

		/// <summary>
		/// The two names are optional strings. A null name is omitted from the output instead of
		/// being written as null.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("nameEnglish", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string NameEnglish { get; set; }

		[global::Newtonsoft.Json.JsonProperty("nameOther", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string NameOther { get; set; }

		[global::Newtonsoft.Json.JsonProperty("accountId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid AccountId { get; set; }

		/// <summary>
		/// DiscountPercentage and DiscountFixed are both required doubles and are stored side by
		/// side. This class does not combine them, check their ranges or pick between them, and
		/// both are written even when they are 0.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("discountPercentage", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double DiscountPercentage { get; set; }

		[global::Newtonsoft.Json.JsonProperty("discountFixed", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double DiscountFixed { get; set; }

		/// <summary>
		/// Creates an empty entry for the serializer or a caller to fill. Value-type members start
		/// at their type defaults, and the nullable Guids and name strings start as null.
		/// </summary>
		public GenInsuranceDto() {
		}
	}

}

namespace SYRENIA.Client.Common.Services
{

	/// <summary>
	/// Bundles the inputs for creating a new voucher: which book and template to use, optional
	/// starting workflow states, and the default currency, exchange rate and target account. The
	/// required keys are bookId, templateId, defaultCurrancyId, defaultCurrancyRate and
	/// defaultTargetAccountId, and deserialization throws if any of them is missing.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
	public class NewVoucherData 
	{
		/// <summary>
		/// BookId is a required non-nullable Guid, and JSON that omits "bookId" is rejected.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("bookId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid BookId { get; set; }

		/// <summary>
		/// TemplateId is required alongside BookId. The members below keep the wire keys
		/// "defaultCurrancyId" and "defaultCurrancyRate" exactly as spelled. Renaming the C#
		/// properties is harmless, but editing those strings changes the keys that are read and
		/// written.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("templateId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid TemplateId { get; set; }

		/// <summary>
		/// Optional. Initial workflow states to apply.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("initialWorkFlowStates", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<WorkFlowOptionDto> InitialWorkFlowStates { get; set; }

		/// <summary>
		/// Required. Default currency ID for the voucher.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("defaultCurrancyId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid DefaultCurrancyId { get; set; }

		/// <summary>
		/// Required. Exchange rate for the default currency.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("defaultCurrancyRate", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double DefaultCurrancyRate { get; set; }

		/// <summary>
		/// Required. Default target account ID.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("defaultTargetAccountId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid DefaultTargetAccountId { get; set; }

		/// <summary>
		/// Optional. Name of the book.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("bookName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BookName { get; set; }

		/// <summary>
		/// Leaves InitialWorkFlowStates and BookName null. Unless a caller assigns a collection,
		/// the "initialWorkFlowStates" key is omitted from the output. An assigned empty collection
		/// is written as [] instead, so the two cases produce different JSON.
		/// </summary>
		public NewVoucherData() {
		}
	}

}

namespace SYRENIA.Client.Common.Services
{

	/// <summary>
	/// Carries an invoice header plus change sets for its child records. Detail lines and
	/// attachments are each split into deleted ids, updated items and added items, and
	/// VoucherDetails carries voucher lines. The header figures (Discount, InvoiceDiscount,
	/// InvoiceTotal, InvoiceTax, InvoiceNet, InvoiceAdd, Profit) and the payments (PaymentCash,
	/// PaymentVisa, PaymentBank, ReturnValue) are separate required doubles that this class neither
	/// computes nor cross-checks. Date and DueDate are both required, and nothing here checks their
	/// order. For example, JSON that lacks "dueDate" fails to deserialize, while one lacking
	/// "remark" leaves Remark null.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
	public class InvoiceUpdateDto 
	{
		/// <summary>
		/// (Required) Unique identifier of the invoice to be updated.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("id", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid Id { get; set; }

		/// <summary>
		/// (Required) Transaction type code.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("transactionTypeCode", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public EnInvTransactionType TransactionTypeCode { get; set; }

		/// <summary>
		/// (Required) Invoice number.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("number", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public int Number { get; set; }

		/// <summary>
		/// (Required) Public visible number.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("publicNumber", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public int PublicNumber { get; set; }

		/// <summary>
		/// (Optional) Document reference.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("document", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Document { get; set; }

		/// <summary>
		/// (Optional) Statement or description.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("statment", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Statment { get; set; }

		/// <summary>
		/// (Required) Book identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("bookId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid BookId { get; set; }

		/// <summary>
		/// (Optional) Book number string.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("bookNumber", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BookNumber { get; set; }

		/// <summary>
		/// (Required) Discount value.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("discount", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double Discount { get; set; }

		/// <summary>
		/// (Required) Invoice discount.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("invoiceDiscount", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double InvoiceDiscount { get; set; }

		/// <summary>
		/// (Required) Total invoice amount.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("invoiceTotal", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double InvoiceTotal { get; set; }

		/// <summary>
		/// (Required) Invoice tax amount.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("invoiceTax", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double InvoiceTax { get; set; }

		/// <summary>
		/// (Required) Net invoice amount.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("invoiceNet", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double InvoiceNet { get; set; }

		/// <summary>
		/// (Required) Invoice additional fees.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("invoiceAdd", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double InvoiceAdd { get; set; }

		/// <summary>
		/// (Required) Profit value of the invoice.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("profit", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double Profit { get; set; }

		/// <summary>
		/// (Required) Payment made in cash.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("paymentCash", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double PaymentCash { get; set; }

		/// <summary>
		/// (Required) Payment made by Visa/credit card.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("paymentVisa", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double PaymentVisa { get; set; }

		/// <summary>
		/// (Required) Payment made via bank transfer.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("paymentBank", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double PaymentBank { get; set; }

		/// <summary>
		/// (Required) Return value amount.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("returnValue", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double ReturnValue { get; set; }

		/// <summary>
		/// (Optional) Tax number string.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("taxNumber", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string TaxNumber { get; set; }

		/// <summary>
		/// (Optional) Name of the agent.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("agentName", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AgentName { get; set; }

		/// <summary>
		/// (Required) Invoice date.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("date", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset Date { get; set; }

		/// <summary>
		/// (Required) Invoice due date.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("dueDate", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset DueDate { get; set; }

		/// <summary>
		/// (Required) Billing type code.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("billingTypeCode", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public EnInvoiceBillingType BillingTypeCode { get; set; }

		/// <summary>
		/// (Optional) Second party identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("secondPartyId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? SecondPartyId { get; set; }

		/// <summary>
		/// (Optional) Insurance company identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("insuranceCompanyId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? InsuranceCompanyId { get; set; }

		/// <summary>
		/// (Optional) Session identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("sessionId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? SessionId { get; set; }

		/// <summary>
		/// (Required) Currency identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("currencyId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid CurrencyId { get; set; }

		/// <summary>
		/// (Required) Currency exchange rate.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("currencyRate", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public double CurrencyRate { get; set; }

		/// <summary>
		/// (Optional) Cost centers assigned.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("costCenters", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<System.Guid> CostCenters { get; set; }

		/// <summary>
		/// (Optional) Remark or note about the invoice.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("remark", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Remark { get; set; }

		/// <summary>
		/// (Optional) Sale invoice identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("saleInvoiceId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? SaleInvoiceId { get; set; }

		/// <summary>
		/// (Optional) Purchase invoice identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("purchaseInvoiceId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? PurchaseInvoiceId { get; set; }

		/// <summary>
		/// (Optional) Sale request identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("saleRequestId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? SaleRequestId { get; set; }

		/// <summary>
		/// (Optional) Purchase request identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("purchaseRequestId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? PurchaseRequestId { get; set; }

		/// <summary>
		/// (Required) Current state identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("stateId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid StateId { get; set; }

		/// <summary>
		/// (Required) Transaction state enum value.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("statusCode", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public EnTransactionState StatusCode { get; set; }

		/// <summary>
		/// (Required) Template identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("templateId", Required = global::Newtonsoft.Json.Required.Always, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid TemplateId { get; set; }

		/// <summary>
		/// (Optional) Unique code.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("uniqueCode", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string UniqueCode { get; set; }

		/// <summary>
		/// (Optional) Market order identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("marketOrderId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? MarketOrderId { get; set; }

		/// <summary>
		/// (Optional) Source invoice identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("sourceInvoiceId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? SourceInvoiceId { get; set; }

		/// <summary>
		/// (Optional) Marketplace token identifier.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("marketTokenId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid? MarketTokenId { get; set; }

		/// <summary>
		/// (Optional) Deleted details identifiers.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("deletedDetails", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<System.Guid> DeletedDetails { get; set; }

		/// <summary>
		/// (Optional) Updated details.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("updatedDetails", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvoiceDetailDto> UpdatedDetails { get; set; }

		/// <summary>
		/// (Optional) Added details.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("addedDetails", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<InvoiceDetailDto> AddedDetails { get; set; }

		/// <summary>
		/// (Optional) Voucher details.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("voucherDetails", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<VoucherDetailDto> VoucherDetails { get; set; }

		/// <summary>
		/// (Optional) Deleted attachment IDs.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("deletedAttachments", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<System.Guid> DeletedAttachments { get; set; }

		/// <summary>
		/// (Optional) Updated attachments.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("updatedAttachments", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<AttachmentDto> UpdatedAttachments { get; set; }

		/// <summary>
		/// (Optional) Added attachments.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("addedAttachments", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<AttachmentDto> AddedAttachments { get; set; }

		/// <summary>
		/// Leaves all six change-set collections, CostCenters and VoucherDetails null, along with
		/// every optional Guid and string. A null collection is omitted from the JSON, while an
		/// empty one is written as []. For example, assigning an empty list to DeletedDetails emits
		/// "deletedDetails": [], but leaving it null emits no key. Required value members start at
		/// their type defaults and are always written.
		/// </summary>
		public InvoiceUpdateDto() {
		}
	}

}
