/*
 * Describes a category with a nullable ParentId for nesting and a Type held as a plain int that no
 * enum binds.
 */
using System;

namespace Core.Common.Model.MobileModels.Interface
{
    public interface IItemCategory
    {
        Guid Id { get; set; }
        string NameEnglish { get; set; }
        string NameOther { get; set; }
        Guid? ParentId { get; set; }
        int Type { get; set; }
    }
}
