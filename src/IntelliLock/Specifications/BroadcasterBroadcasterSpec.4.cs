/*
 * The nested EventService builds up the shared string _ObjectBroadcaster by appending values
 * behind a separator string, while MethodBroadcasterSpec holds many preset fields and two bool
 * checks on byte blobs. Both checks split a blob into a length-prefixed key and the payload that
 * follows it. They then hand the payload and key to PublishDispatcher with a helper object and
 * return its result. NewIndexer builds that helper anew on each call through ReadDispatcher, while
 * SelectIndexer builds it once from a decrypted embedded resource and keeps it in the static
 * _PublisherMethod. Any exception in either check becomes a false result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace IntelliLock.Specifications
{
	internal partial class BroadcasterBroadcasterSpec : LicenseProvider
	{
		internal partial class EventService
		{
			/// <summary>
			/// Appends e to _ObjectBroadcaster, adding the separator first only if the string
			/// already holds text. The first value therefore gets no leading separator.
			/// </summary>
			internal void InterruptIndexer(string e)
			{
				if (_ObjectBroadcaster.Length > 0)
				{
					_ObjectBroadcaster += Bridges.FieldWrapperBridge.CountWrapper(20122);
				}
				_ObjectBroadcaster += e;
			}

			/// <summary>
			/// Unlike InterruptIndexer, this always adds the separator first, even on an empty
			/// string. The value is then formatted by its runtime type.
			/// </summary>
			internal void InsertIndexer(object e)
			{
				_ObjectBroadcaster += Bridges.FieldWrapperBridge.CountWrapper(20122);
				if (e is int)
				{
					_ObjectBroadcaster += ((int)e).ToString();
				}
				else if (e is DateTime)
				{
					// Year, month and day are written with no separators between them. Each part
					// is formatted with a format string from CountWrapper, and month and day share
					// the same one.
					_ObjectBroadcaster = _ObjectBroadcaster + ((DateTime)e).Year.ToString(Bridges.FieldWrapperBridge.CountWrapper(20128)) + ((DateTime)e).Month.ToString(Bridges.FieldWrapperBridge.CountWrapper(20136)) + ((DateTime)e).Day.ToString(Bridges.FieldWrapperBridge.CountWrapper(20136));
				}
				else if (e is ulong)
				{
					_ObjectBroadcaster += ((ulong)e).ToString();
				}
				else if (e is string)
				{
					_ObjectBroadcaster += e.ToString();
				}
				else if (e is bool)
				{
					if ((bool)e)
					{
						_ObjectBroadcaster += Bridges.FieldWrapperBridge.CountWrapper(7472);
					}
					else
					{
						_ObjectBroadcaster += Bridges.FieldWrapperBridge.CountWrapper(7874);
					}
				}
				else
				{
					// Any other type, including null, lands here. A null fails every `is` test.
					// The separator has already been appended before this throws, so
					// _ObjectBroadcaster is changed even on failure.
					throw new Exception(Bridges.FieldWrapperBridge.CountWrapper(20144));
				}
			}
		}

		internal partial class MethodBroadcasterSpec
		{
			internal string m_AnnotationBroadcaster = "";

			internal ArrayList helperBroadcaster = new ArrayList();

			internal bool _UtilsBroadcaster = true;

			internal bool m_ClassBroadcaster = true;

			internal bool _ReponseBroadcaster;

			internal bool m_RecordBroadcaster;

			internal bool _DatabaseBroadcaster;

			internal string _AlgoBroadcaster = "";

			internal string _InvocationBroadcaster = "";

			internal bool policyBroadcaster;

			internal bool m_ErrorBroadcaster;

			internal bool proxyBroadcaster = true;

			internal bool _FilterBroadcaster;

			internal bool _CallbackBroadcaster;

			internal bool m_AccountBroadcaster = true;

			internal bool m_ConfigBroadcaster;

			internal bool m_ImporterBroadcaster;

			internal bool poolBroadcaster;

			internal string m_VisitorBroadcaster = "";

			internal bool m_InterpreterBroadcaster = true;

			internal bool m_CollectionBroadcaster;

			internal bool testBroadcaster;

			internal string _ConfigurationBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20180);

			internal bool _ResolverBroadcaster;

			internal int m_ContainerBroadcaster = 28;

			internal string m_PrinterBroadcaster = ExpressionBroadcaster.refBroadcaster;

			internal int m_FieldBroadcaster = 5;

			internal int _IteratorBroadcaster;

			internal bool factoryBroadcaster;

			internal bool m_BridgeBroadcaster;

			internal int _BaseBroadcaster = 31;

			internal bool mappingBroadcaster;

			/// <summary>
			/// Evaluated when the instance is created, so it holds the local time one day after
			/// construction.
			/// </summary>
			internal DateTime exceptionBroadcaster = DateTime.Now.AddDays(1.0);

			internal bool m_MockBroadcaster;

			internal int _WorkerBroadcaster = 20;

			internal bool identifierBroadcaster;

			internal int m_SystemBroadcaster = 10;

			internal bool m_RulesBroadcaster;

			internal int stubBroadcaster = 60;

			internal bool m_MessageBroadcaster;

			internal int mapBroadcaster = 1;

			internal bool _ConsumerBroadcaster;

			internal bool serverBroadcaster = true;

			internal bool _QueueBroadcaster = true;

			internal bool _TagBroadcaster = true;

			internal bool _InitializerBroadcaster = true;

			internal bool producerBroadcaster = true;

			internal bool _ListBroadcaster = true;

			internal bool m_SerializerBroadcaster = true;

			internal bool m_RoleBroadcaster = true;

			internal bool serviceBroadcaster = true;

			internal bool m_ParameterBroadcaster = true;

			internal bool _StatusBroadcaster = true;

			internal bool m_StructBroadcaster = true;

			internal bool globalBroadcaster;

			internal bool exporterBroadcaster = true;

			internal bool paramBroadcaster = true;

			internal bool _EventBroadcaster = true;

			internal string _WatcherBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20198);

			internal string attrBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20510);

			internal string m_TokenizerBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20732);

			internal string m_ProcBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(21160);

			internal string m_ComparatorMethod = Bridges.FieldWrapperBridge.CountWrapper(21430);

			internal string m_WrapperMethod = Bridges.FieldWrapperBridge.CountWrapper(21604);

			internal string _DispatcherMethod = Bridges.FieldWrapperBridge.CountWrapper(21938);

			internal string indexerMethod = Bridges.FieldWrapperBridge.CountWrapper(21992);

			internal string broadcasterMethod = Bridges.FieldWrapperBridge.CountWrapper(22154);

			internal string methodMethod = Bridges.FieldWrapperBridge.CountWrapper(22346);

			internal string paramsMethod = Bridges.FieldWrapperBridge.CountWrapper(22532);

			internal bool m_TaskMethod = true;

			internal int _OrderMethod = 90;

			internal string _MapperMethod = "";

			internal string m_SetterMethod = Bridges.FieldWrapperBridge.CountWrapper(22642);

			internal Hashtable _InfoMethod = new Hashtable();

			/// <summary>
			/// Static, so one instance is shared by every MethodBroadcasterSpec and every call to
			/// SelectIndexer once it is built.
			/// </summary>
			internal static BridgeWrapperBridge _PublisherMethod;

			public MethodBroadcasterSpec()
			{
				IntelliLock.Serialization.PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();
			}

			/// <summary>
			/// Expects a 4-byte Int32 length L, then L key bytes, then the payload. For example, a
			/// 100-byte blob with L = 20 gives a 20-byte key and a 76-byte payload. A null array or
			/// a negative L throws inside the try and returns false.
			/// </summary>
			internal bool NewIndexer(byte[] e)
			{
				try
				{
					MemoryStream memoryStream = new MemoryStream(e);
					BinaryReader binaryReader = new BinaryReader(memoryStream);
					memoryStream.Position = 0L;
					byte[] key = binaryReader.ReadBytes(binaryReader.ReadInt32());
					// Uses key.Length rather than L, so a short read of the key still leaves the
					// payload size matching the bytes left in the stream.
					byte[] buffer = binaryReader.ReadBytes((int)(memoryStream.Length - 4 - key.Length));
					binaryReader.Close();
					// The helper object is built fresh on every call from a 2048-sized
					// ReadDispatcher result, unlike SelectIndexer, which reuses a cached one.
					return PublishDispatcher(ReadDispatcher(Bridges.FieldWrapperBridge.CountWrapper(16674), 2048), buffer, key);
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// Reads one record made of a length byte n (0 to 255) followed by n bytes, and moves
			/// seekPos past it. For example, with seekPos 0 and dat_buffer[0] = 3, it copies bytes
			/// 1 to 3 and leaves seekPos at 4. If n runs past the end, Array.Copy throws.
			/// </summary>
			private static byte[] PrepareIndexer(ref int seekPos, byte[] dat_buffer)
			{
				byte[] array;
				array = new byte[dat_buffer[seekPos]];
				Array.Copy(dat_buffer, seekPos + 1, array, 0, array.Length);
				seekPos++;
				seekPos += array.Length;
				return array;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool SelectIndexer(byte[] e)
			{
				try
				{
					// The first call builds the shared helper. If the inner try fails before the
					// assignment on the BridgeWrapperBridge line, the field stays null and a later
					// call tries again.
					if (_PublisherMethod == null)
					{
						BinaryReader binaryReader;
						byte[] array;
						byte[] key;
						byte[] iv;
						SymmetricAlgorithm symmetricAlgorithm;
						ICryptoTransform transform;
						MemoryStream memoryStream;
						CryptoStream cryptoStream;
						byte[] dat_buffer;
						int seekPos;
						try
						{
							// Reads a whole manifest resource from the assembly of the type that
							// the handle resolves to. It then decrypts it in CBC mode into
							// dat_buffer.
							binaryReader = new BinaryReader(Type.GetTypeFromHandle(IndexerBroadcasterSpec.e53w34m968awCm9P85taUZe(33554469)).Assembly.GetManifestResourceStream(Bridges.FieldWrapperBridge.CountWrapper(22664)));
							binaryReader.BaseStream.Position = 0L;
							array = binaryReader.ReadBytes((int)binaryReader.BaseStream.Length);
							// placeholder key
							key = new byte[32];
							// placeholder IV
							iv = new byte[16];
							symmetricAlgorithm = Bridges.FieldWrapperBridge.ResolveWrapper();
							symmetricAlgorithm.Mode = CipherMode.CBC;
							transform = symmetricAlgorithm.CreateDecryptor(key, iv);
							memoryStream = new MemoryStream();
							cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
							cryptoStream.Write(array, 0, array.Length);
							cryptoStream.FlushFinalBlock();
							dat_buffer = memoryStream.ToArray();
							memoryStream.Close();
							cryptoStream.Close();
							binaryReader.Close();
							// Assigned before the records are parsed. If parsing later throws, the
							// empty catch leaves a partly filled object, and later calls skip this
							// block because the field is no longer null.
							_PublisherMethod = new BridgeWrapperBridge(1024);
							seekPos = 0;
							_PublisherMethod.structMethod = new ImporterInfoTask(PrepareIndexer(ref seekPos, dat_buffer));
							_PublisherMethod.m_GlobalMethod = new ImporterInfoTask(PrepareIndexer(ref seekPos, dat_buffer));
							// The six further records are read only if at least two bytes remain.
							// For a 10-byte buffer, seekPos 8 continues and seekPos 9 stops.
							if (seekPos < dat_buffer.Length - 1)
							{
								_PublisherMethod.m_ExporterMethod = new ImporterInfoTask(PrepareIndexer(ref seekPos, dat_buffer));
								_PublisherMethod.m_ParamMethod = new ImporterInfoTask(PrepareIndexer(ref seekPos, dat_buffer));
								_PublisherMethod.m_EventMethod = new ImporterInfoTask(PrepareIndexer(ref seekPos, dat_buffer));
								_PublisherMethod.watcherMethod = new ImporterInfoTask(PrepareIndexer(ref seekPos, dat_buffer));
								_PublisherMethod._AttrMethod = new ImporterInfoTask(PrepareIndexer(ref seekPos, dat_buffer));
								_PublisherMethod.m_TokenizerMethod = new ImporterInfoTask(PrepareIndexer(ref seekPos, dat_buffer));
							}
						}
						catch
						{
						}
					}
					// Checked only after the lazy setup, so even a null call can trigger the
					// resource load.
					if (e == null)
					{
						return false;
					}
					MemoryStream memoryStream2 = new MemoryStream(e);
					BinaryReader binaryReader2 = new BinaryReader(memoryStream2);
					memoryStream2.Position = 0L;
					byte[] key2 = binaryReader2.ReadBytes(binaryReader2.ReadInt32());
					byte[] buffer = binaryReader2.ReadBytes((int)(memoryStream2.Length - 4 - key2.Length));
					binaryReader2.Close();
					// Same blob layout as NewIndexer, but it passes the cached helper, which may
					// still be null if setup failed.
					return PublishDispatcher(_PublisherMethod, buffer, key2);
				}
				catch
				{
					return false;
				}
			}
		}
	}
}
