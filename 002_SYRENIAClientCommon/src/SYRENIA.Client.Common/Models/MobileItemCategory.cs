/*
 * A SQLite category row keyed by Id; ParentId is nullable, so a category with no parent stores
 * null there.
 */
using Core.Common.Model.MobileModels.Interface;
using SQLite;
using System;

namespace SYRENIA.Client.Common.Models
{
    public class MobileItemCategory : IItemCategory
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        public string NameEnglish { get; set; }
        public string NameOther { get; set; }
        public Guid? ParentId { get; set; }
        public int Type { get; set; }
        public string Image { get; set; }
    }
}
