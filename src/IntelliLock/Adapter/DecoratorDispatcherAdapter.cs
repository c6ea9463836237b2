namespace IntelliLock.Adapter;

using IntelliLock;
using IntelliLock.Specifications;

#nullable disable
internal class DecoratorDispatcherAdapter
{
    public static string ReadBroadcaster(bool e, bool j, bool ap, bool @as, bool at, bool ax)
    {
        bool lockTaken = false;
        object lockObject = null;
        try
        {
            System.Threading.Monitor.Enter(
                lockObject = BroadcasterBroadcasterSpec._ResolverIndexer,
                ref lockTaken
            );
            BroadcasterBroadcasterSpec.EnableDispatcher(false);
            return BroadcasterBroadcasterSpec.LoginDispatcher(e, ap, @as, j, at, ax);
        }
        finally
        {
            if (lockTaken)
            {
                System.Threading.Monitor.Exit(lockObject);
            }
        }
    }

    public static void PublishBroadcaster(
        string e,
        out bool j,
        out bool ap,
        out bool @as,
        out bool at,
        out bool ax,
        out bool bc
    )
    {
        if (IntelliLock.Bridges.FieldWrapperBridge.QueryWrapper(364))
        {
            j = ap = @as = at = ax = bc = false;
            return;
        }
        BroadcasterBroadcasterSpec.MethodBroadcasterSpec methodBroadcasterSpec = new BroadcasterBroadcasterSpec.MethodBroadcasterSpec();
        methodBroadcasterSpec.m_AccountBroadcaster = true;
        methodBroadcasterSpec._FilterBroadcaster = true;
        methodBroadcasterSpec._CallbackBroadcaster = true;
        methodBroadcasterSpec.m_InterpreterBroadcaster = true;
        methodBroadcasterSpec.proxyBroadcaster = true;
        methodBroadcasterSpec.m_ConfigBroadcaster = true;
        methodBroadcasterSpec.m_PrinterBroadcaster = e;
        bool flag = false;
        bool flag2 = false;
        bool flag3 = false;
        bool flag4 = false;
        bool flag5 = false;
        bool flag6 = false;
        BroadcasterBroadcasterSpec.InsertDispatcher(
            0,
            methodBroadcasterSpec,
            ref flag,
            ref flag2,
            ref flag3,
            ref flag4,
            ref flag5,
            ref flag6
        );
        j = flag;
        ap = flag4;
        @as = flag2;
        at = flag3;
        ax = flag5;
        bc = flag6;
    }
}
