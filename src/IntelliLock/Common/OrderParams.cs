namespace IntelliLock.Common;

using System;
using System.Collections;
using IntelliLock.Serialization;
using IntelliLock.Specifications;
using dorsanor.Dictionaries;

internal class OrderParams
{
    private DateTime mapperParams;

    private bool m_SetterParams;

    private bool infoParams;

    private int m_PublisherParams;

    private int _AuthenticationParams;

    private int m_DescriptorParams;

    private int expressionParams;

    private int connectionParams;

    private bool _ReaderParams;

    private bool _TemplateParams;

    private int m_PrototypeParams;

    private bool m_AdapterParams;

    private int schemaParams;

    private int _FacadeParams;

    private int m_WriterParams;

    private bool _ProductParams;

    private bool observerParams;

    private bool _SpecificationParams;

    private string _MerchantParams;

    private SortedList requestParams;

    private ExceptionBroadcasterDic _RefParams;

    private ExceptionBroadcasterDic m_RepositoryParams;

    private ExceptionBroadcasterDic _ValueParams;

    private ConsumerNumber m_PredicateParams;

    private bool m_DicParams;

    private string _ListenerParams;

    private bool attributeParams;

    private string codeParams;

    private bool stateParams;

    private bool strategyParams;

    private bool _SingletonParams;

    private bool _ContextParams;

    private bool valParams;

    private bool regParams;

    private bool itemParams;

    internal bool managerParams;

    internal ExceptionBroadcasterDic _CandidateParams;

    public bool FloatingLicense
    {
        get => attributeParams;
        set => attributeParams = value;
    }

    public string LicenseServer
    {
        get => _ListenerParams;
        set => _ListenerParams = value;
    }

    public DateTime ExpirationDate
    {
        get => mapperParams;
        set => mapperParams = value;
    }

    public int ExpirationDays
    {
        get => m_PublisherParams;
        set => m_PublisherParams = value;
    }

    public int Executions
    {
        get => m_DescriptorParams;
        set => m_DescriptorParams = value;
    }

    public int Runtime
    {
        get => m_PrototypeParams;
        set => m_PrototypeParams = value;
    }

    public int GlobalTime
    {
        get => schemaParams;
        set => schemaParams = value;
    }

    public int Instances
    {
        get => m_WriterParams;
        set => m_WriterParams = value;
    }

    public string HardwareID
    {
        get => _MerchantParams;
        set => _MerchantParams = value;
    }

    internal OrderParams()
    {
        mapperParams = DateTime.Now;
        _MerchantParams =
            BroadcasterBroadcasterSpec.ExpressionBroadcaster.refBroadcaster;
        requestParams = new SortedList();
        _ListenerParams = IntelliLock.Bridges.FieldWrapperBridge.CountWrapper(16592);
        codeParams = IntelliLock.Bridges.FieldWrapperBridge.CountWrapper(16592);
    }

    public SortedList DestroyMethod() => requestParams;

    public void ConnectMethod(SortedList e) => requestParams = e;

    public bool CheckBroadcaster() => FloatingLicense;

    public void AddBroadcaster(bool e) => FloatingLicense = e;

    public string RegisterBroadcaster() => codeParams;

    public void DestroyBroadcaster(string e) => codeParams = e;

    public ExceptionBroadcasterDic ResetBroadcaster()
    {
        if (managerParams)
        {
            var r = this._CandidateParams;
            if (
                r == ExceptionBroadcasterDic.REG_LICENSED_OR_TRIAL_DAYS_EXPIRED
                || r == ExceptionBroadcasterDic.REG_INVALID_LICENSE_KEY
                || r == ExceptionBroadcasterDic.REG_HW_ID_MISMATCH
                || r == ExceptionBroadcasterDic.REG_INVALID_KEY_HEADER
            )
            {
                return _CandidateParams;
            }
        }
        return this._RefParams;
    }

    public void LogoutBroadcaster(ExceptionBroadcasterDic e) => _RefParams = e;

    public ExceptionBroadcasterDic PrintBroadcaster() => m_RepositoryParams;

    public void AssetBroadcaster(ExceptionBroadcasterDic e) => m_RepositoryParams = e;

    public ExceptionBroadcasterDic CustomizeBroadcaster() => _ValueParams;

    public void SortBroadcaster(ExceptionBroadcasterDic e) => _ValueParams = e;

    public ConsumerNumber PushBroadcaster() => m_PredicateParams;

    public void RemoveBroadcaster(ConsumerNumber e) => m_PredicateParams = e;

    public bool RunMethod() => this.m_SetterParams;

    public void CloneMethod(bool e) => m_SetterParams = e;

    public bool CreateMethod() => infoParams;

    public void WriteMethod(bool e) => infoParams = e;

    public int IncludeMethod() => _AuthenticationParams;

    public void PopMethod(int e) => _AuthenticationParams = e;

    public int NewMethod() => connectionParams;

    public void PrepareMethod(int e) => connectionParams = e;

    public bool ReflectMethod() => _ReaderParams;

    public void RateMethod(bool e) => _ReaderParams = e;

    public bool ChangeMethod() => _TemplateParams;

    public void AwakeMethod(bool e) => _TemplateParams = e;

    public bool ResolveMethod() => m_AdapterParams;

    public void InstantiateMethod(bool e) => m_AdapterParams = e;

    public int InvokeMethod() => _FacadeParams;

    public void CallMethod(int e) => _FacadeParams = e;

    public bool ForgotMethod() => _ProductParams;

    public void SearchMethod(bool e) => _ProductParams = e;

    public bool InitMethod() => observerParams;

    public void ViewMethod(bool e) => observerParams = e;

    public bool CalculateBroadcaster() => m_DicParams;

    public void FillBroadcaster(bool e) => m_DicParams = e;

    public string ExcludeMethod()
    {
        try
        {
            bool lockTaken = false;
            object lockObject = null;
            try
            {
                System.Threading.Monitor.Enter(
                    lockObject = BroadcasterBroadcasterSpec.m_ConfigurationIndexer,
                    ref lockTaken
                );
                BroadcasterBroadcasterSpec.ViewDispatcher(true);
                BroadcasterBroadcasterSpec.EventService props = null;
                BroadcasterBroadcasterSpec.NewDispatcher(ref props, null, true);
                BroadcasterBroadcasterSpec.SelectDispatcher(ref props, this.GetType(), null);
                BroadcasterBroadcasterSpec.RateDispatcher(ref props, null, true);
                if (props == null)
                {
                    props = new BroadcasterBroadcasterSpec.EventService();
                }
                return props._DecoratorBroadcaster
                    .Replace(
                        IntelliLock.Bridges.FieldWrapperBridge.CountWrapper(25110),
                        IntelliLock.Bridges.FieldWrapperBridge.CountWrapper(20122)
                    );
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(lockObject);
                }
            }
        }
        catch { }
        return "";
    }

    public void ValidateMethod(string e)
    {
        if (!IntelliLock.Bridges.FieldWrapperBridge.QueryWrapper(368))
        {
            return;
        }
        try
        {
            bool lockTaken = false;
            object lockObject = null;
            try
            {
                System.Threading.Monitor.Enter(
                    lockObject = BroadcasterBroadcasterSpec.m_ConfigurationIndexer,
                    ref lockTaken
                );
                BroadcasterBroadcasterSpec.ViewDispatcher(true);
                BroadcasterBroadcasterSpec.EventService props = null;
                BroadcasterBroadcasterSpec.NewDispatcher(ref props, null, true);
                BroadcasterBroadcasterSpec.SelectDispatcher(ref props, this.GetType(), null);
                BroadcasterBroadcasterSpec.RateDispatcher(ref props, null, true);
                if (props == null)
                {
                    props = new BroadcasterBroadcasterSpec.EventService();
                }
                props._DecoratorBroadcaster = e.Replace(
                    IntelliLock.Bridges.FieldWrapperBridge.CountWrapper(20122),
                    IntelliLock.Bridges.FieldWrapperBridge.CountWrapper(25110)
                );
                BroadcasterBroadcasterSpec.ChangeDispatcher(
                    ref props,
                    this.GetType(),
                    true,
                    null
                );
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(lockObject);
                }
            }
        }
        catch { }
    }

    public bool PublishMethod() => _SpecificationParams;

    public void CheckMethod(bool e) => _SpecificationParams = e;

    public bool LogoutMethod() => stateParams;

    public void RestartMethod(bool e) => stateParams = e;

    public bool AssetMethod() => strategyParams;

    public void StopMethod(bool e) => strategyParams = e;

    public bool SortMethod() => _SingletonParams;

    public void CancelMethod(bool e) => _SingletonParams = e;

    public bool RemoveMethod() => _ContextParams;

    public void ManageMethod(bool e) => _ContextParams = e;

    public bool FillMethod() => valParams;

    public void GetMethod(bool e) => valParams = e;

    public bool SetMethod() => regParams;

    public void RevertMethod(bool e) => regParams = e;

    public bool FindParams() => itemParams;

    public void DefineParams(bool e) => itemParams = e;

    public int CloneParams() => expressionParams;

    public void VerifyParams(int e) => expressionParams = e;
}
