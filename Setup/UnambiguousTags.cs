/*
 * On construction, reads two machine identifiers: the UUID of the computer system product from WMI
 * and the MachineGuid value from the registry. Each lookup logs its errors and returns an empty
 * string instead of throwing, so a constructed instance always exists even when neither value is
 * available.
 */
using System;
using System.Management;
using Microsoft.Win32;
using Util;

namespace Setup
{
	public class UnambiguousTags
	{
		public string MachineGuid { get; set; }
		public string Uid { get; set; }

		public UnambiguousTags()
		{
			Uid = GetUid();
			MachineGuid = GetMachineGuid();
		}

		/// <summary>
		/// Returns the UUID of the first instance the query yields; no instances or any failure
		/// gives an empty string.
		/// </summary>
		private string GetUid()
		{
			try
			{
				using (var searcher = new ManagementObjectSearcher(@"root\CIMV2",
																						"SELECT * FROM Win32_ComputerSystemProduct"))
				{
					foreach (ManagementObject queryObj in searcher.Get())
					{
						if (queryObj == null)
						{
							throw new ArgumentNullException("queryObj");
						}

						return queryObj["UUID"].ToString();
					}
				}
			}
			catch (ManagementException e)
			{
				Logger.Write("An error occurred while querying for WMI data: " + e.Message, false);
			}
			catch (Exception ex)
			{
				Logger.Write("An error occurred while querying for WMI data:: ", 290, ex.Message, ex.StackTrace);
			}

			return string.Empty;
		}


		private string GetMachineGuid()
		{
			try
			{
				// GetValue returns null both when the key is missing and when the value is
				// missing, since the default passed is null. A non-string value makes the cast
				// throw, which the catch below logs.
				var checkAdminValueObj = Registry.GetValue(
					String.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography"), @"MachineGuid", null);
				if (checkAdminValueObj != null)
				{
					return (string)checkAdminValueObj;
				}
			}
			catch (Exception ex)
			{
				Logger.Write("GetMachineGuid : ", ex.ToString());
			}

			return string.Empty;
		}
	}
}
