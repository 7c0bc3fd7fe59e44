namespace SYRENIA.Client.Common.Services {
    using System = global::System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class Market {
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tag", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Tag { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? ModifiedByUserId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("organizationId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid OrganizationId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("organization", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenOrganization Organization { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("companyId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? CompanyId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("company", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenCompany Company { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("branchId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? BranchId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("branch", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenBranch Branch { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("allowAccessToCompnies", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? AllowAccessToCompnies { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("allowAccessToBranches", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? AllowAccessToBranches { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("nameEnglish", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameEnglish { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("nameOther", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameOther { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("token", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Token { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("defautlUserName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DefautlUserName { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("defaultUserPassword", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DefaultUserPassword { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("phoneNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PhoneNumber { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("address", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Address { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("email", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Email { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("operatingSchedule", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OperatingSchedule { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("enableNewsLetterSubscription", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool EnableNewsLetterSubscription { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("maxDeliveryDistance", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int MaxDeliveryDistance { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("paymentProcessType", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnPaymentProcessingType PaymentProcessType { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stripeAccountId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StripeAccountId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("options", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Options { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("smFacebook", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmFacebook { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("smInstagram", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmInstagram { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("smLindkedin", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmLindkedin { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("smSnapshot", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmSnapshot { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("smTwitter", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmTwitter { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("smWhatsapp", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmWhatsapp { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("smYoutube", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmYoutube { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("header", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Header { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("logo", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Logo { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("itemNameLen", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ItemNameLen { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("latitude", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Latitude { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("longitude", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Longitude { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("smPintrest", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SmPintrest { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("marketTypes", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MarketTypes { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("contactUs", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ContactUs { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("aboutUs", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AboutUs { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("payment", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Payment { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("paymentPolicy", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PaymentPolicy { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("delivery", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Delivery { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("deliveryPolicy", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DeliveryPolicy { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("returnPolicy", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReturnPolicy { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("privacyPolicy", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PrivacyPolicy { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("serviceAgreement", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ServiceAgreement { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("terms", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Terms { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("orderHeader", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderHeader { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("orderFooter", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrderFooter { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("images", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MarketImage> Images { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("specialProducts", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MarketSpecialProduct> SpecialProducts { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("brands", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MarketBrand> Brands { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("productRatings", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MarketProductRating> ProductRatings { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("specialOffers", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MarketSpecialOffer> SpecialOffers { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("orders", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MarketOrder> Orders { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("customers", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MarketCustomer> Customers { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("deliveryMethods", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MarketDeliveryMethod> DeliveryMethods { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("processStatuses", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MarketProcessStatus> ProcessStatuses { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("category", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MarketCategory> Category { get; set; }
    }
}
