/*
 * Contract that sends a list of text lines to a printer at an IP address and port.
 */
using System.Collections.Generic;
namespace CyriRel.Services
{
    public interface IPrinter
    {
        void Print(string ipAddress, int port, IList<string> lineToPrint);
    }
}
