/*
 * Two attributes that may sit only on fields and just hold the strings passed in; they have no
 * behavior, so code that wants the names, code or cache name must read them by reflection.
 */
using System;

namespace Core.Common.Helpers
{
    [AttributeUsage(AttributeTargets.Field)]
    public class CustomConstAttributes : Attribute
    {
        public string EnglishName { get; }
        public string OtherName { get; }
        public string Code { get; }

        public CustomConstAttributes(string englishName, string otherName)
        {
            EnglishName = englishName;
            OtherName = otherName;
        }

        /// <summary>
        /// Runs the two-argument constructor first, then sets Code; with the two-argument form Code
        /// stays null.
        /// </summary>
        public CustomConstAttributes(string englishName, string otherName, string code) : this(englishName, otherName)
        {
            Code = code;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class CacheName : Attribute
    {
        public string Name { get; }

        public CacheName(string name)
        {
            Name = name;
        }
    }
}
