namespace SYRENIA.Client.Common.Services
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// WorkFlowTransition.
    /// A WorkflowTransition decides the transition from a state to another state.
    /// Each transition has a set of rules, by which it decides the transition.
    /// It can contain
    /// 1) A set of AllowedUsers who can crate a transition.
    /// 2) A set of AllowedRoles
    /// 3) A set of ExceptUsers
    /// 4) A set of ExceptRoles
    /// 5) Or it will not contain any of the four and it will allow any body who has grant permission
    /// regarding the definitive properties of that transaction using this workflow. 
    /// 6) A set of conditions will be calculated 
    /// and if it succeeds transition happens else it won't happen and the state will stay the same.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class WorkFlowTransition
    {
        /// <summary>
        /// Mandatory, such as &quot;78980716-d6f5-a24b-976a-d23ef463a150&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;8LfN&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Tag { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> ModifiedByUserId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Mandatory, such as &quot;7060f916-b6b2-e753-d122-e298eddff18d&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("workFlowId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid WorkFlowId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("workFlow", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public WorkFlow WorkFlow { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;serving&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("nameEnglish", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameEnglish { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;?????????&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("nameOther", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameOther { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;<i class=&quot;fas fa-return&quot;></i>&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("icon", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Icon { get; set; }
        
        /// <summary>
        /// Mandatory, such as &quot;2580e7b0-affb-8140-9e60-dd040aacf42c&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("templateId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid TemplateId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("template", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public WorkFlowTemplate Template { get; set; }
        
        /// <summary>
        /// Mandatory, such as &quot;3a4d1e7d-4252-1340-91ca-49e10e8f5eea&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("fromStateId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid FromStateId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("fromState", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public WorkFlowState FromState { get; set; }
        
        /// <summary>
        /// Mandatory, such as &quot;758b7d3c-dbc2-76cf-b96d-8631f7b6c980&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("toStateId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid ToStateId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("toState", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public WorkFlowState ToState { get; set; }
        
        /// <summary>
        /// This is the list of users who can do this transition.
        /// Optional can be set later in this workflow
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("allowedUsers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> AllowedUsers { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;2aaa0fc2-2803-fb43-85ae-486402081a73&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("_AllowedUsers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string _AllowedUsers { get; set; }
        
        /// <summary>
        /// This is the list of roles which their users can do this transition.
        /// Optional can be set later in this workflow
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("allowedRoles", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> AllowedRoles { get; set; }
        
        /// <summary>
        /// example: 338ea7bc-b50a-3c46-948c-8c101fa34c8f
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("_AllowedRoles", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string _AllowedRoles { get; set; }
        
        /// <summary>
        /// This is the list of users who can not do this transition.
        /// Optional can be set later in this workflow
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("exceptUsers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> ExceptUsers { get; set; }
        
        /// <summary>
        /// example: ceb42c6a-238c-3447-8fa7-5f0e605ae0ce
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("_ExceptUsers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string _ExceptUsers { get; set; }
        
        /// <summary>
        /// This is the list of roles which their users can not do this transition.
        /// Optional can be set later in this workflow
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("exceptRoles", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<System.Guid> ExceptRoles { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;d8d2f972-6d0b-3c41-92a2-9777d4062b03&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("_ExceptRoles", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string _ExceptRoles { get; set; }
        
        /// <summary>
        /// This is the list of conditions which is calculated before doing the transition.
        /// If all of the conditions are met the transition happens.
        /// Otherwise the state won't alter and the transition won't happen
        /// Optional can be set later in this workflow
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("conditions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Conditions { get; set; }
        
        /// <summary>
        /// Optional such as [#grilled] = 0 where [#grilled] means how many red meat (grilled) are waiting for the serve.
        /// It is of type EnComboKey. We use # to define Transaction Level Keys and @ to define Master level keys.
        /// [$C] instead means how many red meats (grilled) are doneYou use $ keword to define a calculated property.
        /// This property is defined in AccTransactionStateConditions
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("_Conditions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string _Conditions { get; set; }
        
        /// <summary>
        /// This is the list of conditions which do the sweep after doing the transition.
        /// For example update the serving station.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("triggers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> Triggers { get; set; }
        
        /// <summary>
        /// example: ["{add:[#grilled] [#roasted] [#other] [#drink]}"]
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("_Triggers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string _Triggers { get; set; }
        
    }
    
    /// <summary>
    /// WorkFlowState.
    /// A state has a name. 
    /// For example Recieved, Assigned, Under Process, Done
    /// Then there are some transitions which define which state can go 
    /// to which state upon meeting a set of rules.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class WorkFlowState
    {
        /// <summary>
        /// Mandatory, such as &quot;d83a28ee-ef58-c74e-8638-6e8f58d93e4f&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;giGRK&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Tag { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> ModifiedByUserId { get; set; }
        
        /// <summary>
        /// Mandatory, such as &quot;bac1f045-67d6-3f40-8a14-7fe97639ddfe&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("workFlowId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid WorkFlowId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("workFlow", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public WorkFlow WorkFlow { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;b3454&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("nameEnglish", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameEnglish { get; set; }
        
        /// <summary>
        /// Optional, such as &quot;?????&quot;
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("nameOther", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameOther { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("statusCode", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnTransactionState StatusCode { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("initial", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Initial { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("final", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Final { get; set; }
        
        /// <summary>
        /// Any transaction which will alter the state of this transition
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("fromTransition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<WorkFlowTransition> FromTransition { get; set; }
        
        /// <summary>
        /// Any transaction which will end in this transition
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("toTransition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<WorkFlowTransition> ToTransition { get; set; }
        
        /// <summary>
        /// Accounting Transactions which are in this state
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("accTransactionMasters", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<AccTransactionMaster> AccTransactionMasters { get; set; }
        
        /// <summary>
        /// Inventory Transactions which are in this state
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("invTransactionMasters", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<InvTransactionMaster> InvTransactionMasters { get; set; }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.15.10.0 (NJsonSchema v10.6.10.0 (Newtonsoft.Json v12.0.0.0))")]
    public class WorkFlow
    {
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("tag", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Tag { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("rowVersion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public byte[] RowVersion { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModifiedBy { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("modifiedByUserId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> ModifiedByUserId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("isDeleted", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("organizationId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid OrganizationId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("organization", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenOrganization Organization { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("companyId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> CompanyId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("company", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenCompany Company { get; set; }
        
        /// <summary>
        /// Optional
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("branchId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.Guid> BranchId { get; set; }
        
        /// <summary>
        /// Mandatory
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("branch", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GenBranch Branch { get; set; }
        
        /// <summary>
        /// If true this user can read / write a resource by access type company
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("allowAccessToCompnies", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> AllowAccessToCompnies { get; set; }
        
        /// <summary>
        /// If true this user can read / write a resource by access type branch
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("allowAccessToBranches", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<bool> AllowAccessToBranches { get; set; }
        
        /// <summary>
        /// Optional such as proceed
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("nameEnglish", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameEnglish { get; set; }
        
        /// <summary>
        /// example: ??????? (??????)
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("nameOther", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameOther { get; set; }
        
        /// <summary>
        /// Optional list of states
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("states", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<WorkFlowState> States { get; set; }
        
        /// <summary>
        /// Optional list of transitions
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("transitions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<WorkFlowTransition> Transitions { get; set; }
        
        /// <summary>
        /// Books which are using this flow
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("books", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<GenBook> Books { get; set; }
        
    }
}
