/*
 * Declares an empty view model that holds no state and whose constructor does nothing.
 */
using CyriRel.Models;
using CyriRel.Views;

namespace CyriRel.ViewModels
{
    public class UserItemsViewModel
    {
        public UserItemsViewModel()
        {
        }
    }
}
