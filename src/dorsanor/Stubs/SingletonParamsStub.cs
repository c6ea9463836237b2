namespace dorsanor.Stubs;

using IntelliLock.Common;

internal static class SingletonParamsStub
{
    internal delegate void StructAuthenticationInstance();

    internal static event StructAuthenticationInstance CompareParams;

    internal static bool registryParams;

    internal static OrderParams ListParams() => throw new System.NotImplementedException();

    internal static void InterruptParams() => throw new System.NotImplementedException();
}
