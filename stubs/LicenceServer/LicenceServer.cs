// STAND-IN for the licence server, which cannot be had: its floating-licence web service (the WCF
// contract hKbV0NIkrxmjDtgaD7cJbeLP that the runtime's IncludeDispatcher calls over net.tcp). It
// runs on this machine only, at the address it is given (e.g. net.tcp://127.0.0.1:PORT/), and
// refuses every request: the reply's first byte is 1, which the runtime reads as ServerDenied.
namespace LicenceServer
{
    using System.ServiceModel;

    /// <summary>The runtime's contract, by its names (WCF matches contracts by name, not by type).</summary>
    [ServiceContract(Name = "hKbV0NIkrxmjDtgaD7cJbeLP")]
    public interface ILicenceService
    {
        [OperationContract(Name = "EIGwTGOrLkVIf0FnPhJw9iR")]
        byte[] Request(byte[] request);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class RefusingLicenceServer : ILicenceService
    {
        public byte[] Request(byte[] request) => new byte[] { 1 };

        /// <summary>Hosts the refusing service at address (binding without security, as the runtime's default).</summary>
        public static ServiceHost Start(string address)
        {
            ServiceHost host = new ServiceHost(new RefusingLicenceServer());
            host.AddServiceEndpoint(typeof(ILicenceService), new NetTcpBinding(SecurityMode.None), address);
            host.Open();
            return host;
        }
    }
}
