namespace IntelliLock.Specifications;

/*
 * The check itself (UpdateDispatcher) and what it rests on: the hardware fingerprint, the stored
 * usage record, the licence's signature, the licence placeholder, the server sessions and the
 * big integer that the key arithmetic in .6.cs works on.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Numerics;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using IntelliLock.Bridges;
using IntelliLock.Common;
using Microsoft.Win32;
using dorsanor.Dictionaries;
using dorsanor.Stubs;

/// <summary>The licence server's web service (WCF): one request, one reply.</summary>
[ServiceContract]
internal interface hKbV0NIkrxmjDtgaD7cJbeLP
{
    [OperationContract]
    byte[] EIGwTGOrLkVIf0FnPhJw9iR(byte[] e);
}

internal partial class BroadcasterBroadcasterSpec : LicenseProvider
{
    /// <summary>
    /// Reads the licence (the data passed in, else the first licence file found by CancelWrapper,
    /// PushWrapper or RemoveWrapper for fileName), checks its signature (NewIndexer), takes its
    /// settings (ReflectIndexer), applies the locks they switch on (SearchDispatcher) and, when the
    /// licence names one, asks the activation or floating-licence server. The verdict goes into
    /// the licence information; a refusal shows its message unless silent and gives null, which
    /// LicenseManager turns into a LicenseException. b, c, e, g, h and i are passed by the callers
    /// and not needed by this check.
    /// </summary>
    internal License UpdateDispatcher(LicenseContext context, Type type, object instance, bool allowExceptions, bool silent, bool b, bool c, string fileName, string e, object licenceData, bool g, bool h, bool i)
    {
        OrderParams info = SingletonParamsStub.ListParams();
        MethodBroadcasterSpec spec = new MethodBroadcasterSpec();
        m_StructIndexer = spec;
        EnableDispatcher(false);
        byte[] data = licenceData as byte[];
        foreach (string path in new[] { CancelWrapper(fileName), PushWrapper(fileName), RemoveWrapper(fileName) })
        {
            if (data == null && File.Exists(path))
                data = File.ReadAllBytes(path);
        }
        ExceptionBroadcasterDic status = ExceptionBroadcasterDic.REG_INVALID_LICENSE_KEY;
        string message = spec._WatcherBroadcaster;
        if (data != null && spec.NewIndexer(data))
        {
            if (spec.ReflectIndexer(data))
                status = SearchDispatcher(spec, type, info, ref message);
            else
                status = ExceptionBroadcasterDic.REG_INVALID_KEY_HEADER;
        }
        info.managerParams = true;
        info._CandidateParams = status;
        // The servers show their own refusal, so message is cleared when they refuse.
        if (status == ExceptionBroadcasterDic.Valid && spec.m_RecordBroadcaster && !CollectDispatcher(identifierIndexer, _SystemIndexer, FieldWrapperBridge.InstantiateWrapper(data), spec, spec, ref status, silent))
            message = null;
        if (status == ExceptionBroadcasterDic.Valid && spec._DatabaseBroadcaster && !IncludeDispatcher(identifierIndexer, data, spec, spec, ref status, silent, true, out string sessionId, SecurityMode.None, null))
            message = null;
        info.LogoutBroadcaster(status);
        info.ExpirationDate = spec.exceptionBroadcaster;
        info.ExpirationDays = spec._BaseBroadcaster;
        info.Executions = spec._WorkerBroadcaster;
        info.Runtime = spec.m_SystemBroadcaster;
        info.GlobalTime = spec.stubBroadcaster;
        info.Instances = spec.mapBroadcaster;
        info.HardwareID = spec.m_PrinterBroadcaster;
        info.FloatingLicense = spec._DatabaseBroadcaster;
        info.LicenseServer = spec._InvocationBroadcaster;
        info.ConnectMethod(new SortedList(spec._InfoMethod));
        info.CloneMethod(spec.mappingBroadcaster);
        info.WriteMethod(spec.m_BridgeBroadcaster);
        if (status != ExceptionBroadcasterDic.Valid)
        {
            if (!silent && message != null)
                ShowMessage(message);
            return null;
        }
        return new ThreadPublisherModel(this, Convert.ToBase64String(data));
    }

    /// <summary>
    /// The locks of a signed licence: its hardware id (when it names one, with _IteratorBroadcaster
    /// groups allowed to differ), its expiry date, and the days and executions counted in the
    /// usage record, which is read from every store and written back. A clock set back before the
    /// last recorded day counts as expired.
    /// </summary>
    private static ExceptionBroadcasterDic SearchDispatcher(MethodBroadcasterSpec spec, Type type, OrderParams info, ref string message)
    {
        bool at5 = false, at10 = false, at15 = false, at20 = false, at0 = false, at25 = false;
        if (spec.m_PrinterBroadcaster != ExpressionBroadcaster.refBroadcaster && !InsertDispatcher(spec._IteratorBroadcaster, spec, ref at5, ref at10, ref at15, ref at20, ref at0, ref at25))
        {
            message = spec.m_TokenizerBroadcaster;
            return ExceptionBroadcasterDic.REG_HW_ID_MISMATCH;
        }
        EventService record = null;
        ViewDispatcher(true);
        NewDispatcher(ref record, null, true);
        SelectDispatcher(ref record, type, null);
        RateDispatcher(ref record, null, true);
        if (record == null)
            record = new EventService();
        DateTime today = DateTime.Today;
        int daysUsed = (today - record._AdvisorBroadcaster).Days;
        record.m_PageBroadcaster++;
        bool expired = spec.mappingBroadcaster && today > spec.exceptionBroadcaster
            || spec.m_BridgeBroadcaster && (daysUsed >= spec._BaseBroadcaster || today < record.definitionBroadcaster)
            || spec.m_MockBroadcaster && record.m_PageBroadcaster > spec._WorkerBroadcaster;
        if (today > record.definitionBroadcaster)
            record.definitionBroadcaster = today;
        ChangeDispatcher(ref record, type, true, null);
        info.PopMethod(Math.Max(0, spec._BaseBroadcaster - daysUsed));
        info.VerifyParams(record.m_PageBroadcaster);
        if (!expired)
            return ExceptionBroadcasterDic.Valid;
        message = spec.attrBroadcaster;
        return ExceptionBroadcasterDic.REG_LICENSED_OR_TRIAL_DAYS_EXPIRED;
    }

    /// <summary>The machine's hardware id with the six groups switched on or off, from the parts cached by EnableDispatcher.</summary>
    internal static string LoginDispatcher(bool a, bool b, bool c, bool d, bool e, bool f) => MoveDispatcher(a, b, c, d, e, f, true);

    /// <summary>
    /// Names the usage record after the program's assembly: m_ExporterIndexer from its name and,
    /// with e, _ParamIndexer from its full name (one record per version). Returns m_ExporterIndexer.
    /// </summary>
    internal static string ViewDispatcher(bool e)
    {
        AssemblyName name = Type.GetTypeFromHandle(IndexerBroadcasterSpec.e53w34m968awCm9P85taUZe(33554468)).Assembly.GetName();
        m_ExporterIndexer = ManageWrapper(name.Name);
        if (e)
            _ParamIndexer = ManageWrapper(name.FullName);
        return m_ExporterIndexer;
    }

    /// <summary>
    /// The record that the licence context keeps for type (saved with the program's licences);
    /// the context keeps one per type, so the record name e is not needed here.
    /// </summary>
    internal static void SelectDispatcher(ref EventService info, Type type, string e)
    {
        try
        {
            TakeDispatcher(ref info, LicenseManager.CurrentContext.GetSavedLicenseKey(type, null));
        }
        catch
        {
        }
    }

    /// <summary>The machine-wide copies of the record, as NewDispatcher reads the user's.</summary>
    internal static void RateDispatcher(ref EventService info, string e, bool j)
    {
        if (j)
            PatchDispatcher(ref info, e, _ParamIndexer);
        PatchDispatcher(ref info, e, m_ExporterIndexer);
    }

    /// <summary>PrepareDispatcher's read from the local machine's registry instead of the user's.</summary>
    internal static void PatchDispatcher(ref EventService info, string e, string j)
    {
        try
        {
            string name = j + "\\";
            RegistryKey key = Registry.LocalMachine.OpenSubKey((e ?? ExpressionBroadcaster.connectionBroadcaster) + name, false);
            if (key == null && e == null)
                key = Registry.LocalMachine.OpenSubKey(ExpressionBroadcaster._TemplateBroadcaster + name, false);
            if (key != null)
                TakeDispatcher(ref info, (string)key.GetValue("VKRFDLtfQIDscaUioFBKw6"));
        }
        catch
        {
        }
    }

    /// <summary>Takes a stored record when there is none yet or when it is newer (higher _PropertyBroadcaster).</summary>
    private static void TakeDispatcher(ref EventService info, string data)
    {
        if (data == null)
            return;
        EventService candidate = new EventService();
        candidate.ComputeIndexer(data, identifierIndexer, _SystemIndexer);
        if (info == null || candidate._PropertyBroadcaster > info._PropertyBroadcaster)
            info = candidate;
    }

    /// <summary>
    /// Writes the record, one version newer, to every store the reads look in: the user's and the
    /// machine's registry under j (or m_ExporterIndexer, and with e also _ParamIndexer) and the
    /// licence context for type. A store that cannot be written is passed over.
    /// </summary>
    internal static void ChangeDispatcher(ref EventService info, Type type, bool e, string j)
    {
        if (info == null)
            info = new EventService();
        info._PropertyBroadcaster++;
        string data = info.EnableIndexer(identifierIndexer, _SystemIndexer);
        string[] names = j != null ? new[] { j } : e ? new[] { _ParamIndexer, m_ExporterIndexer } : new[] { m_ExporterIndexer };
        foreach (string name in names)
        {
            foreach (RegistryKey root in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                try
                {
                    using (RegistryKey key = root.CreateSubKey(ExpressionBroadcaster.connectionBroadcaster + name + "\\"))
                        key.SetValue("VKRFDLtfQIDscaUioFBKw6", data);
                }
                catch
                {
                }
            }
        }
        try
        {
            LicenseManager.CurrentContext.SetSavedLicenseKey(type, data);
        }
        catch
        {
        }
    }

    /// <summary>
    /// The fingerprint: six 4-character groups at 0, 5, 10, 15, 20 and 25 joined by '-', 29
    /// characters. Flags a to f switch on the groups at 5, 10, 15, 20, 0 and 25 (InsertDispatcher's
    /// order); a group switched off is "0000". With g a full id cached by EnableDispatcher is used.
    /// </summary>
    internal static string MoveDispatcher(bool a, bool b, bool c, bool d, bool e, bool f, bool g) =>
        InvokeDispatcher(g ? initializerIndexer : "", new[] { e, a, b, c, d, f }, CalculateDispatcher, FillDispatcher, CancelDispatcher, RevertDispatcher, SetDispatcher, GetDispatcher);

    /// <summary>The fallback fingerprint of CallDispatcher: group 10 from the adapter list, group 20 from the first disk.</summary>
    internal static string CallDispatcher(bool a, bool b, bool c, bool d, bool e, bool f, bool g) =>
        InvokeDispatcher(g ? queueIndexer : "", new[] { e, a, b, c, d, f }, CalculateDispatcher, FillDispatcher, CustomizeDispatcher, RevertDispatcher, GetDispatcher, SetDispatcher);

    /// <summary>The first fallback fingerprint: group 10 from the adapter list.</summary>
    internal static string ForgotDispatcher(bool a, bool b, bool c, bool d, bool e, bool f, bool g) =>
        InvokeDispatcher(g ? m_TagIndexer : "", new[] { e, a, b, c, d, f }, CalculateDispatcher, FillDispatcher, CustomizeDispatcher, RevertDispatcher, SetDispatcher, GetDispatcher);

    /// <summary>
    /// Builds a fingerprint: each group is the tag of one hardware part, bytes 3 and 11 of its
    /// hashed UTF-16 text in hexadecimal, as the adapter and disk tags are made.
    /// </summary>
    private static string InvokeDispatcher(string cached, bool[] on, params Func<string>[] parts)
    {
        string[] stored = cached != null && cached.Length == 29 ? cached.Split('-') : null;
        string[] groups = new string[6];
        for (int k = 0; k < 6; k++)
        {
            if (!on[k])
            {
                groups[k] = "0000";
            }
            else if (stored != null && stored.Length == 6)
            {
                groups[k] = stored[k];
            }
            else
            {
                byte[] hash = FieldWrapperBridge.InstantiateWrapper(Encoding.Unicode.GetBytes(parts[k]()));
                groups[k] = BitConverter.ToString(hash, 3, 1) + BitConverter.ToString(hash, 11, 1);
            }
        }
        return string.Join("-", groups);
    }

    /// <summary>A hardware id set in place of the computed one; null when none is set.</summary>
    internal static string DisableDispatcher() => globalIndexer;

    /// <summary>True when key is the tag of one of the machine's network adapters (see CancelDispatcher).</summary>
    internal static bool SortDispatcher(string e) => _IndexerBroadcaster.Contains(e);

    /// <summary>The MAC address read through GetAdaptersInfo (FindIndexer), once per process.</summary>
    internal static string CustomizeDispatcher()
    {
        if (!comparatorBroadcaster)
        {
            comparatorBroadcaster = true;
            procIndexer = FindIndexer();
        }
        return procIndexer;
    }

    /// <summary>
    /// Checks an RSA signature (PKCS#1 v1.5 over the SHA-1 hash that InstantiateWrapper makes) of
    /// data with the public part of key. No key, or any failure, is false.
    /// </summary>
    internal static bool PublishDispatcher(BridgeWrapperBridge key, byte[] data, byte[] signature)
    {
        if (key == null || key.structMethod == null || key.m_GlobalMethod == null)
            return false;
        try
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(key.m_SizeMethod))
            {
                rsa.ImportParameters(new RSAParameters { Modulus = key.structMethod.FlushBroadcaster(), Exponent = key.m_GlobalMethod.FlushBroadcaster() });
                return rsa.VerifyHash(FieldWrapperBridge.InstantiateWrapper(data), CryptoConfig.MapNameToOID("SHA1"), signature);
            }
        }
        catch
        {
            return false;
        }
    }

    /// <summary>The public key held in e (an RSA key in XML form) of the given size; throws when e holds none.</summary>
    internal static BridgeWrapperBridge ReadDispatcher(string e, int bits)
    {
        using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(bits))
        {
            rsa.FromXmlString(e);
            RSAParameters parameters = rsa.ExportParameters(false);
            BridgeWrapperBridge key = new BridgeWrapperBridge(bits);
            key.structMethod = new ImporterInfoTask(parameters.Modulus);
            key.m_GlobalMethod = new ImporterInfoTask(parameters.Exponent);
            return key;
        }
    }

    internal static void ShowMessage(string e) => MessageBox.Show(e);

    /// <summary>Request to a server session: byte 0 the kind (1 keep alive, 2 release), the nonce, the session Guid and value.</summary>
    private static byte[] AttachDispatcher(byte kind, ulong nonce, Guid session, int value)
    {
        byte[] request = new byte[29];
        request[0] = kind;
        Array.Copy(BitConverter.GetBytes(nonce), 0, request, 1, 8);
        Array.Copy(session.ToByteArray(), 0, request, 9, 16);
        Array.Copy(BitConverter.GetBytes(value), 0, request, 25, 4);
        return request;
    }

    /// <summary>The licence GetLicense hands back: the accepted licence, or the placeholder of a check in progress.</summary>
    internal class ThreadPublisherModel : License
    {
        private readonly BroadcasterBroadcasterSpec m_OwnerMethod;

        private readonly string m_KeyMethod;

        public ThreadPublisherModel(BroadcasterBroadcasterSpec owner, string key)
        {
            m_OwnerMethod = owner;
            m_KeyMethod = key;
        }

        public override string LicenseKey => m_KeyMethod;

        public override void Dispose()
        {
        }
    }

    /// <summary>The timer started with a refusal: it ends the process.</summary>
    internal class ClientMethod
    {
        internal static System.Threading.Timer propertyMethod;

        internal void StopIndexer(object e)
        {
            try
            {
                CompareDispatcher(CountDispatcher(), 1);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// A floating-licence session opened by IncludeDispatcher: registered under m_CreatorMethod
    /// (the session Guid) in containerIndexer and kept alive by its timer.
    /// </summary>
    internal class WatcherService
    {
        internal string _RegistryMethod;
        internal NetTcpBinding m_TestsMethod;
        internal NetworkCredential _ComposerMethod;
        internal string m_CreatorMethod;
        internal System.Threading.Timer attributeMethod;
        private readonly ulong m_NonceMethod;
        private readonly Guid m_SessionMethod;
        private readonly int m_ValueMethod;
        private readonly MethodBroadcasterSpec m_SpecMethod;
        private readonly hKbV0NIkrxmjDtgaD7cJbeLP m_ChannelMethod;
        private readonly ChannelFactory<hKbV0NIkrxmjDtgaD7cJbeLP> m_FactoryMethod;

        public WatcherService(ulong nonce, byte[] hardwareId, Guid session, int value, string uri, int interval, MethodBroadcasterSpec spec, hKbV0NIkrxmjDtgaD7cJbeLP channel, ChannelFactory<hKbV0NIkrxmjDtgaD7cJbeLP> factory)
        {
            m_NonceMethod = nonce;
            m_SessionMethod = session;
            m_ValueMethod = value;
            _RegistryMethod = uri;
            m_SpecMethod = spec;
            m_ChannelMethod = channel;
            m_FactoryMethod = factory;
            m_CreatorMethod = session.ToString();
        }

        /// <summary>Ends every session; with e (the process is ending) each is released at the server first.</summary>
        internal static void ResetIndexer(bool e)
        {
            lock (containerIndexer)
            {
                foreach (WatcherService watcher in containerIndexer.Values)
                    watcher.CloseIndexer(e);
                containerIndexer.Clear();
            }
        }

        /// <summary>Drops the sessions a new one replaces.</summary>
        internal static void ExcludeIndexer() => ResetIndexer(false);

        internal static void FlushIndexer(string e, WatcherService j)
        {
            lock (containerIndexer)
                containerIndexer[e] = j;
        }

        /// <summary>Keep-alive tick: a denial ends the session and is answered as HelperMethodMap's is.</summary>
        internal void RestartIndexer(object e)
        {
            byte[] reply = null;
            try
            {
                reply = m_ChannelMethod.EIGwTGOrLkVIf0FnPhJw9iR(AttachDispatcher(1, m_NonceMethod, m_SessionMethod, m_ValueMethod));
            }
            catch
            {
            }
            if (reply != null && reply.Length > 0 && reply[0] == 1)
            {
                lock (containerIndexer)
                    containerIndexer.Remove(m_CreatorMethod);
                CloseIndexer(false);
                HelperMethodMap.MoveIndexer(m_SpecMethod);
            }
        }

        private void CloseIndexer(bool release)
        {
            try
            {
                attributeMethod?.Dispose();
                if (release)
                    m_ChannelMethod.EIGwTGOrLkVIf0FnPhJw9iR(AttachDispatcher(2, m_NonceMethod, m_SessionMethod, m_ValueMethod));
                m_FactoryMethod.Abort();
            }
            catch
            {
            }
        }
    }

    /// <summary>An RSA key: modulus and exponent (structMethod, m_GlobalMethod), then the private parts.</summary>
    internal class BridgeWrapperBridge
    {
        internal ImporterInfoTask structMethod, m_GlobalMethod, m_ExporterMethod, m_ParamMethod, m_EventMethod, watcherMethod, _AttrMethod, m_TokenizerMethod;

        internal int m_SizeMethod;

        public BridgeWrapperBridge(int bits) => m_SizeMethod = bits;
    }

    internal partial class HelperMethodMap
    {
        /// <summary>Keep-alive tick of the activation session: a denial from the server ends it (MoveIndexer).</summary>
        internal void ViewIndexer(object e)
        {
            byte[] reply = null;
            try
            {
                reply = new AuthenticationMethod(_RefMethod).VisitIndexer(AttachDispatcher(1, m_SpecificationMethod, _ValueMethod, _RequestMethod));
            }
            catch
            {
            }
            if (reply != null && reply.Length > 0 && reply[0] == 1)
            {
                InitIndexer();
                MoveIndexer(_DicMethod);
            }
        }
    }

    /// <summary>
    /// A non-negative big integer: m_ProcMethod words in use (at least one) of _ComparatorParams,
    /// lowest word first. Bytes come and go big-endian, as keys hold them.
    /// </summary>
    internal partial class ImporterInfoTask
    {
        internal uint m_ProcMethod;
        internal uint[] _ComparatorParams;

        public ImporterInfoTask(byte[] e)
        {
            _ComparatorParams = new uint[Math.Max(1, (e.Length + 3) / 4)];
            for (int k = 0; k < e.Length; k++)
                _ComparatorParams[k / 4] |= (uint)e[e.Length - 1 - k] << (8 * (k % 4));
            m_ProcMethod = (uint)_ComparatorParams.Length;
            while (m_ProcMethod > 1 && _ComparatorParams[m_ProcMethod - 1] == 0)
                m_ProcMethod--;
        }

        internal byte[] FlushBroadcaster()
        {
            byte[] bytes = ToBig(this).ToByteArray();
            Array.Reverse(bytes);
            int skip = bytes.Length > 1 && bytes[0] == 0 ? 1 : 0;
            byte[] result = new byte[bytes.Length - skip];
            Array.Copy(bytes, skip, result, 0, result.Length);
            return result;
        }

        private static BigInteger ToBig(ImporterInfoTask e)
        {
            byte[] bytes = new byte[e.m_ProcMethod * 4 + 1];
            Buffer.BlockCopy(e._ComparatorParams, 0, bytes, 0, (int)e.m_ProcMethod * 4);
            return new BigInteger(bytes);
        }

        private static ImporterInfoTask FromBig(BigInteger e)
        {
            byte[] bytes = e.ToByteArray();
            Array.Reverse(bytes);
            return new ImporterInfoTask(bytes);
        }

        public static ImporterInfoTask operator %(ImporterInfoTask a, ImporterInfoTask b) => FromBig(ToBig(a) % ToBig(b));

        public static uint operator %(ImporterInfoTask a, uint b) => (uint)(ToBig(a) % b);

        public static ImporterInfoTask operator *(ImporterInfoTask a, ImporterInfoTask b) => FromBig(ToBig(a) * ToBig(b));

        public static bool operator ==(ImporterInfoTask a, uint b) => a.m_ProcMethod == 1 && a._ComparatorParams[0] == b;

        public static bool operator !=(ImporterInfoTask a, uint b) => !(a == b);

        public static explicit operator ImporterInfoTask(uint e) => FromBig(e);

        public static explicit operator ImporterInfoTask(int e) => FromBig(e);

        /// <summary>Quotient and remainder of a divided by b.</summary>
        internal static ImporterInfoTask[] UpdateBroadcaster(ImporterInfoTask a, ImporterInfoTask b)
        {
            BigInteger quotient = BigInteger.DivRem(ToBig(a), ToBig(b), out BigInteger remainder);
            return new[] { FromBig(quotient), FromBig(remainder) };
        }

        public override bool Equals(object o) => o is ImporterInfoTask other && ToBig(this) == ToBig(other);

        public override int GetHashCode() => ToBig(this).GetHashCode();

        /// <summary>Arithmetic modulo one number.</summary>
        internal class DicIndexerSerializer
        {
            private readonly BigInteger m_ModulusMethod;

            public DicIndexerSerializer(ImporterInfoTask modulus) => m_ModulusMethod = ToBig(modulus);

            /// <summary>(a - b) modulo the modulus, never negative.</summary>
            internal ImporterInfoTask PopBroadcaster(ImporterInfoTask a, ImporterInfoTask b) =>
                FromBig(((ToBig(a) - ToBig(b)) % m_ModulusMethod + m_ModulusMethod) % m_ModulusMethod);
        }
    }
}
