// Stand-in for the door controller (a device) behind each client: it takes the client's code, the door's number
// and a command, and answers the door's new state. Open gives Opened; any other command gives Closed.
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Devices;

public class DoorController : ITransientDependency
{
    public Task<string> CommandAsync(string clientCode, byte doorNum, string command) =>
        Task.FromResult(command == "Open" ? "Opened" : "Closed");
}
