namespace IntelliLock.Adapter;

using IntelliLock.Common;
using dorsanor.Dictionaries;
using dorsanor.Stubs;

internal static class CustomerDispatcherAdapter
{
    public static OrderParams WriteParams() => SingletonParamsStub.ListParams();

    public static ExceptionBroadcasterDic CollectParams() =>
        SingletonParamsStub.ListParams().ResetBroadcaster();
}
