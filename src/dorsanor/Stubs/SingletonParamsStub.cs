namespace dorsanor.Stubs;

using IntelliLock.Common;

/// The licence runtime's public face: the licence information it holds, and the
/// event it raises when a check has ended.
internal static class SingletonParamsStub
{
    internal delegate void StructAuthenticationInstance();

    internal static event StructAuthenticationInstance CompareParams;

    internal static bool registryParams;

    private static OrderParams m_Params;

    internal static OrderParams ListParams() => m_Params ??= new OrderParams();

    internal static void InterruptParams() => CompareParams?.Invoke();
}
