/*
 * Builds machine-identity strings from WMI queries, the network stack and one native call, and
 * reads and writes a licence record protected by a symmetric cipher. Each static collector runs
 * its query once, stores the result in a static field and sets a flag, so later calls return the
 * stored string even when it is empty; failures give an empty string or a fallback source instead
 * of throwing. The adapter and disk collectors also record two-hex-byte hash tags for every
 * adapter or disk they see, and PostDispatcher looks up the disk tags. EventService holds the
 * licence values: ComputeIndexer decrypts a Base64 blob and parses pipe-separated name/value pairs
 * into its fields, while EnableIndexer writes the same fields under the same keys and encrypts
 * them back to Base64.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms;

namespace IntelliLock.Specifications
{
    internal partial class BroadcasterBroadcasterSpec : LicenseProvider
    {
		private uint m_WorkerIndexer = 1u;

        /// <summary>
        /// Picks one MAC address. It first collects addresses from WMI objects whose property
        /// contains a given substring, then walks the Ethernet adapters that support IPv4. Among
        /// those also found by WMI, it keeps the one with the lowest IPv4 interface index and
        /// formats it as separator-joined byte pairs. With no match, or any exception, it falls
        /// back to CustomizeDispatcher. The result is stored once and never recomputed.
        /// </summary>
        private static string CancelDispatcher()
		{
			if (!m_DispatcherBroadcaster)
			{
				try
				{
					List<string> list = new List<string>();
					ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(Bridges.FieldWrapperBridge.CountWrapper(18260));
					foreach (ManagementObject managementObject in managementObjectSearcher.Get())
					{
						if (managementObject[Bridges.FieldWrapperBridge.CountWrapper(18488)].ToString().Contains(Bridges.FieldWrapperBridge.CountWrapper(18514)))
						{
							// The separator is stripped so WMI addresses compare equal to
							// PhysicalAddress.ToString output, which is plain hex digits with no
							// separators.
							string text = managementObject[Bridges.FieldWrapperBridge.CountWrapper(18526)].ToString().Replace(Bridges.FieldWrapperBridge.CountWrapper(17888), "");
							list.Add(text);
						}
					}
					string text2 = "";
					// Starting at int.MaxValue lets the first matching adapter win and any later
					// adapter with a smaller index replace it.
					int num = int.MaxValue;
					string text3 = "";
					NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
					foreach (NetworkInterface networkInterface in allNetworkInterfaces)
					{
						// Only the three Ethernet interface types take part; wireless, loopback
						// and tunnel adapters are skipped both for tagging and for selection.
						if (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Ethernet && networkInterface.NetworkInterfaceType != NetworkInterfaceType.FastEthernetFx && networkInterface.NetworkInterfaceType != NetworkInterfaceType.FastEthernetT)
						{
							continue;
						}
						if (!networkInterface.Supports(NetworkInterfaceComponent.IPv4))
						{
							continue;
						}
						// For a six-byte address this gives twelve hex characters, such as
						// 001A2B3C4D5E. It is empty for adapters without a hardware address, and
						// those are not tagged.
						string text4 = networkInterface.GetPhysicalAddress().ToString();
						// Failures while building the tag are swallowed here, so a bad adapter
						// never stops the selection below.
						try
						{
							if (text4 != null && text4.Length > 0)
							{
								text3 = "";
								if (text4.Length > 0)
								{
									// Each pass takes two characters, so twelve characters give
									// six pairs, with the separator placed before every pair
									// except the first. An odd trailing character would be
									// dropped.
									for (int j = 0; j < text4.Length / 2; j++)
									{
										if (j > 0)
										{
											text3 += Bridges.FieldWrapperBridge.CountWrapper(16010);
										}
										text3 += text4.Substring(j * 2, 2);
									}
									// The tag is bytes 3 and 11 of the hashed UTF-16 text, each
									// formatted and joined. A result shorter than twelve bytes
									// throws, the empty catch swallows it, and that adapter gets
									// no tag.
									byte[] array = Bridges.FieldWrapperBridge.InstantiateWrapper(Encoding.Unicode.GetBytes(text3));
									string text5 = array[3].ToString(Bridges.FieldWrapperBridge.CountWrapper(17670));
									text5 += array[11].ToString(Bridges.FieldWrapperBridge.CountWrapper(17670));
									_IndexerBroadcaster.Add(text5, text5);
								}
							}
						}
						catch
						{
						}
						// Adapters not reported by the WMI query are still tagged above but can
						// never be chosen.
						if (!list.Contains(text4))
						{
							continue;
						}
						IPv4InterfaceProperties iPv4Properties = networkInterface.GetIPProperties().GetIPv4Properties();
						if (iPv4Properties != null && iPv4Properties.Index < num)
						{
							num = iPv4Properties.Index;
							text2 = text4;
						}
					}
					// The chosen address gets the same pair formatting as the tag text, so the
					// stored value and the tagged text share one shape.
					text3 = "";
					if (text2.Length > 0)
					{
						for (int j = 0; j < text2.Length / 2; j++)
						{
							if (j > 0)
							{
								text3 += Bridges.FieldWrapperBridge.CountWrapper(16010);
							}
							text3 += text2.Substring(j * 2, 2);
						}
						_WrapperBroadcaster = text3;
					}
					else
					{
						_WrapperBroadcaster = CustomizeDispatcher();
					}
				}
				catch
				{
					_WrapperBroadcaster = CustomizeDispatcher();
				}
				// The flag is set whether collection succeeded or fell back, so a failed lookup is
				// not retried during the process lifetime.
				m_DispatcherBroadcaster = true;
				if (_WrapperBroadcaster == string.Empty)
				{
					_WrapperBroadcaster = "";
				}
			}
			return _WrapperBroadcaster;
		}

		/// <summary>
		/// Opens a WMI class and returns the string form of the property from the first instance
		/// where reading it succeeds. A null property throws on ToString, the inner catch resets
		/// the result, and the loop moves to the next instance. An invalid class or query failure
		/// returns an empty string.
		/// </summary>
		internal static string PushDispatcher(string className, string propertyName)
		{
			string result = "";
			try
			{
				ManagementClass managementClass = new ManagementClass(className);
				ManagementObjectCollection instances = managementClass.GetInstances();
				foreach (ManagementObject item in instances)
				{
					if (!(result == ""))
					{
						continue;
					}
					try
					{
						result = item[propertyName].ToString();
						break;
					}
					catch
					{
						result = "";
					}
				}
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Same as PushDispatcher but over an already fetched collection, so several properties can
		/// be read from one query. CalculateDispatcher relies on this to avoid four separate
		/// enumerations.
		/// </summary>
		internal static string RemoveDispatcher(ManagementObjectCollection instances, string propertyName)
		{
			string result = "";
			try
			{
				foreach (ManagementObject item in instances)
				{
					if (!(result == ""))
					{
						continue;
					}
					try
					{
						result = item[propertyName].ToString();
						break;
					}
					catch
					{
						result = "";
					}
				}
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Has no exception handling: an invalid class name surfaces at the caller, where
		/// CalculateDispatcher catches it.
		/// </summary>
		internal static ManagementObjectCollection ManageDispatcher(string className)
		{
			ManagementClass managementClass = new ManagementClass(className);
			return managementClass.GetInstances();
		}

		/// <summary>
		/// Concatenates four properties read from the first readable instance of one WMI class. Any
		/// property that cannot be read adds an empty string rather than failing the whole value.
		/// The flag is set before querying, so a thrown query leaves the cached value empty for
		/// good.
		/// </summary>
		private static string CalculateDispatcher()
		{
			if (!_MethodBroadcaster)
			{
				try
				{
					_MethodBroadcaster = true;
					ManagementObjectCollection instances = ManageDispatcher(Bridges.FieldWrapperBridge.CountWrapper(18550));
					broadcasterBroadcaster = RemoveDispatcher(instances, Bridges.FieldWrapperBridge.CountWrapper(18088)) + RemoveDispatcher(instances, Bridges.FieldWrapperBridge.CountWrapper(18574)) + RemoveDispatcher(instances, Bridges.FieldWrapperBridge.CountWrapper(18612)) + RemoveDispatcher(instances, Bridges.FieldWrapperBridge.CountWrapper(252));
				}
				catch
				{
					broadcasterBroadcaster = "";
				}
			}
			return broadcasterBroadcaster;
		}

		/// <summary>
		/// Returns one WMI property through PushDispatcher and stores it after the first call, even
		/// if empty.
		/// </summary>
		private static string FillDispatcher()
		{
			if (!m_TaskBroadcaster)
			{
				try
				{
					m_TaskBroadcaster = true;
					_ParamsBroadcaster = PushDispatcher(Bridges.FieldWrapperBridge.CountWrapper(18638), Bridges.FieldWrapperBridge.CountWrapper(18116));
				}
				catch
				{
					_ParamsBroadcaster = "";
				}
			}
			return _ParamsBroadcaster;
		}

		/// <summary>
		/// Two-stage disk lookup. The first query keeps the IDs of objects whose ID and type
		/// properties are present and whose type is neither of two excluded values. The second
		/// collection is then scanned for each kept ID in order, and the first usable value is
		/// trimmed, stored and returned. With no usable value the result stays empty.
		/// </summary>
		private static string GetDispatcher()
		{
			if (_MapperBroadcaster)
			{
				return _OrderBroadcaster;
			}
			_MapperBroadcaster = true;
			_OrderBroadcaster = "";
			try
			{
				ArrayList arrayList = new ArrayList();
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(Bridges.FieldWrapperBridge.CountWrapper(18684));
				foreach (ManagementObject item in managementObjectSearcher.Get())
				{
					if (item[Bridges.FieldWrapperBridge.CountWrapper(18746)] != null && item[Bridges.FieldWrapperBridge.CountWrapper(18766)] != null && item[Bridges.FieldWrapperBridge.CountWrapper(18766)].ToString() != Bridges.FieldWrapperBridge.CountWrapper(18796) && item[Bridges.FieldWrapperBridge.CountWrapper(18766)].ToString() != Bridges.FieldWrapperBridge.CountWrapper(18806))
					{
						arrayList.Add(item[Bridges.FieldWrapperBridge.CountWrapper(18746)].ToString());
					}
				}
				managementObjectSearcher = new ManagementObjectSearcher(Bridges.FieldWrapperBridge.CountWrapper(18818));
				ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
				foreach (string item2 in arrayList)
				{
					foreach (ManagementObject item3 in managementObjectCollection)
					{
						if (item3[Bridges.FieldWrapperBridge.CountWrapper(18888)] == null)
						{
							continue;
						}
						string text = item3[Bridges.FieldWrapperBridge.CountWrapper(18888)].ToString();
						if (!(text == item2) || item3[Bridges.FieldWrapperBridge.CountWrapper(18116)] == null)
						{
							continue;
						}
						object obj = item3[Bridges.FieldWrapperBridge.CountWrapper(18116)];
						// An empty value, or one starting with the control character of code 31,
						// counts as unusable. The break abandons this ID and moves to the next
						// kept ID instead of checking more matches.
						if (obj == null || obj.ToString() == string.Empty || obj.ToString()[0] == Convert.ToChar(31))
						{
							break;
						}
						_OrderBroadcaster = obj.ToString().Trim();
						return _OrderBroadcaster;
					}
				}
			}
			catch
			{
				_OrderBroadcaster = "";
			}
			return "";
		}

		/// <summary>
		/// Only tags added by SetDispatcher are looked up here, so the answer is false for every
		/// key until SetDispatcher has run.
		/// </summary>
		internal static bool PostDispatcher(string key)
		{
			if (m_SetterBroadcaster.Contains(key))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Extends the GetDispatcher lookup. Each qualifying drive contributes its ID, its trimmed
		/// value in the dictionary, and an exclusion mark when one property equals a given value or
		/// contains either of two substrings. In the second query every matched drive with a value
		/// is tagged, excluded drives included. Only the first non-excluded match becomes the
		/// result. The empty catch keeps whatever tags were added before a failure, and the method
		/// returns empty unless a result was chosen.
		/// </summary>
		private static string SetDispatcher()
		{
			if (m_PublisherBroadcaster)
			{
				return _InfoBroadcaster;
			}
			m_PublisherBroadcaster = true;
			_InfoBroadcaster = "";
			bool flag = false;
			try
			{
				ArrayList arrayList = new ArrayList();
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(Bridges.FieldWrapperBridge.CountWrapper(18684));
				Hashtable hashtable = new Hashtable();
				foreach (ManagementObject item in managementObjectSearcher.Get())
				{
					if (item[Bridges.FieldWrapperBridge.CountWrapper(18746)] != null && item[Bridges.FieldWrapperBridge.CountWrapper(18766)] != null && item[Bridges.FieldWrapperBridge.CountWrapper(18766)].ToString() != Bridges.FieldWrapperBridge.CountWrapper(18796) && item[Bridges.FieldWrapperBridge.CountWrapper(18766)].ToString() != Bridges.FieldWrapperBridge.CountWrapper(18806))
					{
						bool flag2 = true;
						if (item[Bridges.FieldWrapperBridge.CountWrapper(18898)] != null && item[Bridges.FieldWrapperBridge.CountWrapper(18898)].ToString() == Bridges.FieldWrapperBridge.CountWrapper(18920))
						{
							flag2 = false;
						}
						if (flag2 && item[Bridges.FieldWrapperBridge.CountWrapper(18898)] != null)
						{
							// The substring tests run on the upper-cased property, so the case of
							// the reported text does not affect exclusion.
							string text = item[Bridges.FieldWrapperBridge.CountWrapper(18898)].ToString().ToUpper();
							if (text.IndexOf(Bridges.FieldWrapperBridge.CountWrapper(18954)) >= 0 || text.IndexOf(Bridges.FieldWrapperBridge.CountWrapper(18978)) >= 0)
							{
								flag2 = false;
							}
						}
						// IDs are listed even without a usable value; those fail the ContainsKey
						// test in the second pass and are neither tagged nor chosen.
						arrayList.Add(item[Bridges.FieldWrapperBridge.CountWrapper(18746)].ToString());
						if (item[Bridges.FieldWrapperBridge.CountWrapper(18116)] != null && item[Bridges.FieldWrapperBridge.CountWrapper(18116)].ToString().Trim().Length > 0)
						{
							dictionary[item[Bridges.FieldWrapperBridge.CountWrapper(18746)].ToString()] = item[Bridges.FieldWrapperBridge.CountWrapper(18116)].ToString().Trim();
							if (!flag2)
							{
								hashtable.Add(item[Bridges.FieldWrapperBridge.CountWrapper(18746)].ToString(), item[Bridges.FieldWrapperBridge.CountWrapper(18746)].ToString());
							}
						}
					}
				}
				managementObjectSearcher = new ManagementObjectSearcher(Bridges.FieldWrapperBridge.CountWrapper(18818));
				ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
				foreach (string item2 in arrayList)
				{
					foreach (ManagementObject item3 in managementObjectCollection)
					{
						if (item3[Bridges.FieldWrapperBridge.CountWrapper(18888)] == null)
						{
							continue;
						}
						string text2 = item3[Bridges.FieldWrapperBridge.CountWrapper(18888)].ToString();
						if (text2 == item2 && dictionary.ContainsKey(text2))
						{
							// The tag is built exactly like the adapter tags in CancelDispatcher:
							// bytes 3 and 11 of the hashed UTF-16 value.
							byte[] array = Bridges.FieldWrapperBridge.InstantiateWrapper(Encoding.Unicode.GetBytes(dictionary[text2]));
							string text3 = array[3].ToString(Bridges.FieldWrapperBridge.CountWrapper(17670));
							text3 += array[11].ToString(Bridges.FieldWrapperBridge.CountWrapper(17670));
							m_SetterBroadcaster.Add(text3, text3);
							// flag makes the first eligible drive win; later drives in the list
							// still get tagged.
							if (!flag && !hashtable.ContainsKey(text2))
							{
								flag = true;
								_InfoBroadcaster = dictionary[text2];
							}
						}
					}
				}
			}
			catch
			{
			}
			if (flag)
			{
				return _InfoBroadcaster;
			}
			return "";
		}

		private static string RevertDispatcher()
		{
			if (!_DescriptorBroadcaster)
			{
				_DescriptorBroadcaster = true;
				try
				{
					string text = string.Empty;
					_ = string.Empty;
					ManagementClass managementClass = new ManagementClass(Bridges.FieldWrapperBridge.CountWrapper(19000));
					ManagementObjectCollection instances = managementClass.GetInstances();
					foreach (ManagementObject item in instances)
					{
						try
						{
							// Instances are skipped once a value is held or when the property or
							// its value is missing; the per-instance catch lets a faulting
							// instance be passed over.
							if (!(text == string.Empty) || item.Properties[Bridges.FieldWrapperBridge.CountWrapper(19034)] == null || item.Properties[Bridges.FieldWrapperBridge.CountWrapper(19034)].Value == null)
							{
								continue;
							}
							text = item.Properties[Bridges.FieldWrapperBridge.CountWrapper(19034)].Value.ToString();
							if (text.Length > 0 && text.IndexOf(Bridges.FieldWrapperBridge.CountWrapper(19060)) >= 0)
							{
								text = "";
							}
							if (item.Properties[Bridges.FieldWrapperBridge.CountWrapper(18766)] != null && item.Properties[Bridges.FieldWrapperBridge.CountWrapper(18766)].Value != null)
							{
								if (item.Properties[Bridges.FieldWrapperBridge.CountWrapper(18766)].Value.ToString() == Bridges.FieldWrapperBridge.CountWrapper(18796))
								{
									text = "";
								}
								if (item.Properties[Bridges.FieldWrapperBridge.CountWrapper(18766)].Value.ToString() == Bridges.FieldWrapperBridge.CountWrapper(18806))
								{
									text = "";
								}
							}
							if (text.Length == 0)
							{
								text = string.Empty;
							}
							else
							{
								// A non-empty value ends the scan; an emptied one lets the loop
								// try the next instance.
								break;
							}
						}
						catch
						{
						}
					}
					if (text == string.Empty)
					{
						text = "";
					}
					authenticationBroadcaster = text;
					if (authenticationBroadcaster.Length > 0)
					{
						string[] array = authenticationBroadcaster.Split('\\');
						authenticationBroadcaster = array[array.Length - 1];
					}
				}
				catch
				{
					authenticationBroadcaster = "";
				}
			}
			return authenticationBroadcaster;
		}

		/// <summary>
		/// Fills an unmanaged buffer through SetupIndexer and hex-formats the bytes it reports. The
		/// size is passed by reference; when the first call returns 111, the buffer is grown to the
		/// size written back into num and the call is retried once. Only a return of 0 produces
		/// output, and any other code or exception yields an empty string.
		/// </summary>
		internal static string FindIndexer()
		{
			string text = string.Empty;
			try
			{
				long num = Marshal.SizeOf(typeof(ContainerMethod));
				IntPtr intPtr = Marshal.AllocHGlobal(new IntPtr(num));
				int num2 = SetupIndexer(intPtr, ref num);
				if (num2 == 111)
				{
					intPtr = Marshal.ReAllocHGlobal(intPtr, new IntPtr(num));
					num2 = SetupIndexer(intPtr, ref num);
				}
				if (num2 == 0)
				{
					IntPtr ptr = intPtr;
					ContainerMethod containerMethod = (ContainerMethod)Marshal.PtrToStructure(ptr, typeof(ContainerMethod));
					// Only the first bridgeMethod bytes are formatted, each through the same
					// format string, so a count of 6 gives six formatted bytes joined with no
					// separator.
					for (int i = 0; i < containerMethod.bridgeMethod; i++)
					{
						text += containerMethod._BaseMethod[i].ToString(Bridges.FieldWrapperBridge.CountWrapper(17670));
					}
					Marshal.FreeHGlobal(intPtr);
				}
				else
				{
					Marshal.FreeHGlobal(intPtr);
				}
			}
			catch
			{
			}
			if (text == string.Empty)
			{
				text = "";
			}
			return text;
		}

        /// <summary>
        /// Fixed answer, independent of machine or licence state; the five methods below likewise
        /// return constants.
        /// </summary>
        internal static bool DefineIndexer()
		{
			return true;
		}


		internal static bool RunIndexer()
		{
			return false;
		}


		internal static bool CloneIndexer()
		{
			return true;
		}
        internal static bool VerifyIndexer()
        {
            return false;
        }

        internal static bool CreateIndexer()
        {
            return true;
        }

        internal static bool WriteIndexer()
        {
            return false;
        }


        /// <summary>
        /// Holds the strings loaded by the static constructor. _RegBroadcaster through
        /// threadBroadcaster are the field keys that ComputeIndexer matches and EnableIndexer
        /// writes, so changing one stops existing records from being read back.
        /// </summary>
        internal class ExpressionBroadcaster
        {
            internal static string connectionBroadcaster;
            internal static string _ReaderBroadcaster;
            internal static string _TemplateBroadcaster;
            internal static string prototypeBroadcaster;
            internal static string adapterBroadcaster;
            internal static string _SchemaBroadcaster;
            internal static string m_FacadeBroadcaster;
            internal static string writerBroadcaster;
            internal static string productBroadcaster;
            internal static string m_ObserverBroadcaster;
            internal static string m_SpecificationBroadcaster;
            internal static string m_MerchantBroadcaster;
            internal static string requestBroadcaster;
            internal static string refBroadcaster;
            internal static string repositoryBroadcaster;
            internal static string _ValueBroadcaster;
            internal static string _PredicateBroadcaster;
            internal static string _DicBroadcaster;
            internal static string m_ListenerBroadcaster;
            internal static string _AttributeBroadcaster;
            internal static string m_CodeBroadcaster;
            internal static string _StateBroadcaster;
            internal static string m_StrategyBroadcaster;
            internal static string m_SingletonBroadcaster;
            internal static string contextBroadcaster;
            internal static string m_ValBroadcaster;
            internal static string _RegBroadcaster;
            internal static string m_ItemBroadcaster;
            internal static string managerBroadcaster;
            internal static string candidateBroadcaster;
            internal static string testsBroadcaster;
            internal static string _ComposerBroadcaster;
            internal static string registryBroadcaster;
            internal static string _CreatorBroadcaster;
            internal static string m_TokenBroadcaster;
            internal static string _RuleBroadcaster;
            internal static string m_IssuerBroadcaster;
            internal static string threadBroadcaster;
            internal static string interceptorBroadcaster;
            internal static string _ProcessBroadcaster;

            public ExpressionBroadcaster()
            {
                Serialization.PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();
            }

            static ExpressionBroadcaster()
            {
                Serialization.PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();
                ExpressionBroadcaster.connectionBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19078);
                ExpressionBroadcaster._ReaderBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19124);
                ExpressionBroadcaster._TemplateBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19140);
                ExpressionBroadcaster.prototypeBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19190);
                ExpressionBroadcaster.adapterBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19230);
                ExpressionBroadcaster._SchemaBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19268);
                ExpressionBroadcaster.m_FacadeBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19300);
                ExpressionBroadcaster.writerBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19338);
                ExpressionBroadcaster.productBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19380);
                ExpressionBroadcaster.m_ObserverBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19422);
                ExpressionBroadcaster.m_SpecificationBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19460);
                ExpressionBroadcaster.m_MerchantBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19498);
                ExpressionBroadcaster.requestBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19544);
                ExpressionBroadcaster.refBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19578);
                ExpressionBroadcaster.repositoryBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19640);
                ExpressionBroadcaster._ValueBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19672);
                ExpressionBroadcaster._PredicateBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19698);
                ExpressionBroadcaster._DicBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19728);
                ExpressionBroadcaster.m_ListenerBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19752);
                ExpressionBroadcaster._AttributeBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19790);
                ExpressionBroadcaster.m_CodeBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19822);
                ExpressionBroadcaster._StateBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19864);
                ExpressionBroadcaster.m_StrategyBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19900);
                ExpressionBroadcaster.m_SingletonBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19938);
                ExpressionBroadcaster.contextBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(19972);
                ExpressionBroadcaster.m_ValBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20008);
                ExpressionBroadcaster._RegBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20036);
                ExpressionBroadcaster.m_ItemBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20042);
                ExpressionBroadcaster.managerBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20048);
                ExpressionBroadcaster.candidateBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20054);
                ExpressionBroadcaster.testsBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20060);
                ExpressionBroadcaster._ComposerBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20066);
                ExpressionBroadcaster.registryBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20072);
                ExpressionBroadcaster._CreatorBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20078);
                ExpressionBroadcaster.m_TokenBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20084);
                ExpressionBroadcaster._RuleBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20090);
                ExpressionBroadcaster.m_IssuerBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20096);
                ExpressionBroadcaster.threadBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20102);
                ExpressionBroadcaster.interceptorBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20108);
                ExpressionBroadcaster._ProcessBroadcaster = Bridges.FieldWrapperBridge.CountWrapper(20116);
            }
        }


        internal partial class EventService
		{
			internal System.DateTime _AdvisorBroadcaster;

			internal System.DateTime definitionBroadcaster;

			internal System.DateTime _GetterBroadcaster;

			internal int m_PageBroadcaster;

			internal int m_ParserBroadcaster;

			internal int clientBroadcaster;

			internal ulong _PropertyBroadcaster;

			internal int m_ProccesorBroadcaster;

			internal string _DecoratorBroadcaster;

			internal bool m_CustomerBroadcaster;

			internal string m_InstanceBroadcaster;

			internal string _ModelBroadcaster;

			private string _ObjectBroadcaster;

			public EventService()
			{
				Serialization.PredicateIndexerSerializer.SLV0fFIsptsZtjvFft17();
				// Both dates start as today at midnight, because only year, month and day are
				// taken from Now.
				_AdvisorBroadcaster = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);
				definitionBroadcaster = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);
				// Year 1700 acts as a far-past default for the third date until a record supplies
				// one.
				_GetterBroadcaster = new System.DateTime(1700, 1, 1);
				clientBroadcaster = 1;
				_DecoratorBroadcaster = "";
				m_CustomerBroadcaster = true;
				m_InstanceBroadcaster = "";
				_ModelBroadcaster = "";
				_ObjectBroadcaster = "";
			}

			/// <summary>
			/// Decodes the Base64 text and decrypts it in CBC mode with the cipher from
			/// ResolveWrapper and the given key and IV. The plaintext is read as UTF-16 and parsed
			/// into the fields. Bad Base64, a wrong key or bad padding throws out of the method,
			/// because only the parsing sits inside the try. A parse error returns false, but
			/// fields already assigned keep their new values.
			/// </summary>
			internal bool ComputeIndexer(string data, byte[] key, byte[] iv)
			{
				byte[] array = System.Convert.FromBase64String(data);
				System.Security.Cryptography.SymmetricAlgorithm symmetricAlgorithm = Bridges.FieldWrapperBridge.ResolveWrapper();
				symmetricAlgorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
				System.Security.Cryptography.ICryptoTransform transform = symmetricAlgorithm.CreateDecryptor(key, iv);
				System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
				System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, transform, System.Security.Cryptography.CryptoStreamMode.Write);
				cryptoStream.Write(array, 0, array.Length);
				cryptoStream.FlushFinalBlock();
				byte[] array2 = memoryStream.ToArray();
				memoryStream.Close();
				cryptoStream.Close();
				// The bytes are read as UTF-16 to match EnableIndexer, which encrypts the Unicode
				// bytes of its text.
				data = System.Text.Encoding.Unicode.GetString(array2, 0, array2.Length);
				try
				{
					// The text is alternating name|value items: item 2i is a key and item 2i+1 its
					// value. An odd trailing item is ignored, unknown keys are skipped, and a
					// repeated key overwrites the earlier value.
					string[] array3 = data.Split('|');
					for (int i = 0; i < array3.Length / 2; i++)
					{
						if (array3[i * 2] == ExpressionBroadcaster._RegBroadcaster)
						{
							m_PageBroadcaster = StartIndexer(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ExpressionBroadcaster.m_ItemBroadcaster)
						{
							m_ParserBroadcaster = StartIndexer(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ExpressionBroadcaster.managerBroadcaster)
						{
							clientBroadcaster = StartIndexer(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ExpressionBroadcaster.candidateBroadcaster)
						{
							m_ProccesorBroadcaster = StartIndexer(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ExpressionBroadcaster.testsBroadcaster)
						{
							_PropertyBroadcaster = IncludeIndexer(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ExpressionBroadcaster._ComposerBroadcaster)
						{
							_AdvisorBroadcaster = PopIndexer(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ExpressionBroadcaster.registryBroadcaster)
						{
							definitionBroadcaster = PopIndexer(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ExpressionBroadcaster.m_TokenBroadcaster)
						{
							_GetterBroadcaster = PopIndexer(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ExpressionBroadcaster._RuleBroadcaster)
						{
							m_CustomerBroadcaster = CollectIndexer(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == ExpressionBroadcaster._CreatorBroadcaster)
						{
							_DecoratorBroadcaster = array3[i * 2 + 1];
						}
						else if (array3[i * 2] == ExpressionBroadcaster.m_IssuerBroadcaster)
						{
							m_InstanceBroadcaster = array3[i * 2 + 1];
						}
						else if (array3[i * 2] == ExpressionBroadcaster.threadBroadcaster)
						{
							_ModelBroadcaster = array3[i * 2 + 1];
						}
					}
				}
				catch
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Exact, case-sensitive match against one string; any other text, including different
			/// casing, gives false.
			/// </summary>
			internal bool CollectIndexer(string value)
			{
				if (value == Bridges.FieldWrapperBridge.CountWrapper(7472))
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Convert.ToInt32 throws on non-numeric or out-of-range text, which ComputeIndexer
			/// turns into a false result; a null string gives 0.
			/// </summary>
			internal int StartIndexer(string value)
			{
				return System.Convert.ToInt32(value);
			}

			internal ulong IncludeIndexer(string value)
			{
				return System.Convert.ToUInt64(value);
			}

			/// <summary>
			/// Reads a date as eight digits: four for year, two for month, two for day; extra
			/// characters are ignored. Shorter text, non-digits or an impossible month or day
			/// throw.
			/// </summary>
			internal System.DateTime PopIndexer(string value)
			{
				string text = value.Substring(0, 4);
				string text2 = value.Substring(4, 2);
				string text3 = value.Substring(6, 2);
				return new System.DateTime(System.Convert.ToInt32(text), System.Convert.ToInt32(text2), System.Convert.ToInt32(text3));
			}

			/// <summary>
			/// Writes every field under its key, in the order ComputeIndexer recognises them, into
			/// _ObjectBroadcaster. It encrypts the UTF-16 bytes in CBC mode and returns the Base64
			/// result, which is also kept in _ObjectBroadcaster. With the same key and IV,
			/// ComputeIndexer reads the output back into the same fields.
			/// </summary>
			internal string EnableIndexer(byte[] key, byte[] iv)
			{
				// Cleared first because the text encrypted below is whatever this field holds
				// after the writes, and it still holds the previous call's Base64 output.
				_ObjectBroadcaster = "";
				InterruptIndexer(ExpressionBroadcaster._RegBroadcaster);
				InsertIndexer(m_PageBroadcaster);
				InterruptIndexer(ExpressionBroadcaster.m_ItemBroadcaster);
				InsertIndexer(m_ParserBroadcaster);
				InterruptIndexer(ExpressionBroadcaster.managerBroadcaster);
				InsertIndexer(clientBroadcaster);
				InterruptIndexer(ExpressionBroadcaster.candidateBroadcaster);
				InsertIndexer(m_ProccesorBroadcaster);
				InterruptIndexer(ExpressionBroadcaster.testsBroadcaster);
				InsertIndexer(_PropertyBroadcaster);
				InterruptIndexer(ExpressionBroadcaster._ComposerBroadcaster);
				InsertIndexer(_AdvisorBroadcaster);
				InterruptIndexer(ExpressionBroadcaster.registryBroadcaster);
				InsertIndexer(definitionBroadcaster);
				InterruptIndexer(ExpressionBroadcaster.m_TokenBroadcaster);
				InsertIndexer(_GetterBroadcaster);
				InterruptIndexer(ExpressionBroadcaster._RuleBroadcaster);
				InsertIndexer(m_CustomerBroadcaster);
				InterruptIndexer(ExpressionBroadcaster._CreatorBroadcaster);
				InsertIndexer(_DecoratorBroadcaster);
				InterruptIndexer(ExpressionBroadcaster.m_IssuerBroadcaster);
				InsertIndexer(m_InstanceBroadcaster);
				InterruptIndexer(ExpressionBroadcaster.threadBroadcaster);
				InsertIndexer(_ModelBroadcaster);
				byte[] bytes = System.Text.Encoding.Unicode.GetBytes(_ObjectBroadcaster);
				// The cipher and mode must match ComputeIndexer, or records written here cannot be
				// decrypted there.
				System.Security.Cryptography.SymmetricAlgorithm symmetricAlgorithm = Bridges.FieldWrapperBridge.ResolveWrapper();
				symmetricAlgorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
				System.Security.Cryptography.ICryptoTransform transform = symmetricAlgorithm.CreateEncryptor(key, iv);
				System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
				System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, transform, System.Security.Cryptography.CryptoStreamMode.Write);
				cryptoStream.Write(bytes, 0, bytes.Length);
				// FlushFinalBlock adds the final padded block; reading the stream before this call
				// would drop the last block.
				cryptoStream.FlushFinalBlock();
				byte[] array = memoryStream.ToArray();
				memoryStream.Close();
				cryptoStream.Close();
				_ObjectBroadcaster = System.Convert.ToBase64String(array);
				return _ObjectBroadcaster;
			}
		}
	}
}
