/*
 * An empty subclass; all it has is BaseViewModel's change notification.
 */
namespace CyriRel.ViewModels
{
    public class InfoViewModel : BaseViewModel
    {
    }
}
