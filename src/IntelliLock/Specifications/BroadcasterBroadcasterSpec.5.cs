using System;
using System.Diagnostics;
using System.IO;
using IntelliLock.Serialization;
using System.Threading;
using System.Text;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml;
using System.Collections.Generic;
using IntelliLock.Bridges;

namespace IntelliLock.Specifications
{
    internal partial class BroadcasterBroadcasterSpec : LicenseProvider
    {

        internal partial class MethodBroadcasterSpec
        {

            private static Dictionary<string, int> keyIndexMap;

            internal bool ReflectIndexer(byte[] e)
            {
                try
                {
                    MemoryStream j = new MemoryStream(e);
                    BinaryReader ap = new BinaryReader(j);

                    j.Position = 0;
                    byte[] @as = ap.ReadBytes(ap.ReadInt32());
                    byte[] at = ap.ReadBytes((int)(j.Length - 4 - @as.Length));
                    ap.Close();
                    string ax = Encoding.Unicode.GetString(at, 0, at.Length);

                    helperBroadcaster.Clear();
                    _InfoMethod.Clear();

                    string[] bc;

                    int bo;

                    string bp;
                    string[] bq;
                    int br;
                    bc = ax.Split('|');

                    for (bo = 0; bo < bc.Length / 2; bo++)
                    {
                        string bu = bc[bo * 2];
                        if (bu == null) continue;

                        if (keyIndexMap == null)
                        {
                            keyIndexMap = new Dictionary<string, int>(72)
                            {
                                { FieldWrapperBridge.CountWrapper(22740), 0 },
                                { FieldWrapperBridge.CountWrapper(22784), 1 },
                                { FieldWrapperBridge.CountWrapper(22818), 2 },
                                { FieldWrapperBridge.CountWrapper(22860), 3 },
                                { FieldWrapperBridge.CountWrapper(22888), 4 },
                                { FieldWrapperBridge.CountWrapper(22908), 5 },
                                { FieldWrapperBridge.CountWrapper(22930), 6 },
                                { FieldWrapperBridge.CountWrapper(22952), 7 },
                                { FieldWrapperBridge.CountWrapper(22978), 8 },
                                { FieldWrapperBridge.CountWrapper(23006), 9 },
                                { FieldWrapperBridge.CountWrapper(23016), 10 },
                                { FieldWrapperBridge.CountWrapper(23026), 11 },
                                { FieldWrapperBridge.CountWrapper(23038), 12 },
                                { FieldWrapperBridge.CountWrapper(23046), 13 },
                                { FieldWrapperBridge.CountWrapper(23070), 14 },
                                { FieldWrapperBridge.CountWrapper(23096), 15 },
                                { FieldWrapperBridge.CountWrapper(23122), 16 },
                                { FieldWrapperBridge.CountWrapper(23132), 17 },
                                { FieldWrapperBridge.CountWrapper(23154), 18 },
                                { FieldWrapperBridge.CountWrapper(23182), 19 },
                                { FieldWrapperBridge.CountWrapper(23202), 20 },
                                { FieldWrapperBridge.CountWrapper(23232), 21 },
                                { FieldWrapperBridge.CountWrapper(23266), 22 },
                                { FieldWrapperBridge.CountWrapper(23300), 23 },
                                { FieldWrapperBridge.CountWrapper(23324), 24 },
                                { FieldWrapperBridge.CountWrapper(23368), 25 },
                                { FieldWrapperBridge.CountWrapper(23400), 26 },
                                { FieldWrapperBridge.CountWrapper(23438), 27 },
                                { FieldWrapperBridge.CountWrapper(23470), 28 },
                                { FieldWrapperBridge.CountWrapper(23514), 29 },
                                { FieldWrapperBridge.CountWrapper(23546), 30 },
                                { FieldWrapperBridge.CountWrapper(23590), 31 },
                                { FieldWrapperBridge.CountWrapper(23614), 32 },
                                { FieldWrapperBridge.CountWrapper(23650), 33 },
                                { FieldWrapperBridge.CountWrapper(23668), 34 },
                                { FieldWrapperBridge.CountWrapper(23698), 35 },
                                { FieldWrapperBridge.CountWrapper(23722), 36 },
                                { FieldWrapperBridge.CountWrapper(23758), 37 },
                                { FieldWrapperBridge.CountWrapper(23780), 38 },
                                { FieldWrapperBridge.CountWrapper(23814), 39 },
                                { FieldWrapperBridge.CountWrapper(23830), 40 },
                                { FieldWrapperBridge.CountWrapper(23878), 41 },
                                { FieldWrapperBridge.CountWrapper(23932), 42 },
                                { FieldWrapperBridge.CountWrapper(23958), 43 },
                                { FieldWrapperBridge.CountWrapper(23992), 44 },
                                { FieldWrapperBridge.CountWrapper(24040), 45 },
                                { FieldWrapperBridge.CountWrapper(24066), 46 },
                                { FieldWrapperBridge.CountWrapper(24092), 47 },
                                { FieldWrapperBridge.CountWrapper(24130), 48 },
                                { FieldWrapperBridge.CountWrapper(24176), 49 },
                                { FieldWrapperBridge.CountWrapper(24212), 50 },
                                { FieldWrapperBridge.CountWrapper(24242), 51 },
                                { FieldWrapperBridge.CountWrapper(24266), 52 },
                                { FieldWrapperBridge.CountWrapper(24306), 53 },
                                { FieldWrapperBridge.CountWrapper(24346), 54 },
                                { FieldWrapperBridge.CountWrapper(24390), 55 },
                                { FieldWrapperBridge.CountWrapper(24422), 56 },
                                { FieldWrapperBridge.CountWrapper(24460), 57 },
                                { FieldWrapperBridge.CountWrapper(24498), 58 },
                                { FieldWrapperBridge.CountWrapper(24548), 59 },
                                { FieldWrapperBridge.CountWrapper(24606), 60 },
                                { FieldWrapperBridge.CountWrapper(24654), 61 },
                                { FieldWrapperBridge.CountWrapper(24696), 62 },
                                { FieldWrapperBridge.CountWrapper(24732), 63 },
                                { FieldWrapperBridge.CountWrapper(24784), 64 },
                                { FieldWrapperBridge.CountWrapper(24840), 65 },
                                { FieldWrapperBridge.CountWrapper(24892), 66 },
                                { FieldWrapperBridge.CountWrapper(24936), 67 },
                                { FieldWrapperBridge.CountWrapper(24966), 68 },
                                { FieldWrapperBridge.CountWrapper(25010), 69 },
                                { FieldWrapperBridge.CountWrapper(25054), 70 },
                                { FieldWrapperBridge.CountWrapper(25080), 71 }
                            };
                        }

                        int bv;
                        if (!keyIndexMap.TryGetValue(bu, out bv)) continue;

                        switch (bv) 
                        {
                            case 0:
                                m_RecordBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 1:
                                _DatabaseBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 2:
                                _AlgoBroadcaster = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 3:
                                _InvocationBroadcaster = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 4:
                                policyBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 5:
                                _UtilsBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 6:
                                m_ClassBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 7:
                                _ReponseBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 8:
                                m_ErrorBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 9:
                                proxyBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 10:
                                _FilterBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 11:
                                m_AccountBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 12:
                                m_ConfigBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 13:
                                m_ImporterBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 14:
                                poolBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 15:
                                m_VisitorBroadcaster = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 16:
                                _CallbackBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 17:
                                m_InterpreterBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 18:
                                m_CollectionBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 19:
                                testBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 20:
                                _ConfigurationBroadcaster = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 21:
                                _ResolverBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 22:
                                m_ContainerBroadcaster = PatchIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 23:
                                m_PrinterBroadcaster = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 24:
                                m_FieldBroadcaster = PatchIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 25:
                                _IteratorBroadcaster = PatchIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 26:
                                factoryBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 27:
                                m_BridgeBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 28:
                                _BaseBroadcaster = PatchIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 29:
                                mappingBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 30:
                                exceptionBroadcaster = AwakeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 31:
                                m_MockBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 32:
                                _WorkerBroadcaster = PatchIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 33:
                                identifierBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 34:
                                m_SystemBroadcaster = PatchIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 35:
                                m_RulesBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 36:
                                stubBroadcaster = PatchIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 37:
                                m_MessageBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 38:
                                mapBroadcaster = PatchIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 39:
                                _ConsumerBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 40:
                                serverBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 41:
                                _QueueBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 42:
                                _TagBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 43:
                                _InitializerBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 44:
                                producerBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 45:
                                _ListBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 46:
                                m_SerializerBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 47:
                                m_RoleBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 48:
                                m_ParameterBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 49:
                                _StatusBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 50:
                                m_StructBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 51:
                                globalBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 52:
                                exporterBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 53:
                                _EventBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 54:
                                paramBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 55:
                                serviceBroadcaster = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 56:
                                _WatcherBroadcaster = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 57:
                                attrBroadcaster = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 58:
                                m_TokenizerBroadcaster = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 59:
                                m_ProcBroadcaster = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 60:
                                m_ComparatorMethod = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 61:
                                m_WrapperMethod = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 62:
                                indexerMethod = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 63:
                                broadcasterMethod = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 64:
                                methodMethod = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 65:
                                paramsMethod = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 66:
                                _DispatcherMethod = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 67:
                                m_TaskMethod = RateIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 68:
                                _OrderMethod = PatchIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 69:
                                _MapperMethod = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 70:
                                m_SetterMethod = ChangeIndexer(bc[bo * 2 + 1]);
                                continue;
                            case 71:
                                bp = ChangeIndexer(bc[bo * 2 + 1]);
                                bq = bp.Split('|');

                                for (br = 0; br < bq.Length / 2; br++)
                                {
                                    _InfoMethod.Add(bq[br * 2].Replace(FieldWrapperBridge.CountWrapper(25110), FieldWrapperBridge.CountWrapper(20122)), bq[br * 2 + 1].Replace(FieldWrapperBridge.CountWrapper(25110), FieldWrapperBridge.CountWrapper(20122)));
                                }

                                continue;
                        }
                    }

                    if (m_BridgeBroadcaster | mappingBroadcaster | m_MockBroadcaster | identifierBroadcaster | m_RulesBroadcaster | m_MessageBroadcaster) _ConsumerBroadcaster = false;
                }
                catch
                {
                    return false;
                }
                return true;
            }

            internal bool RateIndexer(string e)
            {
                if (e == FieldWrapperBridge.CountWrapper(7472)) return true;
                else return false;
            }

            internal int PatchIndexer(string e)
            {
                return Convert.ToInt32(e);
            }

            internal string ChangeIndexer(string e)
            {

                if (e.Length != 0)
                {
                    byte[] j = Convert.FromBase64String(e);
                    return Encoding.Unicode.GetString(j, 0, j.Length).Trim();
                }

                else return "";

            }

            internal DateTime AwakeIndexer(string e)
            {
                string j = e.Substring(0, 4);
                string ap = e.Substring(4, 2);
                string @as = e.Substring(6, 2);

                return new DateTime(Convert.ToInt32(j), Convert.ToInt32(ap), Convert.ToInt32(@as));
            }

            static MethodBroadcasterSpec() => PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            internal static bool UpdateIndexer()
            {

                return true;

            }

            internal static bool CalcIndexer()
            {

                return false;
            }

        }

        internal class AuthenticationMethod
        {
            private object m_DescriptorMethod;

            public AuthenticationMethod(string e)
            {
                PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

                m_DescriptorMethod = new ExpressionMethod(e);
            }

            public byte[] VisitIndexer(byte[] e) => ((ExpressionMethod)m_DescriptorMethod).Activate(e);
        }

        [WebServiceBinding(Name = "ActivationServiceSoap", Namespace = "http://tempuri.org/")]
        [DebuggerStepThrough]
        [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
        [DesignerCategory("code")]
        internal class ExpressionMethod : SoapHttpClientProtocol
        {

            private SendOrPostCallback _ConnectionMethod;

            private TemplateMethod _ReaderMethod;

            public ExpressionMethod(string e)
            {

                PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();
                Url = e;
            }

            public event TemplateMethod LoginIndexer
            {

                add
                {
                    TemplateMethod e = _ReaderMethod;
                    TemplateMethod j;

                    do
                    {
                        j = e;
                        TemplateMethod ap = (TemplateMethod)Delegate.Combine(j, value);
                        e = Interlocked.CompareExchange(ref _ReaderMethod, ap, j);

                    }
                    while ((object)e != (object)j);
                }

                remove
                {
                    TemplateMethod e = _ReaderMethod;
                    TemplateMethod j;

                    do
                    {
                        j = e;
                        TemplateMethod ap = (TemplateMethod)Delegate.Remove(j, value);
                        e = Interlocked.CompareExchange(ref _ReaderMethod, ap, j);

                    }

                    while ((object)e != (object)j);
                }
            }

            [SoapDocumentMethod("http://tempuri.org/Activate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
            [return: XmlElement(DataType = "base64Binary")]
            public byte[] Activate([XmlElement(DataType = "base64Binary")] byte[] license)
            {

                string @as = FieldWrapperBridge.CountWrapper(25126);
                object[] e;
                object[] j= new object[] { license };
                {
                    e = Invoke(@as, j);
                }

                return ((byte[])(e[0]));
            }

           
            public IAsyncResult ResolveIndexer(byte[] e, AsyncCallback j, object ap)
            {

                string ax = FieldWrapperBridge.CountWrapper(25126);
                object[] @as = new object[] {e};

                return BeginInvoke(ax, @as, j, ap);
            }

            public byte[] InstantiateIndexer(IAsyncResult e)
            {
                object[] j = EndInvoke(e);

                return ((byte[])(j[0]));
            }

            public void QueryIndexer(byte[] e) => CompareIndexer(e, (object)null);

            public void CompareIndexer(byte[] e, object j)
            {

                if (_ConnectionMethod == null)
                    _ConnectionMethod = new SendOrPostCallback(CountIndexer);
                string at = FieldWrapperBridge.CountWrapper(25126);
                object[] ap = new object[] { e };
                InvokeAsync(at, ap, _ConnectionMethod, j);
            }

            private void CountIndexer(object e)
            {

                if (_ReaderMethod != null)
                {
                    InvokeCompletedEventArgs j = (InvokeCompletedEventArgs)e;
                    _ReaderMethod(this, new PrototypeMethod(j.Results, j.Error, j.Cancelled, j.UserState));
                }
            }

            public void InvokeIndexer(object e) => CancelAsync(e);

        }

        [DebuggerStepThrough]
        [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
        [DesignerCategory("code")]
        internal class PrototypeMethod : AsyncCompletedEventArgs
        {
            private object[] _AdapterMethod;

            internal PrototypeMethod(object[] e, Exception j, bool ap, object @as) : base(j, ap, @as)
            {
                PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

                _AdapterMethod = e;
            }

            public byte[] GetResult()
            {

                RaiseExceptionIfNecessary();
                return ((byte[])(_AdapterMethod[0]));
            }
        }

        private class PolicyOrderMapper
        {

            internal static System.Threading.Timer schemaMethod;

            private static bool _FacadeMethod;
            private static object _WriterMethod;

            internal static void ForgotIndexer(object e)
            {
                bool j = false;

                object ap = default;
                try
                {
                    Monitor.Enter(ap = _WriterMethod, ref j);
                    if (!_FacadeMethod)
                        if (serviceIndexer)
                        {
                            _FacadeMethod = true;

                            EnableDispatcher(true);
                            SearchIndexer();
                        }
                }
                finally
                {

                    if (j) Monitor.Exit(ap);
                }

            }

            public static void SearchIndexer()
            {

                if (schemaMethod != null) ((IDisposable)schemaMethod).Dispose();
                schemaMethod = null;
            }

            public PolicyOrderMapper() => PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

            static PolicyOrderMapper()
            {
                PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();
                _FacadeMethod = false;
                _WriterMethod = new object();
            }

        }

        internal partial class HelperMethodMap
        {

            internal static HelperMethodMap _ProductMethod;

            internal Timer m_ObserverMethod;
            private ulong m_SpecificationMethod;
            private byte[] merchantMethod;
            private int _RequestMethod;
            private string _RefMethod;
            private DateTime _RepositoryMethod;
            private Guid _ValueMethod;
            private int predicateMethod;
            private MethodBroadcasterSpec _DicMethod;

            internal static void MoveIndexer(MethodBroadcasterSpec e)
            {
                if (e.paramBroadcaster)
                {
                    string j = e.methodMethod;

                    if (e._InitializerBroadcaster)
                    {
                        if (m_ParameterIndexer) ClientMethod.propertyMethod = new System.Threading.Timer(new ClientMethod().StopIndexer, null, statusIndexer, (int)30e3);

                        try
                        {
                            ResolveDispatcher(Process.GetCurrentProcess().MainWindowHandle, false);
                        }

                        catch { }
                    }

                    ShowMessage(j);
                }

                if (e._InitializerBroadcaster)
                {

                    try
                    {
                        CompareDispatcher(CountDispatcher(), 0x00000001);
                    }
                    catch { }

                }
            }

            public HelperMethodMap(ulong e, byte[] j, Guid ap, int @as, string at, int ax, MethodBroadcasterSpec bc)
            {
                PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();

                m_SpecificationMethod = e;
                merchantMethod = j;
                _ValueMethod = ap;
                _RequestMethod = @as;
                _RefMethod = at;
                predicateMethod = ax;
                _DicMethod = bc;
                _RepositoryMethod = DateTime.Now;
            }


            public void InitIndexer()
            {

                if (m_ObserverMethod != null)
                {
                    try
                    {
                        m_ObserverMethod.Change(-1, -1);
                        m_ObserverMethod.Dispose();
                        m_ObserverMethod = null;
                    }
                    catch
                    {
                    }
                }
                _ProductMethod = null;
            }

        }

    }
}
