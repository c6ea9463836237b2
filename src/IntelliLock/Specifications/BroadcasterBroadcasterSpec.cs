/*
 * Licence requests from the framework are answered by running UpdateDispatcher, either inline or
 * on a BackgroundWorker, and every such check and the follow-up
 * SingletonParamsStub.InterruptParams call is serialized on the static m_ConfigurationIndexer
 * lock. A static busy flag makes a request that arrives while a check is in progress get an
 * immediate ThreadPublisherModel placeholder instead of a second check. The helper methods build
 * path strings from a folder (from CalculateWrapper or the temp path) and the assembly name of a
 * resolved type, and hash text to a hexadecimal string. All state is static, so every instance of
 * the provider shares it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Text;
using System.ComponentModel;
using IntelliLock.Bridges;
using MathNet.Numerics.Statistics;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms.DataVisualization.Charting;

namespace IntelliLock.Specifications
{
	[System.ComponentModel.DesignTimeVisible ( false )]
	internal partial class BroadcasterBroadcasterSpec: LicenseProvider {
		/// <summary>
		/// GetLicense compares the result of StopWrapper against this constant to choose between
		/// the background and inline check.
		/// </summary>
		private const int _InvocationIndexer = 1718264361;
		private const double policyIndexer = 4.656612873077393e-10;
		private const double errorIndexer = 2.3283064365386963e-10;
		private const uint proxyIndexer = 842502087;
		private const uint filterIndexer = 3579807591;
		private const uint m_CallbackIndexer = 273326509;
		private const uint m_AccountIndexer = 1073741824;
		private const uint m_ConfigIndexer = 2147483648;
		private const uint importerIndexer = 1;
		private const uint m_PoolIndexer = 2;
		private const uint m_VisitorIndexer = 1;
		private const uint _InterpreterIndexer = 2;
		private const uint m_CollectionIndexer = 3;
		private const uint testIndexer = 4;
		/// <summary>
		/// Lock shared by CustomizeWrapper, SortWrapper and mkLdf8923rwE89zRgl4s, so at most one
		/// UpdateDispatcher or InterruptParams call runs at a time across all instances.
		/// </summary>
		internal static object m_ConfigurationIndexer = new object ();
		internal static object _ResolverIndexer = new object ();
		private static SortedList containerIndexer = new SortedList ();
		private static SortedList _PrinterIndexer = new SortedList ();
		/// <summary>
		/// Busy flag for GetLicense: it is set on entry and cleared after an inline check, and
		/// while it is true every call returns a placeholder licence at once.
		/// </summary>
		private static bool _FieldIndexer = false;
		/// <summary>
		/// Makes mkLdf8923rwE89zRgl4s do its work once per process. The flag is set before the lock
		/// is taken.
		/// </summary>
		private static bool iteratorIndexer = false;
		internal static byte[] factoryIndexer = new byte[ 0 ];
		private uint bridgeIndexer;
		private uint m_BaseIndexer;
		private uint mappingIndexer;
		private uint _ExceptionIndexer;
		private uint mockIndexer;
		internal static byte[] identifierIndexer = new byte[ 32 ];
		internal static byte[] _SystemIndexer = new byte[ 16 ];
		internal static string rulesIndexer = "";
		internal static string stubIndexer = "";
		private static System.Timers.Timer _MessageIndexer;
		private static DateTime mapIndexer;
		private static byte[] _ConsumerIndexer = new byte[ 0 ];
		private static bool m_ServerIndexer = false;
		private static string queueIndexer = string.Empty;
		private static string m_TagIndexer = string.Empty;
		private static string initializerIndexer = string.Empty;
		private static string m_ProducerIndexer = string.Empty;
		private static bool listIndexer = false;
		private static bool _SerializerIndexer = false;
		private static object m_RoleIndexer = new object ();
		private static bool serviceIndexer = false;
		internal static bool m_ParameterIndexer = false;
		internal static int statusIndexer = -1;
		internal static BroadcasterBroadcasterSpec.MethodBroadcasterSpec m_StructIndexer = null;
		private static string globalIndexer = null;
		internal static string m_ExporterIndexer = "";
		internal static string _ParamIndexer = "";
		private static string eventIndexer = "";
		private static bool watcherIndexer = false;
		private static string attrIndexer = "";
		private static bool tokenizerIndexer = false;
		private static string procIndexer = "";
		private static bool comparatorBroadcaster = false;
		private static string _WrapperBroadcaster = "";
		private static bool m_DispatcherBroadcaster = false;
		private static Hashtable _IndexerBroadcaster = new Hashtable ();
		private static string broadcasterBroadcaster = "";
		private static bool _MethodBroadcaster = false;
		private static string _ParamsBroadcaster = "";
		private static bool m_TaskBroadcaster = false;
		private static string _OrderBroadcaster = "";
		private static bool _MapperBroadcaster = false;
		private static Hashtable m_SetterBroadcaster = new Hashtable ();
		private static string _InfoBroadcaster = "";
		private static bool m_PublisherBroadcaster = false;
		private static string authenticationBroadcaster = "";
		private static bool _DescriptorBroadcaster = false;

		/// <summary>
		/// Win32 imports under local names: the EntryPoint value, not the C# name, is the native
		/// function that is bound.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "EnableWindow")]
		internal static extern bool ResolveDispatcher(IntPtr windowHandle, bool enable);

		[DllImport("kernel32.dll", EntryPoint = "GetModuleFileName", SetLastError = true)]
		public static extern UInt32 QueryDispatcher(
			[In] IntPtr hModule,
			[Out] StringBuilder lpFilename,
			[In] [MarshalAs(UnmanagedType.U4)] int nSize);

		[DllImport("kernel32.dll", EntryPoint = "TerminateProcess", CharSet = CharSet.Auto, SetLastError = true)]
		internal static extern bool CompareDispatcher(IntPtr hProcess, int exitCode);

		[DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess", CharSet = CharSet.Ansi, SetLastError = true)]
		internal static extern IntPtr CountDispatcher();

		[DllImport("kernel32", EntryPoint = "GetFileSize", SetLastError = true)]
		private static extern uint FlushDispatcher(uint fileHandle, IntPtr fileSizeHigh);

		[DllImport("kernel32", EntryPoint = "ReadFile", SetLastError = true)]
		private static extern uint RegisterDispatcher(uint fileHandle, byte[] buffer, uint bytesToRead, ref uint bytesRead, IntPtr overlapped);

		[DllImport("kernel32", EntryPoint = "CreateFile", SetLastError = true)]
		private static extern uint DestroyDispatcher(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);

		[DllImport("kernel32.dll", EntryPoint = "CreateFile")]
		private static extern IntPtr ConnectDispatcher(
		   string fileName,
		   uint desiredAccess,
		   int shareMode,
		   IntPtr securityAttributes,
		   int creationDisposition,
		   int flagsAndAttributes,
		   IntPtr templateFile);

		[DllImport("kernel32.dll", EntryPoint = "WriteFile", SetLastError = true)]
		private static extern bool ResetDispatcher(uint fileHandle, byte[] buffer, uint bytesToWrite, ref uint bytesWritten, IntPtr overlapped);

		[DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
		private static extern bool LogoutDispatcher(uint handle);

		[DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
		internal static extern int SetupIndexer(IntPtr adapterInfo, ref long bufferLength);

		/// <summary>
		/// Returns the constant that GetLicense compares against.
		/// </summary>
		private static int StopWrapper () {
			return _InvocationIndexer;
		}

		/// <summary>
		/// DoWork handler for the background check. It unpacks the argument array in the order
		/// GetLicense builds it: context, type, instance and allowExceptions. A missing or non-bool
		/// fourth element makes the cast throw on the worker thread.
		/// </summary>
		private void CustomizeWrapper ( object sender, DoWorkEventArgs workArgs ) {
			object[] arguments = (object[]) workArgs.Argument;
			LicenseContext context = arguments[ 0 ] as LicenseContext;
			Type type = arguments[ 1 ] as Type;
			object instance = arguments[ 2 ];
			bool allowExceptions = (bool) arguments[ 3 ];
			bool lockTaken = false;
			object lockObject = null;
			try{
				// Passing lockTaken by ref means the finally block releases the monitor only if
				// Enter actually acquired it, even when Enter itself throws.
				Monitor.Enter ( lockObject = m_ConfigurationIndexer, ref lockTaken );
				workArgs.Result = UpdateDispatcher ( context, type, instance, allowExceptions, false, false, false, "", "", null, false, false, false );
			} finally {
				if ( lockTaken ) Monitor.Exit ( lockObject );
			}
		}

		/// <summary>
		/// RunWorkerCompleted handler. Because it calls InterruptParams under the same lock, it
		/// cannot overlap another check that is still running.
		/// </summary>
		private void SortWrapper ( object sender, RunWorkerCompletedEventArgs completedArgs ) {
			bool lockTaken = false;
			object lockObject = null;
			try{
				Monitor.Enter ( lockObject = m_ConfigurationIndexer, ref lockTaken );
				dorsanor.Stubs.SingletonParamsStub.InterruptParams ();
			} finally {
				if ( lockTaken ) Monitor.Exit ( lockObject );
			}
		}

		/// <summary>
		/// Entry point called by LicenseManager; the instance and allowExceptions arguments are
		/// forwarded unchanged to UpdateDispatcher.
		/// </summary>
		public override License GetLicense ( LicenseContext licenseContext, Type type, object instance, bool allowExceptions ) {
			// Set before any early return, so every request marks the stub, including re-entrant
			// ones.
			dorsanor.Stubs.SingletonParamsStub.registryParams = true;
			// Example: a second request that arrives while the first is still checking sees the
			// flag as true and gets a placeholder built with an empty string.
			if ( _FieldIndexer ) return new BroadcasterBroadcasterSpec.ThreadPublisherModel ( this, "" );
			_FieldIndexer = true;
			bool runAsync = true;
			// Test wether we are draging the component into the ide
			if ( licenseContext != null && licenseContext.UsageMode == LicenseUsageMode.Designtime ) runAsync = false; // We are in designer
			// If the comparison holds and the context is not design time, the check is handed to a
			// worker and a placeholder is returned immediately. In every other case control falls
			// through to the synchronous check below.
			if ( StopWrapper () != _InvocationIndexer ) {
				if ( runAsync ) {
					BackgroundWorker worker = new BackgroundWorker ();
					worker.DoWork += new DoWorkEventHandler ( CustomizeWrapper );
					worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler ( SortWrapper );
					// This array order must match the indexes read in CustomizeWrapper.
					worker.RunWorkerAsync ( new object[] { licenseContext, type, instance, allowExceptions } );
					return new BroadcasterBroadcasterSpec.ThreadPublisherModel ( this, "" );
				}
			}
			// Inline path: the check runs on the calling thread without taking
			// m_ConfigurationIndexer, then the busy flag is cleared and InterruptParams is called
			// before the result is returned.
			License license = UpdateDispatcher ( licenseContext, type, instance, allowExceptions, false, false, false, "", "", null, false, false, false );
			_FieldIndexer = false;
			dorsanor.Stubs.SingletonParamsStub.InterruptParams ();
			return license;
		}

		/// <summary>
		/// Static one-shot check. It creates a fresh provider and runs UpdateDispatcher with a null
		/// context, a type resolved through IndexerBroadcasterSpec, and true for both instance and
		/// allowExceptions, all while holding the shared lock.
		/// </summary>
		internal static void mkLdf8923rwE89zRgl4s () {
			if ( !iteratorIndexer ) {
				iteratorIndexer = true;
				bool lockTaken = false;
				object lockObject = null;
				try{
					Monitor.Enter ( lockObject = m_ConfigurationIndexer, ref lockTaken );
					new BroadcasterBroadcasterSpec ().UpdateDispatcher ( null, Type.GetTypeFromHandle ( IndexerBroadcasterSpec.e53w34m968awCm9P85taUZe ( 33554476 ) ), true, true, false, false, false, "", "", null, false, false, false );
					dorsanor.Stubs.SingletonParamsStub.InterruptParams ();
				} finally {
					if ( lockTaken ) Monitor.Exit ( lockObject );
				}
			}
		}

		/// <summary>
		/// Formats a path from the folder chosen by CalculateWrapper for the current licence
		/// context, then the assembly name, a separator string and fileName. Example: for assembly
		/// "App", the second format argument is "App" + separator + fileName.
		/// </summary>
		internal static string CancelWrapper ( string fileName ) {
			string folder = CalculateWrapper ( LicenseManager.CurrentContext );
			return string.Format ( FieldWrapperBridge.CountWrapper ( 15950 ), folder, Type.GetTypeFromHandle ( IndexerBroadcasterSpec.e53w34m968awCm9P85taUZe ( 33554468 ) ).Assembly.GetName ().Name + FieldWrapperBridge.CountWrapper ( 15976 ) + fileName );
		}

		/// <summary>
		/// Same arguments as CancelWrapper, but with a different format string, so the two can
		/// yield different paths for the same fileName.
		/// </summary>
		internal static string PushWrapper ( string fileName ) {
			string folder = CalculateWrapper ( LicenseManager.CurrentContext );
			return string.Format ( FieldWrapperBridge.CountWrapper ( 15982 ), folder, Type.GetTypeFromHandle ( IndexerBroadcasterSpec.e53w34m968awCm9P85taUZe ( 33554468 ) ).Assembly.GetName ().Name + FieldWrapperBridge.CountWrapper ( 15976 ) + fileName );
		}

		/// <summary>
		/// Same as CancelWrapper except that the folder is always Path.GetTempPath(), so it does
		/// not depend on the licence context.
		/// </summary>
		internal static string RemoveWrapper ( string fileName ) {
			return string.Format ( FieldWrapperBridge.CountWrapper ( 15950 ), Path.GetTempPath (), Type.GetTypeFromHandle ( IndexerBroadcasterSpec.e53w34m968awCm9P85taUZe ( 33554468 ) ).Assembly.GetName ().Name + FieldWrapperBridge.CountWrapper ( 15976 ) + fileName );
		}

		/// <summary>
		/// Null or empty text returns an empty string without hashing.
		/// </summary>
		internal static string ManageWrapper ( string text ) {
			if ( text == null || text.Length == 0 ) return string.Empty;
			// Encoding.Default is the machine's ANSI code page, so the same non-ASCII text can
			// give different bytes, and therefore a different hash, on machines with different
			// code pages.
			byte[] bytes = Encoding.Default.GetBytes ( text );
			byte[] hash = FieldWrapperBridge.InstantiateWrapper ( bytes );
			// BitConverter.ToString writes each byte as two uppercase hex digits separated by
			// hyphens, for example {0x0A, 0xFF} gives "0A-FF". The Replace call then strips every
			// occurrence of the string from CountWrapper.
			return BitConverter.ToString ( hash ).Replace ( FieldWrapperBridge.CountWrapper ( 16010 ), "" );
		}
	}
}
