/*
 * Declares a one-method contract for sending a file by name, returning bool.
 */
using System.Net.Sockets;
using System.IO.Ports;

namespace Bid.Common.Net
{
    public interface ISender
    {
        bool SendFile(string fileName);
    }
}
