/*
 * Keeps a four-word shift-and-xor pseudo-random generator in instance fields and hands it out as
 * integers, doubles, bytes and single bits. Every draw advances the same state, so FillWrapper
 * must seed it first, and the sequence depends on call order. Static methods build requests tagged
 * with a nonce and a hardware fingerprint, send them to a licence server, check that the signed
 * reply echoes the nonce, and then start a session that a timer keeps alive. Other static methods
 * cache fingerprint parts in the current user's registry and compare a stored 29-character
 * fingerprint group by group. Failures set a status and, unless silent, show a message.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Timers;
using IntelliLock.Bridges;
using Microsoft.Win32;
using dorsanor.Dictionaries;
using dorsanor.Stubs;

namespace IntelliLock.Specifications
{
	internal partial class BroadcasterBroadcasterSpec : LicenseProvider
	{
		private void InitializeDispatcher()
		{
		}

		/// <summary>
		/// Only the first word comes from seed. The other three are copied from proxyIndexer,
		/// filterIndexer and m_CallbackIndexer, so equal seeds give equal sequences only while
		/// those fields also match.
		/// </summary>
		internal void FillWrapper(int seed)
		{
			bridgeIndexer = (uint)seed;
			m_BaseIndexer = proxyIndexer;
			mappingIndexer = filterIndexer;
			_ExceptionIndexer = m_CallbackIndexer;
		}

		internal int GetWrapper()
		{
			// One step: t mixes the oldest word with its copy shifted left by 11, the words move
			// down one place, and the newest word combines itself, itself shifted right by 19, t,
			// and t shifted right by 8. Every method below repeats this step inline, and each must
			// keep this exact order of assignments.
			uint t = bridgeIndexer ^ (bridgeIndexer << 11);
			bridgeIndexer = m_BaseIndexer;
			m_BaseIndexer = mappingIndexer;
			mappingIndexer = _ExceptionIndexer;

			_ExceptionIndexer = _ExceptionIndexer ^ (_ExceptionIndexer >> 19) ^ (t ^ (t >> 8));
			// Masking clears the top bit so the cast to int is never negative. For example,
			// 0xFFFFFFFF masks to 0x7FFFFFFF, which causes another draw, so results lie in 0 to
			// 0x7FFFFFFE.
			uint result = _ExceptionIndexer & 0x7FFFFFFF;

			// Handle potential rare edge case
			if (result == 0x7FFFFFFF)
				return GetWrapper();

			return (int)result;
		}

		internal int PostWrapper(int max)
		{
			// A negative max throws before the state moves, so a rejected call uses up no value.
			if (max < 0)
				throw new Exception(FieldWrapperBridge.CountWrapper(16036) + max.ToString() + FieldWrapperBridge.CountWrapper(16062));

			uint t = bridgeIndexer ^ (bridgeIndexer << 11);
			bridgeIndexer = m_BaseIndexer;
			m_BaseIndexer = mappingIndexer;
			mappingIndexer = _ExceptionIndexer;
			_ExceptionIndexer = _ExceptionIndexer ^ (_ExceptionIndexer >> 19) ^ (t ^ (t >> 8));

			uint tw = _ExceptionIndexer & 0x7FFFFFFF;

			// The 31-bit draw is scaled by policyIndexer and by max, then truncated to int. A max
			// of 0 always gives 0, but the state still advances.
			return (int)(policyIndexer * tw * max);
		}

		internal int SetWrapper(int min, int max)
		{
			int result = RevertWrapper(min, max);

			// Out-of-range values are not drawn again; they collapse to max.
			if (result < min || result > max)
				return max;

			return result;
		}

		private int RevertWrapper(int min, int max)
		{
			// min equal to max gives range 0, so the result is min. Only min greater than max
			// throws, and it does so before any state change.
			if (min > max)
				throw new Exception(FieldWrapperBridge.CountWrapper(16114));

			uint t = bridgeIndexer ^ (bridgeIndexer << 11);
			bridgeIndexer = m_BaseIndexer;
			m_BaseIndexer = mappingIndexer;
			mappingIndexer = _ExceptionIndexer;
			int range = max - min;

			// range is negative only when max - min overflows int, for example min -2,000,000,000
			// with max 2,000,000,000. The span is then recomputed as long and scaled by
			// errorIndexer using the full 32-bit word instead of the 31-bit one.
			if (range < 0)
				return min + (int)(errorIndexer * (_ExceptionIndexer = _ExceptionIndexer ^ (_ExceptionIndexer >> 19) ^ (t ^ (t >> 8))) * (max - (long)min));

			return min + (int)(policyIndexer * (int)(0x7FFFFFFF & (int)(_ExceptionIndexer = _ExceptionIndexer ^ (_ExceptionIndexer >> 19) ^ (t ^ (t >> 8)))) * range);
		}

		internal double SetupDispatcher()
		{
			uint t = bridgeIndexer ^ (bridgeIndexer << 11);
			bridgeIndexer = m_BaseIndexer;
			m_BaseIndexer = mappingIndexer;
			mappingIndexer = _ExceptionIndexer;

			// Returns the 31-bit draw times policyIndexer as a double; its range follows from
			// policyIndexer.
			return policyIndexer * (0x7FFFFFFF & (int)(_ExceptionIndexer = _ExceptionIndexer ^ (_ExceptionIndexer >> 19) ^ (t ^ (t >> 8))));
		}

		internal void FindDispatcher(byte[] buffer)
		{
			// The state is copied to locals for the loop and written back at the end, so later
			// draws continue from the last word used here.
			uint x = bridgeIndexer;
			uint y = m_BaseIndexer;
			uint z = mappingIndexer;
			uint w = _ExceptionIndexer;

			int i = 0;
			// j = Length - 3 keeps the loop running while at least four bytes remain. Each word
			// fills four bytes, lowest byte first. For a length-10 buffer, i = 0 and i = 4 fill
			// eight bytes, and the loop stops at i = 8 because 8 < 7 is false.
			for (int j = buffer.Length - 3; i < j; i += 4)
			{
				uint t = x ^ (x << 11);
				x = y;
				y = z;
				z = w;
				w = w ^ (w >> 19) ^ (t ^ (t >> 8));
				buffer[i] = (byte)(w);
				buffer[i + 1] = (byte)(w >> 8);
				buffer[i + 2] = (byte)(w >> 16);
				buffer[i + 3] = (byte)(w >> 24);
			}
			// The one to three leftover bytes take the low bytes of one more word, so the
			// length-10 buffer uses three words and drops the top two bytes of the last. An empty
			// buffer draws nothing and leaves the state unchanged.
			if (i < buffer.Length)
			{
				uint t = x ^ (x << 11);
				x = y;
				y = z;
				z = w;
				w = w ^ (w >> 19) ^ (t ^ (t >> 8));
				buffer[i++] = (byte)(w);
				if (i < buffer.Length)
				{
					buffer[i++] = (byte)(w >> 8);
					if (i < buffer.Length)
					{
						buffer[i++] = (byte)(w >> 16);
						if (i < buffer.Length)
						{
							buffer[i] = (byte)(w >> 24);
						}
					}
				}
			}

			bridgeIndexer = x;
			m_BaseIndexer = y;
			mappingIndexer = z;
			_ExceptionIndexer = w;
		}

		internal uint DefineDispatcher()
		{
			uint t = bridgeIndexer ^ (bridgeIndexer << 11);
			bridgeIndexer = m_BaseIndexer;
			m_BaseIndexer = mappingIndexer;
			mappingIndexer = _ExceptionIndexer;
			_ExceptionIndexer = _ExceptionIndexer ^ (_ExceptionIndexer >> 19) ^ (t ^ (t >> 8));

			// Returns the full 32-bit word unmasked, so every uint value is possible.
			return _ExceptionIndexer;
		}

		internal int RunDispatcher()
		{
			uint t = bridgeIndexer ^ (bridgeIndexer << 11);
			bridgeIndexer = m_BaseIndexer;
			m_BaseIndexer = mappingIndexer;
			mappingIndexer = _ExceptionIndexer;

			// Same masking as GetWrapper but with no retry, so 0x7FFFFFFF can come back here.
			return (int)0x7FFFFFFF & (int)(_ExceptionIndexer = _ExceptionIndexer ^ (_ExceptionIndexer >> 19) ^ (t ^ (t >> 8)));
		}

		internal bool CloneDispatcher()
		{
			// Hands out one bit at a time. When the mask m_WorkerIndexer has reached 1, a new word
			// is drawn into mockIndexer and the mask resets to m_ConfigIndexer. Otherwise the mask
			// shifts right by one. The result is true when the selected bit is clear. With
			// m_ConfigIndexer 0x80000000, one word serves 32 calls.
			if (m_WorkerIndexer == 1u)
			{
				uint t = bridgeIndexer ^ (bridgeIndexer << 11);
				bridgeIndexer = m_BaseIndexer;
				m_BaseIndexer = mappingIndexer;
				mappingIndexer = _ExceptionIndexer;

				mockIndexer = _ExceptionIndexer = _ExceptionIndexer ^ (_ExceptionIndexer >> 19) ^ (t ^ (t >> 8));
				m_WorkerIndexer = m_ConfigIndexer;
				return (mockIndexer & m_WorkerIndexer) == 0;
			}
			else 
			{
				return (mockIndexer & (m_WorkerIndexer = m_WorkerIndexer >> 1)) == 0;
			}
		}

		#region Methods

		internal static string CalculateWrapper(LicenseContext e)
		{
			string text = null;
			if (e != null)
			{
				// Guard against e being null
				ITypeResolutionService service = (ITypeResolutionService)e.GetService(typeof(ITypeResolutionService));
				if (service != null)
					text = Path.GetDirectoryName(service.GetPathOfAssembly(typeof(BroadcasterBroadcasterSpec).Assembly.GetName()));
			}

			if (text != null)
				return text;

			text = typeof(BroadcasterBroadcasterSpec).Assembly.CodeBase;

			if (text.StartsWith("file:///"))
				text = text.Replace("file:///", "");
			else
				text = typeof(BroadcasterBroadcasterSpec).Module.FullyQualifiedName;

			return Path.GetDirectoryName(text);
		}

		private static void VerifyDispatcher(object sender, ElapsedEventArgs e)
		{
			// ToFileTimeUtc counts 100-nanosecond ticks, so 10,000,000 is one second. If this
			// handler runs within a second of the previously stored time, it calls
			// CompareDispatcher. The current time is then stored for the next run.
			if (Math.Abs(DateTime.Now.ToFileTimeUtc() - mapIndexer.ToFileTimeUtc()) < 10000000)
				CompareDispatcher(CountDispatcher(), 1);

			mapIndexer = DateTime.Now;
		}

		/// <summary>
		/// pattern is read from bufferIndex and buffer from patternIndex. Callers pass nonce, data,
		/// 0, 1, 8, which compares nonce[0..7] with data[1..8]. An overrun returns false instead of
		/// throwing.
		/// </summary>
		private static bool CreateDispatcher(byte[] pattern, byte[] buffer, int bufferIndex, int patternIndex, int lenght)
		{
			if (bufferIndex + lenght > pattern.Length || patternIndex + lenght > buffer.Length)
				return false;

			for (int k = 0; k < lenght; k++)
			{
				if (pattern[bufferIndex + k] != buffer[patternIndex + k])
					return false;
			}

			return true;
		}

		private static void WriteDispatcher(BroadcasterBroadcasterSpec.MethodBroadcasterSpec spec)
		{
			// This is the server-error path. With exporterBroadcaster set, it can start the
			// ClientMethod timer (first after statusIndexer ms, then every 30 s), calls
			// ResolveDispatcher on the main window, then shows broadcasterMethod.
			// CompareDispatcher runs separately whenever _InitializerBroadcaster is set.
			if (spec.exporterBroadcaster)
			{
				string message = spec.broadcasterMethod;
				if (spec._InitializerBroadcaster)
				{
					if (m_ParameterIndexer)
						BroadcasterBroadcasterSpec.ClientMethod.propertyMethod = new System.Threading.Timer(new TimerCallback(new BroadcasterBroadcasterSpec.ClientMethod().StopIndexer), null, statusIndexer, 30000);
					try
					{
						// Any failure here is swallowed so the message below still appears.
						// MainWindowHandle is zero when the process has no main window.
						ResolveDispatcher(Process.GetCurrentProcess().MainWindowHandle, false);
					}
					catch
					{
					}
				}
				ShowMessage(message);
			}
			if (spec._InitializerBroadcaster)
			{
				try
				{
					// Exceptions are swallowed so the caller still gets its false result and
					// status.
					CompareDispatcher(CountDispatcher(), 1);
				}
				catch
				{
				}
			}
		}

		private static void ComputeDispatcher(BroadcasterBroadcasterSpec.MethodBroadcasterSpec spec)
		{
			// Mirrors WriteDispatcher for the denial path, gated by _EventBroadcaster and showing
			// paramsMethod.
			if (spec._EventBroadcaster)
			{
				string message = spec.paramsMethod;
				if (spec._InitializerBroadcaster)
				{
					if (m_ParameterIndexer)
						BroadcasterBroadcasterSpec.ClientMethod.propertyMethod = new System.Threading.Timer(new TimerCallback(new BroadcasterBroadcasterSpec.ClientMethod().StopIndexer), null, statusIndexer, 30000);
					try
					{
						ResolveDispatcher(Process.GetCurrentProcess().MainWindowHandle, false);
					}
					catch
					{
					}
				}
				ShowMessage(message);
			}
			if (spec._InitializerBroadcaster)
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

		internal static bool CollectDispatcher(byte[] key, byte[] iv, byte[] payload, BroadcasterBroadcasterSpec.MethodBroadcasterSpec serverSpec, BroadcasterBroadcasterSpec.MethodBroadcasterSpec spec, ref ExceptionBroadcasterDic status, bool silent)
		{
			try
			{
				RandomNumberGenerator random = RandomNumberGenerator.Create();
				byte[] nonce = new byte[8];
				random.GetBytes(nonce);
				ulong nonceValue = BitConverter.ToUInt64(nonce, 0);
				byte[] hardwareId = Encoding.Unicode.GetBytes(MoveDispatcher(true, true, true, true, true, true, true));

				string customHardwareId = DisableDispatcher();
				// The value from DisableDispatcher replaces the computed fingerprint unless it is
				// null, empty or equal to CountWrapper(16180).
				if (customHardwareId != null && customHardwareId.Length > 0 && customHardwareId != FieldWrapperBridge.CountWrapper(16180))
					hardwareId = Encoding.Unicode.GetBytes(customHardwareId);

				byte[] payloadLength = BitConverter.GetBytes(payload.Length);
				// Request layout: byte 0 is zero, bytes 1–8 are the nonce, byte 9 is the
				// fingerprint byte length, bytes 10–13 are the payload length in BitConverter
				// order, then the fingerprint, then the payload. A 29-character fingerprint is 58
				// UTF-16 bytes, so with a 20-byte payload the request is 14 + 58 + 20 = 92 bytes.
				byte[] request = new byte[14 + hardwareId.Length + payload.Length];
				request[0] = 0;
				Array.Copy(nonce, 0, request, 1, 8);
				// Convert.ToByte throws when the fingerprint exceeds 255 bytes, and the catch
				// turns that into ServerError.
				request[9] = Convert.ToByte(hardwareId.Length);
				Array.Copy(payloadLength, 0, request, 10, 4);
				Array.Copy(hardwareId, 0, request, 14, hardwareId.Length);
				Array.Copy(payload, 0, request, 14 + hardwareId.Length, payload.Length);

				BroadcasterBroadcasterSpec.AuthenticationMethod authentication = new BroadcasterBroadcasterSpec.AuthenticationMethod(serverSpec._AlgoBroadcaster);

				byte[] response = authentication.VisitIndexer(request);
				// A first byte of 1 means denial and is tested before emptiness. A null reply
				// fails this test and is caught by the next one as ServerError.
				if (response != null && response.Length > 0 && response[0] == 1)
				{
					status = ExceptionBroadcasterDic.ServerDenied;
					if (!silent)
						ComputeDispatcher(spec);
					return false;
				}
				if (response == null || response.Length == 0)
				{
					status = ExceptionBroadcasterDic.ServerError;
					if (!silent)
						WriteDispatcher(spec);
					return false;
				}
				byte[] decrypted = new byte[0];
				SymmetricAlgorithm algorithm = FieldWrapperBridge.ResolveWrapper();
				algorithm.Mode = CipherMode.CBC;
				// The whole reply is decrypted with the caller's key and IV in CBC mode. A padding
				// error from FlushFinalBlock lands in the catch and becomes ServerError.
				ICryptoTransform decryptor = algorithm.CreateDecryptor(key, iv);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Write);
				cryptoStream.Write(response, 0, response.Length);
				cryptoStream.FlushFinalBlock();
				decrypted = memoryStream.ToArray();
				memoryStream.Close();
				cryptoStream.Close();
				// Only plaintext that spec.NewIndexer accepts is parsed; anything else is
				// ServerError.
				if (spec.NewIndexer(decrypted))
				{
					MemoryStream dataStream = new MemoryStream(decrypted);
					BinaryReader reader = new BinaryReader(dataStream);
					dataStream.Position = 0;
					// Plaintext layout: an int N, then N signature bytes, then data. Data byte 0
					// is the verdict (0 accepts, anything else denies), bytes 1–8 echo the nonce,
					// 9–24 hold the session Guid, 25–28 sessionValue and 29–32 the interval in
					// seconds. Data too short for these reads throws into the catch.
					byte[] signature = reader.ReadBytes(reader.ReadInt32());
					byte[] data = reader.ReadBytes((int)(dataStream.Length - 4 - signature.Length));
					reader.Close();
					if (data.Length > 0 && data[0] == 0)
					{
						// A nonce that does not match means the reply does not belong to this
						// request, so it counts as ServerError, not denial.
						if (CreateDispatcher(nonce, data, 0, 1, 8))
						{
							byte[] guidBytes = new byte[16];
							Array.Copy(data, 9, guidBytes, 0, 16);
							Guid sessionGuid = new Guid(guidBytes);
							int sessionValue = BitConverter.ToInt32(data, 25);
							int interval = BitConverter.ToInt32(data, 29);
							if (BroadcasterBroadcasterSpec.HelperMethodMap._ProductMethod != null)
								BroadcasterBroadcasterSpec.HelperMethodMap._ProductMethod.InitIndexer();
							BroadcasterBroadcasterSpec.HelperMethodMap._ProductMethod = new BroadcasterBroadcasterSpec.HelperMethodMap(nonceValue, hardwareId, sessionGuid, sessionValue, serverSpec._AlgoBroadcaster, interval, spec);
							// The first tick comes after interval seconds and repeats every
							// interval seconds; for example, 60 gives every 60 000 ms. An interval
							// of 0 makes the timer fire once, at once.
							BroadcasterBroadcasterSpec.HelperMethodMap._ProductMethod.m_ObserverMethod = new System.Threading.Timer(new TimerCallback(BroadcasterBroadcasterSpec.HelperMethodMap._ProductMethod.ViewIndexer), null, interval * 1000, interval * 1000);
							return true;
						}
						status = ExceptionBroadcasterDic.ServerError;
						if (!silent)
							WriteDispatcher(spec);
						return false;
					}
					status = ExceptionBroadcasterDic.ServerDenied;
					if (!silent)
						ComputeDispatcher(spec);
					return false;
				}
				status = ExceptionBroadcasterDic.ServerError;
				if (!silent)
					WriteDispatcher(spec);
				return false;
			}
			catch (Exception)
			{
				status = ExceptionBroadcasterDic.ServerError;
				if (!silent)
					WriteDispatcher(spec);
				return false;
			}
		}

		private static void StartDispatcher(object sender, EventArgs e)
		{
			try
			{
				// Runs from ProcessExit; errors are ignored because the process is already ending.
				BroadcasterBroadcasterSpec.WatcherService.ResetIndexer(true);
			}
			catch
			{	
			}
		}

		internal static bool IncludeDispatcher(byte[] key, byte[] payload, BroadcasterBroadcasterSpec.MethodBroadcasterSpec serverSpec, BroadcasterBroadcasterSpec.MethodBroadcasterSpec spec, ref ExceptionBroadcasterDic status, bool silent, bool replaceExisting, out string sessionId, SecurityMode securityMode, NetworkCredential credential)
		{
			// sessionId stays empty on every failure path and is set only on success.
			sessionId = "";

			try
			{
				// The flag makes the exit handler register once per app domain, however many
				// sessions are opened.
				if (!m_ServerIndexer)
				{
					m_ServerIndexer = true;
					AppDomain.CurrentDomain.ProcessExit += new System.EventHandler(StartDispatcher);
				}

				RandomNumberGenerator random = RandomNumberGenerator.Create();
				byte[] nonce = new byte[8];
				random.GetBytes(nonce);
				ulong nonceValue = BitConverter.ToUInt64(nonce, 0);
				byte[] hardwareId = Encoding.Unicode.GetBytes(MoveDispatcher(true, true, true, true, true, true, true));

				string customHardwareId = DisableDispatcher();
				if (customHardwareId != null && customHardwareId.Length > 0 && customHardwareId != FieldWrapperBridge.CountWrapper(16180))
					hardwareId = Encoding.Unicode.GetBytes(customHardwareId);

				byte[] machineName = Encoding.Unicode.GetBytes(Environment.MachineName);

				// Layout: byte 0 is zero, bytes 1–8 are the nonce, byte 9 is the fingerprint
				// length, then the fingerprint, then one byte with the machine-name byte length,
				// then the UTF-16 name. A 58-byte fingerprint and an 8-character name give 11 + 58
				// + 16 = 85 bytes.
				byte[] request = new byte[11 + hardwareId.Length + machineName.Length];
				request[0] = 0;
				Array.Copy(nonce, 0, request, 1, 8);
				request[9] = Convert.ToByte(hardwareId.Length);
				Array.Copy(hardwareId, 0, request, 10, hardwareId.Length);
				request[10 + hardwareId.Length] = Convert.ToByte(machineName.Length);
				Array.Copy(machineName, 0, request, 11 + hardwareId.Length, machineName.Length);

				EndpointAddress endpoint = new EndpointAddress(new Uri(serverSpec._InvocationBroadcaster), new AddressHeader[0]);
				NetTcpBinding binding = new NetTcpBinding(securityMode);
				binding.MaxConnections = 4500;
				ChannelFactory<hKbV0NIkrxmjDtgaD7cJbeLP> factory = new ChannelFactory<hKbV0NIkrxmjDtgaD7cJbeLP>(binding, endpoint);
				if (credential != null)
					factory.Credentials.Windows.ClientCredential = credential;
				hKbV0NIkrxmjDtgaD7cJbeLP channel = factory.CreateChannel();
				// The reply from the WCF call is not decrypted. It goes straight to the static
				// SelectIndexer check and is parsed with the same layout as in CollectDispatcher.
				byte[] response = channel.EIGwTGOrLkVIf0FnPhJw9iR(request);
				if (response != null && response.Length > 0 && response[0] == 1)
				{
					status = ExceptionBroadcasterDic.ServerDenied;
					if (!silent)
						ComputeDispatcher(spec);
					return false;
				}
				if (response == null || response.Length == 0)
				{
					status = ExceptionBroadcasterDic.ServerError;
					if (!silent)
						WriteDispatcher(spec);
					return false;
				}
				byte[] decrypted = response;
				if (BroadcasterBroadcasterSpec.MethodBroadcasterSpec.SelectIndexer(decrypted))
				{
					MemoryStream dataStream = new MemoryStream(decrypted);
					BinaryReader reader = new BinaryReader(dataStream);
					dataStream.Position = 0;
					byte[] signature = reader.ReadBytes(reader.ReadInt32());
					byte[] data = reader.ReadBytes((int)(dataStream.Length - 4 - signature.Length));
					reader.Close();
					if (data.Length > 0 && data[0] == 0)
					{
						if (CreateDispatcher(nonce, data, 0, 1, 8))
						{
							byte[] guidBytes = new byte[16];
							Array.Copy(data, 9, guidBytes, 0, 16);
							Guid sessionGuid = new Guid(guidBytes);
							int sessionValue = BitConverter.ToInt32(data, 25);
							int interval = BitConverter.ToInt32(data, 29);
							if (replaceExisting)
								BroadcasterBroadcasterSpec.WatcherService.ExcludeIndexer();
							BroadcasterBroadcasterSpec.WatcherService watcher = new BroadcasterBroadcasterSpec.WatcherService(nonceValue, hardwareId, sessionGuid, sessionValue, serverSpec._InvocationBroadcaster, interval, spec, channel, factory);
							watcher._RegistryMethod = serverSpec._InvocationBroadcaster;
							// The watcher gets its own binding with the same security mode and
							// connection limit, plus the URI and credential, next to the open
							// channel and factory.
							watcher.m_TestsMethod = new NetTcpBinding(securityMode);
							watcher.m_TestsMethod.MaxConnections = 4500;
							watcher._ComposerMethod = credential;
							// The watcher is registered under its m_CreatorMethod key, and that
							// key goes back to the caller as sessionId.
							BroadcasterBroadcasterSpec.WatcherService.FlushIndexer(watcher.m_CreatorMethod, watcher);
							watcher.attributeMethod = new System.Threading.Timer(new TimerCallback(watcher.RestartIndexer), null, interval * 1000, interval * 1000);
							sessionId = watcher.m_CreatorMethod;
							return true;
						}
						status = ExceptionBroadcasterDic.ServerError;
						if (!silent)
							WriteDispatcher(spec);
						return false;
					}
					status = ExceptionBroadcasterDic.ServerDenied;
					if (!silent)
						ComputeDispatcher(spec);
					return false;
				}
				status = ExceptionBroadcasterDic.ServerError;
				if (!silent)
					WriteDispatcher(spec);
				return false;
			}
			catch (Exception)
			{
				status = ExceptionBroadcasterDic.ServerError;
				if (!silent)
					WriteDispatcher(spec);
				return false;
			}
		}

		private static void PopDispatcher(object sender, DoWorkEventArgs e)
		{
			// BackgroundWorker handler that always forces a refresh of the cached fingerprint
			// parts.
			EnableDispatcher(true);
		}

		internal static void EnableDispatcher(bool force)
		{
			// Without force, this runs once; the flag is set before any work, so a failure below
			// does not cause a retry.
			if (!listIndexer || force)
			{
				listIndexer = true;
				string text = "";
				bool flag = false;
				BroadcasterBroadcasterSpec.EventService info = null;
				try
				{
					text = ViewDispatcher(false);
					// Three sources are read in turn into the same info, each able to replace what
					// an earlier one set.
					PrepareDispatcher(ref info, null, text);
					SelectDispatcher(ref info, typeof(BroadcasterBroadcasterSpec), text);
					PatchDispatcher(ref info, null, text);
					if (!force && info != null && info.m_InstanceBroadcaster != null && info.m_InstanceBroadcaster.Length > 0)
					{
						// The cached value is three parts split on backslashes. Fewer than three
						// parts, or bad Base64 in _ModelBroadcaster, throws, the catch swallows
						// it, and flag stays false so the values are recomputed.
						string[] valuePair = info.m_InstanceBroadcaster.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
						queueIndexer = valuePair[0].Trim();
						m_TagIndexer = valuePair[1].Trim();
						initializerIndexer = valuePair[2].Trim();
						m_ProducerIndexer = Encoding.Unicode.GetString(Convert.FromBase64String(info._ModelBroadcaster));
						flag = true;
					}
				}
				catch
				{
				}
				// When StopWrapper equals _InvocationIndexer, the cache is ignored even if it read
				// cleanly.
				if (StopWrapper() == _InvocationIndexer)
					flag = false;
				if (!flag)
				{
					queueIndexer = CallDispatcher(true, true, true, true, true, true, false);
					m_TagIndexer = ForgotDispatcher(true, true, true, true, true, true, false);
					initializerIndexer = MoveDispatcher(true, true, true, true, true, true, false);
					// m_ProducerIndexer takes the first non-empty value of attrIndexer,
					// _OrderBroadcaster and eventIndexer. If all are empty, it keeps its earlier
					// value.
					if (attrIndexer != null && attrIndexer.Length > 0)
						m_ProducerIndexer = attrIndexer;
					else if (_OrderBroadcaster != null && _OrderBroadcaster.Length > 0)
						m_ProducerIndexer = _OrderBroadcaster;
					else if (eventIndexer != null && eventIndexer.Length > 0)
						m_ProducerIndexer = eventIndexer;
					if (info == null)
					{
						info = new BroadcasterBroadcasterSpec.EventService();
					}
					// Written back in the same backslash-joined form that the read path splits,
					// with the fourth value as Base64 of its UTF-16 bytes.
					info.m_InstanceBroadcaster = queueIndexer + "\\" + m_TagIndexer + "\\" + initializerIndexer;
					info._ModelBroadcaster = Convert.ToBase64String(Encoding.Unicode.GetBytes(m_ProducerIndexer));
					ChangeDispatcher(ref info, typeof(BroadcasterBroadcasterSpec), false, text);
				}
				try
				{
					Monitor.Enter(m_RoleIndexer);
					if (!force)
					{
						// Only a non-forced call that found cached values starts the 500 ms
						// PolicyOrderMapper timer and the event subscription. _SerializerIndexer,
						// checked under the lock, keeps this to a single start.
						if (flag && !_SerializerIndexer)
						{
							_SerializerIndexer = true;
							BroadcasterBroadcasterSpec.PolicyOrderMapper.schemaMethod = new System.Threading.Timer(new TimerCallback(BroadcasterBroadcasterSpec.PolicyOrderMapper.ForgotIndexer), null, 500L, 500L);
							SingletonParamsStub.CompareParams += new SingletonParamsStub.StructAuthenticationInstance(InterruptDispatcher);
						}
					}
				}
				finally
				{
					Monitor.Exit(m_RoleIndexer);
				}
			}
		}

		private static void InterruptDispatcher()
		{
			// One-shot handler: the first call sets serviceIndexer and unsubscribes itself, and
			// later calls do nothing.
			if (!serviceIndexer)
			{
				serviceIndexer = true;
				try
				{
					SingletonParamsStub.CompareParams -= new SingletonParamsStub.StructAuthenticationInstance(InterruptDispatcher);
				}
				catch
				{
				}
			}
		}

		internal static bool InsertDispatcher(int tolerance, BroadcasterBroadcasterSpec.MethodBroadcasterSpec spec, ref bool matchedAt5, ref bool matchedAt10, ref bool matchedAt15, ref bool matchedAt20, ref bool matchedAt0, ref bool matchedAt25)
		{
			matchedAt5 = false;
			matchedAt10 = false;
			matchedAt15 = false;
			matchedAt20 = false;
			matchedAt0 = false;
			matchedAt25 = false;

			string text = MoveDispatcher(spec._FilterBroadcaster, spec._CallbackBroadcaster, spec.m_InterpreterBroadcaster, spec.proxyBroadcaster, spec.m_AccountBroadcaster, spec.m_ConfigBroadcaster, true);
			// Both strings must hold six 4-character groups at offsets 0, 5, 10, 15, 20 and 25.
			// Only the fresh value's length is checked; a stored m_PrinterBroadcaster shorter than
			// 29 characters makes Substring throw.
			if (text.Length != 29)
				return false;

			// num counts the enabled groups that differ. The matchedAt flags record equality
			// whether or not a group is enabled. Groups 10 and 20 also count as matching when
			// SortDispatcher or PostDispatcher accept the stored group.
			int num = 0;
			if (spec.m_AccountBroadcaster && spec.m_PrinterBroadcaster.Substring(0, 4) != text.Substring(0, 4))
				++num;
			if (spec.m_PrinterBroadcaster.Substring(0, 4) == text.Substring(0, 4))
				matchedAt0 = true;
			if (spec._FilterBroadcaster && spec.m_PrinterBroadcaster.Substring(5, 4) != text.Substring(5, 4))
				++num;
			if (spec.m_PrinterBroadcaster.Substring(5, 4) == text.Substring(5, 4))
				matchedAt5 = true;
			if (spec._CallbackBroadcaster && spec.m_PrinterBroadcaster.Substring(10, 4) != text.Substring(10, 4) && !SortDispatcher(spec.m_PrinterBroadcaster.Substring(10, 4)))
				++num;
			if (spec.m_PrinterBroadcaster.Substring(10, 4) == text.Substring(10, 4))
				matchedAt10 = true;
			else if (SortDispatcher(spec.m_PrinterBroadcaster.Substring(10, 4)))
				matchedAt10 = true;
			if (spec.m_InterpreterBroadcaster && spec.m_PrinterBroadcaster.Substring(15, 4) != text.Substring(15, 4))
				++num;
			if (spec.m_PrinterBroadcaster.Substring(15, 4) == text.Substring(15, 4))
				matchedAt15 = true;
			if (spec.proxyBroadcaster && spec.m_PrinterBroadcaster.Substring(20, 4) != text.Substring(20, 4) && !PostDispatcher(spec.m_PrinterBroadcaster.Substring(20, 4)))
				++num;
			if (spec.m_PrinterBroadcaster.Substring(20, 4) == text.Substring(20, 4))
				matchedAt20 = true;
			else if (PostDispatcher(spec.m_PrinterBroadcaster.Substring(20, 4)))
				matchedAt20 = true;
			if (spec.m_ConfigBroadcaster && spec.m_PrinterBroadcaster.Substring(25, 4) != text.Substring(25, 4))
				++num;
			if (spec.m_PrinterBroadcaster.Substring(25, 4) == text.Substring(25, 4))
				matchedAt25 = true;

			// If mismatches exceed _IteratorBroadcaster, the groups are recounted against
			// ForgotDispatcher and then CallDispatcher. The recounts skip the SortDispatcher and
			// PostDispatcher allowances and leave the flags as they are. A fallback value that is
			// not 29 characters keeps the previous count.
			if (spec._IteratorBroadcaster - num < 0)
			{
				text = ForgotDispatcher(spec._FilterBroadcaster, spec._CallbackBroadcaster, spec.m_InterpreterBroadcaster, spec.proxyBroadcaster, spec.m_AccountBroadcaster, spec.m_ConfigBroadcaster, true);
				if (text.Length == 29)
				{
					num = 0;

					if (spec.m_AccountBroadcaster && spec.m_PrinterBroadcaster.Substring(0, 4) != text.Substring(0, 4))
						++num;
					if (spec._FilterBroadcaster && spec.m_PrinterBroadcaster.Substring(5, 4) != text.Substring(5, 4))
						++num;
					if (spec._CallbackBroadcaster && spec.m_PrinterBroadcaster.Substring(10, 4) != text.Substring(10, 4))
						++num;
					if (spec.m_InterpreterBroadcaster && spec.m_PrinterBroadcaster.Substring(15, 4) != text.Substring(15, 4))
						++num;
					if (spec.proxyBroadcaster && spec.m_PrinterBroadcaster.Substring(20, 4) != text.Substring(20, 4))
						++num;
					if (spec.m_ConfigBroadcaster && spec.m_PrinterBroadcaster.Substring(25, 4) != text.Substring(25, 4))
						++num;
				}

				if (spec._IteratorBroadcaster - num < 0)
				{
					text = CallDispatcher(spec._FilterBroadcaster, spec._CallbackBroadcaster, spec.m_InterpreterBroadcaster, spec.proxyBroadcaster, spec.m_AccountBroadcaster, spec.m_ConfigBroadcaster, true);
					if (text.Length == 29)
					{
						num = 0;

						if (spec.m_AccountBroadcaster && spec.m_PrinterBroadcaster.Substring(0, 4) != text.Substring(0, 4))
							++num;
						if (spec._FilterBroadcaster && spec.m_PrinterBroadcaster.Substring(5, 4) != text.Substring(5, 4))
							++num;
						if (spec._CallbackBroadcaster && spec.m_PrinterBroadcaster.Substring(10, 4) != text.Substring(10, 4))
							++num;
						if (spec.m_InterpreterBroadcaster && spec.m_PrinterBroadcaster.Substring(15, 4) != text.Substring(15, 4))
							++num;
						if (spec.proxyBroadcaster && spec.m_PrinterBroadcaster.Substring(20, 4) != text.Substring(20, 4))
							++num;
						if (spec.m_ConfigBroadcaster && spec.m_PrinterBroadcaster.Substring(25, 4) != text.Substring(25, 4))
							++num;
					}

					if (spec._IteratorBroadcaster - num < 0)
					{
						text = DisableDispatcher();
						// The custom identifier must equal the whole stored string, not single
						// groups, and a match clears every mismatch.
						if (spec.m_PrinterBroadcaster == text && text != FieldWrapperBridge.CountWrapper(16180))
							num = 0;
					}
				}
			}

			// The final test uses tolerance, not _IteratorBroadcaster. For example, groups 5 and
			// 15 enabled and differing give num 2, which fails with tolerance 1 and passes with
			// tolerance 2.
			return tolerance - num >= 0;
		}

		internal static void NewDispatcher(ref BroadcasterBroadcasterSpec.EventService info, string affectedKey, bool includeParam)
		{
			// Because PrepareDispatcher replaces info only on a strictly higher
			// _PropertyBroadcaster, ties keep the value read first.
			if (includeParam)
				PrepareDispatcher(ref info, affectedKey, _ParamIndexer);

			PrepareDispatcher(ref info, affectedKey, m_ExporterIndexer);
		}

		internal static void PrepareDispatcher(ref BroadcasterBroadcasterSpec.EventService info, string affectedKey, string valueNameSuffix)
		{
			try
			{
				string primaryRoot = BroadcasterBroadcasterSpec.ExpressionBroadcaster.connectionBroadcaster;
				string secondaryRoot = BroadcasterBroadcasterSpec.ExpressionBroadcaster._TemplateBroadcaster;

				string text = valueNameSuffix + "\\";
				RegistryKey currentUser = null;
				currentUser = Microsoft.Win32.Registry.CurrentUser;

				RegistryKey registryKey2;
				// With no affectedKey, the primary root is tried first and the secondary root only
				// when the primary key is missing. A given affectedKey replaces both roots.
				if (affectedKey == null)
				{
					registryKey2 = currentUser.OpenSubKey(primaryRoot + text, false);
					if (registryKey2 == null)
						registryKey2 = currentUser.OpenSubKey(secondaryRoot + text, false);
				}
				else
				{
					registryKey2 = currentUser.OpenSubKey(affectedKey + text, false);
				}
				if (registryKey2 != null)
				{
					// The candidate is parsed from a fixed value name using identifierIndexer and
					// _SystemIndexer. It is taken when info is empty or when its
					// _PropertyBroadcaster is higher. A missing key leaves info unchanged, and
					// every exception is swallowed.
					BroadcasterBroadcasterSpec.EventService candidate = new BroadcasterBroadcasterSpec.EventService();
					candidate.ComputeIndexer((string)registryKey2.GetValue("VKRFDLtfQIDscaUioFBKw6"), identifierIndexer, _SystemIndexer);
					if (info == null)
					{
						info = candidate;
					}
					if (candidate._PropertyBroadcaster > info._PropertyBroadcaster)
					{
						info = candidate;
					}
				}
			}
			catch
			{
			}
		}
		#endregion Methods
	}
}
