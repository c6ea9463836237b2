namespace IntelliLock.Specifications;

// SKELETON: compile-only placeholders for the licence runtime's missing members (issue 6 fills them).
using System;
using System.ComponentModel;
using System.Net;
using System.ServiceModel;

[ServiceContract]
internal interface hKbV0NIkrxmjDtgaD7cJbeLP
{
    [OperationContract]
    byte[] EIGwTGOrLkVIf0FnPhJw9iR(byte[] e);
}

internal partial class BroadcasterBroadcasterSpec : LicenseProvider
{
    internal License UpdateDispatcher(LicenseContext context, Type type, object instance, bool allowExceptions, bool a, bool b, bool c, string d, string e, object f, bool g, bool h, bool i) => throw new NotImplementedException();
    internal static string LoginDispatcher(bool a, bool b, bool c, bool d, bool e, bool f) => throw new NotImplementedException();
    internal static string ViewDispatcher(bool e) => throw new NotImplementedException();
    internal static void SelectDispatcher(ref EventService info, Type type, string e) => throw new NotImplementedException();
    internal static void RateDispatcher(ref EventService info, string e, bool j) => throw new NotImplementedException();
    internal static void PatchDispatcher(ref EventService info, string e, string j) => throw new NotImplementedException();
    internal static void ChangeDispatcher(ref EventService info, Type type, bool e, string j) => throw new NotImplementedException();
    internal static string MoveDispatcher(bool a, bool b, bool c, bool d, bool e, bool f, bool g) => throw new NotImplementedException();
    internal static string CallDispatcher(bool a, bool b, bool c, bool d, bool e, bool f, bool g) => throw new NotImplementedException();
    internal static string ForgotDispatcher(bool a, bool b, bool c, bool d, bool e, bool f, bool g) => throw new NotImplementedException();
    internal static string DisableDispatcher() => throw new NotImplementedException();
    internal static bool SortDispatcher(string e) => throw new NotImplementedException();
    internal static string CustomizeDispatcher() => throw new NotImplementedException();
    internal static bool PublishDispatcher(BridgeWrapperBridge key, byte[] data, byte[] signature) => throw new NotImplementedException();
    internal static BridgeWrapperBridge ReadDispatcher(string e, int bits) => throw new NotImplementedException();
    internal static void ShowMessage(string e) => throw new NotImplementedException();

    internal class ThreadPublisherModel : License
    {
        public ThreadPublisherModel(BroadcasterBroadcasterSpec owner, string key) => throw new NotImplementedException();
        public override string LicenseKey => throw new NotImplementedException();
        public override void Dispose() => throw new NotImplementedException();
    }

    internal class ClientMethod
    {
        internal static System.Threading.Timer propertyMethod;
        internal void StopIndexer(object e) => throw new NotImplementedException();
    }

    internal class WatcherService
    {
        internal string _RegistryMethod;
        internal NetTcpBinding m_TestsMethod;
        internal NetworkCredential _ComposerMethod;
        internal string m_CreatorMethod;
        internal System.Threading.Timer attributeMethod;
        public WatcherService(ulong a, byte[] b, Guid c, int d, string e, int f, MethodBroadcasterSpec g, hKbV0NIkrxmjDtgaD7cJbeLP h, ChannelFactory<hKbV0NIkrxmjDtgaD7cJbeLP> i) => throw new NotImplementedException();
        internal static void ResetIndexer(bool e) => throw new NotImplementedException();
        internal static void ExcludeIndexer() => throw new NotImplementedException();
        internal static void FlushIndexer(string e, WatcherService j) => throw new NotImplementedException();
        internal void RestartIndexer(object e) => throw new NotImplementedException();
    }

    internal class BridgeWrapperBridge
    {
        internal ImporterInfoTask structMethod, m_GlobalMethod, m_ExporterMethod, m_ParamMethod, m_EventMethod, watcherMethod, _AttrMethod, m_TokenizerMethod;
        public BridgeWrapperBridge(int bits) => throw new NotImplementedException();
    }

    internal partial class HelperMethodMap
    {
        internal void ViewIndexer(object e) => throw new NotImplementedException();
    }

    internal partial class ImporterInfoTask
    {
        internal uint m_ProcMethod;
        internal uint[] _ComparatorParams;
        public ImporterInfoTask(byte[] e) => throw new NotImplementedException();
        public static ImporterInfoTask operator %(ImporterInfoTask a, ImporterInfoTask b) => throw new NotImplementedException();
        public static uint operator %(ImporterInfoTask a, uint b) => throw new NotImplementedException();
        public static ImporterInfoTask operator *(ImporterInfoTask a, ImporterInfoTask b) => throw new NotImplementedException();
        public static bool operator ==(ImporterInfoTask a, uint b) => throw new NotImplementedException();
        public static bool operator !=(ImporterInfoTask a, uint b) => throw new NotImplementedException();
        public static explicit operator ImporterInfoTask(uint e) => throw new NotImplementedException();
        public static explicit operator ImporterInfoTask(int e) => throw new NotImplementedException();
        internal static ImporterInfoTask[] UpdateBroadcaster(ImporterInfoTask a, ImporterInfoTask b) => throw new NotImplementedException();
        public override bool Equals(object o) => throw new NotImplementedException();
        public override int GetHashCode() => throw new NotImplementedException();

        internal class DicIndexerSerializer
        {
            public DicIndexerSerializer(ImporterInfoTask modulus) => throw new NotImplementedException();
            internal ImporterInfoTask PopBroadcaster(ImporterInfoTask a, ImporterInfoTask b) => throw new NotImplementedException();
        }
    }
}
