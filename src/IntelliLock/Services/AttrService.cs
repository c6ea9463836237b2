namespace IntelliLock.Services;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[AttributeUsage(
    AttributeTargets.Assembly
        | AttributeTargets.Class
        | AttributeTargets.Struct
        | AttributeTargets.Enum
        | AttributeTargets.Method
        | AttributeTargets.Property
        | AttributeTargets.Field
        | AttributeTargets.Event
        | AttributeTargets.Interface
        | AttributeTargets.Parameter
        | AttributeTargets.Delegate,
    AllowMultiple = true,
    Inherited = false
)]
[ComVisible(true)]
internal sealed class AttrService : Attribute
{
    private bool m_IndexerParams;

    private bool broadcasterParams;

    private bool m_MethodParams;

    private string paramsParams;

    public AttrService()
    {
        this.m_IndexerParams = true;
        this.broadcasterParams = true;
        this.m_MethodParams = true;
        this.paramsParams = "";
    }

    public bool CallBroadcaster() => m_IndexerParams;

    public void DisableBroadcaster(bool e) => m_IndexerParams = e;

    public bool LoginBroadcaster() => broadcasterParams;

    public void ForgotBroadcaster(bool e) => broadcasterParams = e;

    public string MoveBroadcaster() => paramsParams;

    public void InitBroadcaster(string e) => paramsParams = e;

    public bool DeleteBroadcaster() => m_MethodParams;

    public void ExcludeBroadcaster(bool e) => m_MethodParams = e;
}
