/*
 * Platform hook for showing a short message; LoadCategoryList calls it after a load.
 */
namespace CyriRel.Services.Interfaces
{
    public interface IToast
    {
        void MakeToast(string message);
    }
}
