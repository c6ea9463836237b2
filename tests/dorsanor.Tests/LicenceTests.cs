using System.Net.Sockets;
using System.ServiceModel;
using IntelliLock.Adapter;
using IntelliLock.Bridges;
using IntelliLock.Common;
using IntelliLock.Specifications;
using dorsanor.Dictionaries;
using dorsanor.Stubs;
using Xunit;

namespace dorsanor.Tests
{
    // The runtime's own check, called silent (no message box) as every test here; the start calls it
    // through LicenseManager.Validate, which turns its null into a LicenseException.
    public class LicenceTests
    {
        private static System.ComponentModel.License Check(byte[] licence) =>
            new BroadcasterBroadcasterSpec().UpdateDispatcher(null, typeof(Program), null, true, true, false, false, "", "", licence, false, false, false);

        [Fact]
        public void MissingOrUnsignedLicenceIsRefused()
        {
            Assert.Null(Check(null));
            Assert.Equal(ExceptionBroadcasterDic.REG_INVALID_LICENSE_KEY, CustomerDispatcherAdapter.CollectParams());

            byte[] unsigned = { 4, 0, 0, 0, 1, 2, 3, 4, 65, 0, 66, 0 };
            Assert.Null(Check(unsigned));
            Assert.Equal(ExceptionBroadcasterDic.REG_INVALID_LICENSE_KEY, SingletonParamsStub.ListParams().ResetBroadcaster());
        }

        [Theory]
        [InlineData(false, ExceptionBroadcasterDic.REG_HW_ID_MISMATCH, ExceptionBroadcasterDic.ServerDenied, ExceptionBroadcasterDic.ServerDenied)]
        [InlineData(true, ExceptionBroadcasterDic.REG_HW_ID_MISMATCH, ExceptionBroadcasterDic.ServerDenied, ExceptionBroadcasterDic.REG_HW_ID_MISMATCH)]
        [InlineData(true, ExceptionBroadcasterDic.ServerError, ExceptionBroadcasterDic.ServerDenied, ExceptionBroadcasterDic.ServerDenied)]
        internal void StatusTakesTheLicenceVerdictOverTheServers(bool checkedLicence, ExceptionBroadcasterDic candidate, ExceptionBroadcasterDic overall, ExceptionBroadcasterDic expected)
        {
            OrderParams info = new OrderParams { managerParams = checkedLicence, _CandidateParams = candidate };
            info.LogoutBroadcaster(overall);
            Assert.Equal(expected, info.ResetBroadcaster());
        }

        [Fact]
        public void HardwareIdHasSixGroupsAndMatchesThisMachineOnly()
        {
            string id = DecoratorDispatcherAdapter.ReadBroadcaster(true, true, true, true, true, true);
            Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){5}$", id);
            Assert.Equal("0000", DecoratorDispatcherAdapter.ReadBroadcaster(true, true, true, true, false, true).Substring(0, 4));

            DecoratorDispatcherAdapter.PublishBroadcaster(id, out bool at5, out bool at20, out bool at10, out bool at15, out bool at0, out bool at25);
            Assert.True(at0 && at5 && at10 && at15 && at20 && at25);

            string other = id.Substring(0, 15) + (id.Substring(15, 4) == "FFFF" ? "EEEE" : "FFFF") + id.Substring(19);
            DecoratorDispatcherAdapter.PublishBroadcaster(other, out at5, out at20, out at10, out at15, out at0, out at25);
            Assert.False(at15);
            Assert.True(at0 && at5 && at20 && at25);
        }

        [Fact]
        public void RefusingServerIsServerDenied()
        {
            TcpListener probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string address = "net.tcp://127.0.0.1:" + port + "/";
            ServiceHost host = LicenceServer.RefusingLicenceServer.Start(address);
            try
            {
                BroadcasterBroadcasterSpec.MethodBroadcasterSpec spec = new BroadcasterBroadcasterSpec.MethodBroadcasterSpec { _InvocationBroadcaster = address };
                ExceptionBroadcasterDic status = ExceptionBroadcasterDic.Valid;
                Assert.False(BroadcasterBroadcasterSpec.IncludeDispatcher(new byte[32], new byte[20], spec, spec, ref status, true, true, out string session, SecurityMode.None, null));
                Assert.Equal(ExceptionBroadcasterDic.ServerDenied, status);
                Assert.Equal("", session);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
