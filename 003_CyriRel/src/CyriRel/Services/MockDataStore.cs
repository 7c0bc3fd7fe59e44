/*
 * Keeps MobileItem records in an in-memory list seeded with six sample entries, and exposes add,
 * update, delete and lookup through the IDataStore interface as tasks that are already complete.
 * Nothing is persisted, so every new instance starts again from the same six items with fresh
 * random Ids.
 */
using SYRENIA.Client.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyriRel.Services
{
    public class MockDataStore : IDataStore<MobileItem>
    {
        readonly List<MobileItem> items;

        public MockDataStore()
        {
            items = new List<MobileItem>()
            {
                new MobileItem { Id = Guid.NewGuid(), NameEnglish = "First item", Description="This is an item description." },
                new MobileItem { Id = Guid.NewGuid(), NameEnglish = "Second item", Description="This is an item description." },
                new MobileItem { Id = Guid.NewGuid(), NameEnglish = "Third item", Description="This is an item description." },
                new MobileItem { Id = Guid.NewGuid(), NameEnglish = "Fourth item", Description="This is an item description." },
                new MobileItem { Id = Guid.NewGuid(), NameEnglish = "Fifth item", Description="This is an item description." },
                new MobileItem { Id = Guid.NewGuid(), NameEnglish = "Sixth item", Description="This is an item description." }
            };
        }

        public async Task<bool> AddItemAsync(MobileItem item)
        {
            items.Add(item);

            return await Task.FromResult(true);
        }

        public async Task<bool> UpdateItemAsync(MobileItem item)
        {
            // Update works as remove-then-append, so the changed item moves to the end of the
            // list. If no Id matches, Remove gets null, removes nothing, and the item is added as
            // new.
            var oldItem = items.Where((MobileItem arg) => arg.Id == item.Id).FirstOrDefault();
            items.Remove(oldItem);
            items.Add(item);

            return await Task.FromResult(true);
        }

        public async Task<bool> DeleteItemAsync(Guid id)
        {
            var oldItem = items.Where((MobileItem arg) => arg.Id == id).FirstOrDefault();
            // If no Id matches, nothing is removed and the method still returns true.
            items.Remove(oldItem);

            return await Task.FromResult(true);
        }
        public async Task<MobileItem> GetItemAsync(Guid id)
        {
            return await Task.FromResult(items.FirstOrDefault(s => s.Id == id));
        }

        public async Task<IEnumerable<MobileItem>> GetItemsAsync(bool forceRefresh = false)
        {
            // Hands back the list itself, so callers see later adds and removals made through this
            // store.
            return await Task.FromResult(items);
        }
    }
}
