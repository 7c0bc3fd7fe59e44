/*
 * Single asynchronous print operation that returns an integer result.
 */
using System.Threading.Tasks;

namespace CyriRel.Services.Interfaces
{
    public interface IPrint
    {
        Task<int> Print();
    }
}
