/*
 * Collects machine identifiers for the license provider from three sources: WMI classes, the
 * native adapter-information call and the NetworkInterface list. Every class, property and
 * separator string comes from a StringDecoder.PC5OYOdgq call. The private Get* readers keep their
 * result in static cache fields behind a loaded flag, so each query runs at most once per process.
 * They swallow exceptions, so a missing class or property yields an empty string rather than an
 * error. GetWmiValue, GetPropertyValue and QueryInstances are the shared WMI helpers.
 * GetNetworkMacAddress falls back to GetMacAddress, which in turn falls back from
 * GetAdapterAddressHex to WMI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using lp1TDjjpn0TbK3kjne;
using oGIqXKkUtk391Iej8r;

namespace Licensing
{
    internal partial class HardwareInfo : LicenseProvider
    {
        internal partial class LicenseRecord
        {
            internal DateTime ValidFrom;

            internal DateTime ValidTo;

            internal DateTime MinDate;

            internal int UsageCount;

            internal int FailureCount;

            internal int Version;

            internal ulong Checksum;

            internal int Status;

            internal string Key;

            internal bool IsValid;

            internal string Label;

            internal string Comment;

            private string pendingData;

            /// <summary>
            /// Builds a record dated today. ValidFrom and ValidTo are assembled from only the year,
            /// month and day of DateTime.Now, so both carry a midnight time part. MinDate gets a
            /// fixed value, Version starts at 1 and IsValid at true. UsageCount, FailureCount,
            /// Status and Checksum keep their default of zero. The string fields start empty rather
            /// than null, so reading their Length straight after construction does not throw.
            /// </summary>
            public LicenseRecord()
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                ValidFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                ValidTo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                MinDate = new DateTime(1700, 1, 1);
                Version = 1;
                Key = "";
                IsValid = true;
                Label = "";
                Comment = "";
                pendingData = "";
            }
        }

        /// <summary>
        /// Holds forty strings produced by StringDecoder.PC5OYOdgq. The static constructor fills
        /// all of them once, before the class is first used. Creating an instance adds nothing
        /// beyond the InitGuard call.
        /// </summary>
        internal class StringTable
        {
            internal static string LookupString01;

            internal static string LookupString02;

            internal static string LookupString03;

            internal static string LookupString04;

            internal static string LookupString05;

            internal static string LookupString06;

            internal static string LookupString07;

            internal static string LookupString08;

            internal static string LookupString09;

            internal static string LookupString10;

            internal static string LookupString11;

            internal static string LookupString12;

            internal static string LookupString13;

            internal static string LookupString14;

            internal static string LookupString15;

            internal static string LookupString16;

            internal static string LookupString17;

            internal static string LookupString18;

            internal static string LookupString19;

            internal static string LookupString20;

            internal static string LookupString21;

            internal static string LookupString22;

            internal static string LookupString23;

            internal static string LookupString24;

            internal static string LookupString25;

            internal static string LookupString26;

            internal static string LookupString27;

            internal static string LookupString28;

            internal static string LookupString29;

            internal static string LookupString30;

            internal static string LookupString31;

            internal static string LookupString32;

            internal static string LookupString33;

            internal static string LookupString34;

            internal static string LookupString35;

            internal static string LookupString36;

            internal static string LookupString37;

            internal static string LookupString38;

            internal static string LookupString39;

            internal static string LookupString40;

            public StringTable()
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
            }

            static StringTable()
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                // Each field gets one call, in declaration order, with arguments rising from 3186
                // to 4224.
                LookupString01 = StringDecoder.PC5OYOdgq(3186);
                LookupString02 = StringDecoder.PC5OYOdgq(3232);
                LookupString03 = StringDecoder.PC5OYOdgq(3248);
                LookupString04 = StringDecoder.PC5OYOdgq(3298);
                LookupString05 = StringDecoder.PC5OYOdgq(3338);
                LookupString06 = StringDecoder.PC5OYOdgq(3376);
                LookupString07 = StringDecoder.PC5OYOdgq(3408);
                LookupString08 = StringDecoder.PC5OYOdgq(3446);
                LookupString09 = StringDecoder.PC5OYOdgq(3488);
                LookupString10 = StringDecoder.PC5OYOdgq(3530);
                LookupString11 = StringDecoder.PC5OYOdgq(3568);
                LookupString12 = StringDecoder.PC5OYOdgq(3606);
                LookupString13 = StringDecoder.PC5OYOdgq(3652);
                LookupString14 = StringDecoder.PC5OYOdgq(3686);
                LookupString15 = StringDecoder.PC5OYOdgq(3748);
                LookupString16 = StringDecoder.PC5OYOdgq(3780);
                LookupString17 = StringDecoder.PC5OYOdgq(3806);
                LookupString18 = StringDecoder.PC5OYOdgq(3836);
                LookupString19 = StringDecoder.PC5OYOdgq(3860);
                LookupString20 = StringDecoder.PC5OYOdgq(3898);
                LookupString21 = StringDecoder.PC5OYOdgq(3930);
                LookupString22 = StringDecoder.PC5OYOdgq(3972);
                LookupString23 = StringDecoder.PC5OYOdgq(4008);
                LookupString24 = StringDecoder.PC5OYOdgq(4046);
                LookupString25 = StringDecoder.PC5OYOdgq(4080);
                LookupString26 = StringDecoder.PC5OYOdgq(4116);
                LookupString27 = StringDecoder.PC5OYOdgq(4144);
                LookupString28 = StringDecoder.PC5OYOdgq(4150);
                LookupString29 = StringDecoder.PC5OYOdgq(4156);
                LookupString30 = StringDecoder.PC5OYOdgq(4162);
                LookupString31 = StringDecoder.PC5OYOdgq(4168);
                LookupString32 = StringDecoder.PC5OYOdgq(4174);
                LookupString33 = StringDecoder.PC5OYOdgq(4180);
                LookupString34 = StringDecoder.PC5OYOdgq(4186);
                LookupString35 = StringDecoder.PC5OYOdgq(4192);
                LookupString36 = StringDecoder.PC5OYOdgq(4198);
                LookupString37 = StringDecoder.PC5OYOdgq(4204);
                LookupString38 = StringDecoder.PC5OYOdgq(4210);
                LookupString39 = StringDecoder.PC5OYOdgq(4216);
                LookupString40 = StringDecoder.PC5OYOdgq(4224);
            }
        }

        private uint revision = 1u;

        public HardwareInfo()
        {
        }

        /// <summary>
        /// Converts content to ASCII bytes and writes them to a path built from folder, the
        /// PC5OYOdgq(2162) string and fileName. It uses the native CreateFile, WriteFile and
        /// CloseHandle calls. Characters outside ASCII become '?' through Encoding.ASCII. The
        /// handle is closed before the write result is checked, so it is released whether or not
        /// the write succeeded. A failed write then raises Win32Exception; a successful one returns
        /// the byte count WriteFile reported.
        /// </summary>
        private static uint WriteBytesToFile(string content, string folder, string fileName)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(content);
            uint lpNumberOfBytesWritten = 0u;
            uint handle = CreateFile(folder + StringDecoder.PC5OYOdgq(2162) + fileName, 1073741824u, 2u, IntPtr.Zero, 2u, 0u, IntPtr.Zero);
            bool written = WriteFile(handle, bytes, (uint)bytes.Length, ref lpNumberOfBytesWritten, IntPtr.Zero);
            CloseHandle(handle);
            if (!written)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            return lpNumberOfBytesWritten;
        }

        /// <summary>
        /// Caches the first non-empty value of one property across the instances of the WMI class
        /// named by PC5OYOdgq(2168). An instance whose property is null throws inside the inner try
        /// and is skipped. An empty value resets text and the loop moves on, while the first
        /// non-empty value ends it.
        /// </summary>
        private static string GetBoardSerial()
        {
            if (!boardSerialLoaded)
            {
                try
                {
                    string text = string.Empty;
                    ManagementClass managementClass = new ManagementClass(StringDecoder.PC5OYOdgq(2168));
                    ManagementObjectCollection instances = managementClass.GetInstances();
                    foreach (ManagementObject item in instances)
                    {
                        if (!(text == string.Empty))
                        {
                            continue;
                        }
                        try
                        {
                            text = item.Properties[StringDecoder.PC5OYOdgq(2202)].Value.ToString();
                            if (text.Length == 0)
                            {
                                text = string.Empty;
                                continue;
                            }
                            break;
                        }
                        catch
                        {
                        }
                    }
                    // If GetInstances or the enumeration throws, this assignment is skipped and
                    // the cache keeps what it held, while the flag below is still set.
                    cachedBoardSerial = text;
                }
                catch
                {
                }
                // Set outside the try, so a failed query is never repeated and later calls return
                // the cache directly.
                boardSerialLoaded = true;
            }
            if (cachedBoardSerial == string.Empty)
            {
                cachedBoardSerial = "";
            }
            return cachedBoardSerial;
        }

        /// <summary>
        /// Concatenates three properties read from a single query of the class named by
        /// PC5OYOdgq(2228). For values "A", "B" and "C" the cache holds "ABC". A property missing
        /// on every instance contributes "" instead of failing the whole read. The flag is set
        /// before the query, so a query that throws is not retried.
        /// </summary>
        private static string GetProcessorId()
        {
            if (!processorIdLoaded)
            {
                processorIdLoaded = true;
                try
                {
                    ManagementObjectCollection managementObjectCollection = QueryInstances(StringDecoder.PC5OYOdgq(2228));
                    cachedProcessorId = GetPropertyValue(managementObjectCollection, StringDecoder.PC5OYOdgq(2262)) + GetPropertyValue(managementObjectCollection, StringDecoder.PC5OYOdgq(2280)) + GetPropertyValue(managementObjectCollection, StringDecoder.PC5OYOdgq(2308));
                }
                catch
                {
                }
                if (cachedProcessorId == string.Empty)
                {
                    cachedProcessorId = "";
                }
            }
            return cachedProcessorId;
        }

        /// <summary>
        /// Prefers the hex address from GetAdapterAddressHex and turns to the WMI class named by
        /// PC5OYOdgq(2336) only when that address is empty. From WMI it takes the first instance
        /// whose boolean property PC5OYOdgq(2406) is true and whose property PC5OYOdgq(2428) is
        /// non-empty. That value is upper-cased, and every occurrence of the PC5OYOdgq(2162) string
        /// is removed.
        /// </summary>
        private static string GetMacAddress()
        {
            if (!macAddressLoaded)
            {
                try
                {
                    string text = GetAdapterAddressHex();
                    if (text.Length == 0)
                    {
                        text = string.Empty;
                        ManagementClass managementClass = new ManagementClass(StringDecoder.PC5OYOdgq(2336));
                        ManagementObjectCollection instances = managementClass.GetInstances();
                        foreach (ManagementObject item in instances)
                        {
                            if (!(text == string.Empty))
                            {
                                break;
                            }
                            try
                            {
                                // A property of a non-boolean type throws on the cast, and the
                                // inner catch skips that instance.
                                if (item[StringDecoder.PC5OYOdgq(2406)] != null && (bool)item[StringDecoder.PC5OYOdgq(2406)] && item[StringDecoder.PC5OYOdgq(2428)] != null && item[StringDecoder.PC5OYOdgq(2428)].ToString().Length > 0)
                                {
                                    text = item[StringDecoder.PC5OYOdgq(2428)].ToString().ToUpper();
                                    text = text.Replace(StringDecoder.PC5OYOdgq(2162), "");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    cachedMacAddress = text;
                }
                catch
                {
                }
                // Set after the attempt whatever its outcome, so neither the native nor the WMI
                // path is tried again.
                macAddressLoaded = true;
            }
            if (cachedMacAddress == string.Empty)
            {
                cachedMacAddress = "";
            }
            return cachedMacAddress;
        }

        /// <summary>
        /// Picks the physical address of a wired adapter. Candidates come from the WMI search
        /// PC5OYOdgq(2452), keeping items whose property 2680 contains PC5OYOdgq(2706). Among
        /// Ethernet, FastEthernetFx and FastEthernetT interfaces that support IPv4 and appear in
        /// that list, the one with the lowest IPv4 interface index wins. If none qualifies, or
        /// anything throws, the result comes from GetMacAddress.
        /// </summary>
        private static string GetNetworkMacAddress()
        {
            if (!networkMacLoaded)
            {
                try
                {
                    List<string> macAddresses = new List<string>();
                    ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(StringDecoder.PC5OYOdgq(2452));
                    foreach (ManagementObject item in managementObjectSearcher.Get())
                    {
                        // An item whose property 2680 is null throws a NullReferenceException
                        // here. That abandons the whole search and lands in the GetMacAddress
                        // fallback in the catch.
                        if (item[StringDecoder.PC5OYOdgq(2680)].ToString().Contains(StringDecoder.PC5OYOdgq(2706)))
                        {
                            // The PC5OYOdgq(2162) string is removed so the candidate can be
                            // compared, as plain text, with PhysicalAddress.ToString() below.
                            string address = item[StringDecoder.PC5OYOdgq(2718)].ToString().Replace(StringDecoder.PC5OYOdgq(2162), "");
                            macAddresses.Add(address);
                        }
                    }
                    string bestAddress = "";
                    int lowestIndex = int.MaxValue;
                    NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface networkInterface in allNetworkInterfaces)
                    {
                        if (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Ethernet && networkInterface.NetworkInterfaceType != NetworkInterfaceType.FastEthernetFx && networkInterface.NetworkInterfaceType != NetworkInterfaceType.FastEthernetT)
                        {
                            continue;
                        }
                        if (!networkInterface.Supports(NetworkInterfaceComponent.IPv4))
                        {
                            continue;
                        }
                        string address = networkInterface.GetPhysicalAddress().ToString();
                        // PhysicalAddress.ToString() gives hex digits without separators, so this
                        // matches only when the stripped WMI value is spelled the same way, letter
                        // case included.
                        if (!macAddresses.Contains(address))
                        {
                            continue;
                        }
                        IPv4InterfaceProperties iPv4Properties = networkInterface.GetIPProperties().GetIPv4Properties();
                        // An interface without IPv4 properties is skipped. The strict less-than
                        // keeps the first interface seen when two share an index.
                        if (iPv4Properties != null && iPv4Properties.Index < lowestIndex)
                        {
                            lowestIndex = iPv4Properties.Index;
                            bestAddress = address;
                        }
                    }
                    string formatted = "";
                    if (bestAddress.Length > 0)
                    {
                        // Regroups the address into two-character pairs joined by the
                        // PC5OYOdgq(304) string. A 12-character address "001A2B3C4D5E" gives six
                        // pairs with five separators. Integer division drops a trailing odd
                        // character.
                        for (int i = 0; i < bestAddress.Length / 2; i++)
                        {
                            if (i > 0)
                            {
                                formatted += StringDecoder.PC5OYOdgq(304);
                            }
                            formatted += bestAddress.Substring(i * 2, 2);
                        }
                        cachedNetworkMac = formatted;
                    }
                    else
                    {
                        cachedNetworkMac = GetMacAddress();
                    }
                }
                catch
                {
                    cachedNetworkMac = GetMacAddress();
                }
                // Set after both the success and the fallback paths, so a fallback result is
                // cached too.
                networkMacLoaded = true;
                if (cachedNetworkMac == string.Empty)
                {
                    cachedNetworkMac = "";
                }
            }
            return cachedNetworkMac;
        }

        /// <summary>
        /// Returns ToString() of the property from the first instance of the named WMI class on
        /// which the property is non-null. A null property throws inside the inner try, resets
        /// result to "" and moves on to the next instance. An empty-string value is returned as is,
        /// because the break directly follows the assignment. A bad class name or a failed query is
        /// caught by the outer handler and gives "".
        /// </summary>
        internal static string GetWmiValue(string className, string propertyName)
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
        /// Applies the same first-instance rule as GetWmiValue, but over a collection the caller
        /// already holds. This lets GetProcessorId and GetSystemId read several properties from one
        /// QueryInstances result. Returns "" for an empty collection or when every instance lacks
        /// the property.
        /// </summary>
        internal static string GetPropertyValue(ManagementObjectCollection collection, string propertyName)
        {
            string result = "";
            try
            {
                foreach (ManagementObject item in collection)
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
        /// Has no error handling, so exceptions from the class lookup or the enumeration reach the
        /// caller. Both callers here wrap it in try.
        /// </summary>
        internal static ManagementObjectCollection QueryInstances(string className)
        {
            ManagementClass managementClass = new ManagementClass(className);
            return managementClass.GetInstances();
        }

        /// <summary>
        /// Concatenates four properties from one query of the class PC5OYOdgq(2742). The first of
        /// them uses the same property name, PC5OYOdgq(2280), as the second part of GetProcessorId.
        /// The flag is set inside the try before the query, so a failure leaves "" cached and is
        /// not retried.
        /// </summary>
        private static string GetSystemId()
        {
            if (!systemIdLoaded)
            {
                try
                {
                    systemIdLoaded = true;
                    ManagementObjectCollection managementObjectCollection = QueryInstances(StringDecoder.PC5OYOdgq(2742));
                    cachedSystemId = GetPropertyValue(managementObjectCollection, StringDecoder.PC5OYOdgq(2280)) + GetPropertyValue(managementObjectCollection, StringDecoder.PC5OYOdgq(2766)) + GetPropertyValue(managementObjectCollection, StringDecoder.PC5OYOdgq(2804)) + GetPropertyValue(managementObjectCollection, StringDecoder.PC5OYOdgq(2830));
                }
                catch
                {
                    cachedSystemId = "";
                }
            }
            return cachedSystemId;
        }

        /// <summary>
        /// Delegates to GetWmiValue for property PC5OYOdgq(2308) of class PC5OYOdgq(2848). The flag
        /// is set first, so even an empty result is kept and never re-queried.
        /// </summary>
        private static string GetSerialNumber()
        {
            if (!serialNumberLoaded)
            {
                try
                {
                    serialNumberLoaded = true;
                    cachedSerialNumber = GetWmiValue(StringDecoder.PC5OYOdgq(2848), StringDecoder.PC5OYOdgq(2308));
                }
                catch
                {
                    cachedSerialNumber = "";
                }
            }
            return cachedSerialNumber;
        }

        /// <summary>
        /// Links two searches by a device ID. The search PC5OYOdgq(2894) collects property 2956 of
        /// each item whose property 2976 is present and equals neither PC5OYOdgq(3006) nor
        /// PC5OYOdgq(3016), keeping query order. Then, for each ID in that order, the items of
        /// search PC5OYOdgq(3028) are scanned for one whose property 3098 equals the ID. That
        /// item's trimmed property 2308 becomes the cached result. The flag and an empty cache are
        /// set first, so a miss or a failure leaves "" and is not retried.
        /// </summary>
        private static string GetAdapterIdentifier()
        {
            if (adapterIdentifierLoaded)
            {
                return cachedAdapterIdentifier;
            }
            adapterIdentifierLoaded = true;
            cachedAdapterIdentifier = "";
            try
            {
                ArrayList deviceIds = new ArrayList();
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(StringDecoder.PC5OYOdgq(2894));
                foreach (ManagementObject managementObject in managementObjectSearcher.Get())
                {
                    if (managementObject[StringDecoder.PC5OYOdgq(2956)] != null && managementObject[StringDecoder.PC5OYOdgq(2976)] != null && managementObject[StringDecoder.PC5OYOdgq(2976)].ToString() != StringDecoder.PC5OYOdgq(3006) && managementObject[StringDecoder.PC5OYOdgq(2976)].ToString() != StringDecoder.PC5OYOdgq(3016))
                    {
                        deviceIds.Add(managementObject[StringDecoder.PC5OYOdgq(2956)].ToString());
                    }
                }
                managementObjectSearcher = new ManagementObjectSearcher(StringDecoder.PC5OYOdgq(3028));
                ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                foreach (string deviceId in deviceIds)
                {
                    foreach (ManagementObject item in managementObjectCollection)
                    {
                        if (item[StringDecoder.PC5OYOdgq(3098)] == null)
                        {
                            continue;
                        }
                        string text = item[StringDecoder.PC5OYOdgq(3098)].ToString();
                        if (text == deviceId && item[StringDecoder.PC5OYOdgq(2308)] != null)
                        {
                            object value = item[StringDecoder.PC5OYOdgq(2308)];
                            // An empty value, or one whose first character is the control
                            // character with code 31, breaks out of the inner loop. The search
                            // then continues with the next device ID, not with another item
                            // carrying the same ID.
                            if (value == null || value.ToString() == string.Empty || value.ToString()[0] == Convert.ToChar(31))
                            {
                                break;
                            }
                            cachedAdapterIdentifier = value.ToString().Trim();
                            return cachedAdapterIdentifier;
                        }
                    }
                }
            }
            catch
            {
                cachedAdapterIdentifier = "";
            }
            // Reached only after no ID matched or an exception was caught; in both cases the cache
            // holds "".
            return "";
        }

        /// <summary>
        /// Uses the same two searches and filter as GetAdapterIdentifier, but takes the value from
        /// the first search. Property 2308, trimmed and non-empty, is stored under each kept device
        /// ID; a later item with the same ID overwrites an earlier one. The second search only
        /// confirms presence. The method returns and caches the value of the first ID, in
        /// first-search order, that has a stored value and matches property 3098 of some
        /// second-search item. Without such a match, or on any exception, the result is "".
        /// </summary>
        private static string GetMatchedAdapterValue()
        {
            if (matchedValueLoaded)
            {
                return cachedMatchedValue;
            }
            matchedValueLoaded = true;
            cachedMatchedValue = "";
            try
            {
                ArrayList deviceIds = new ArrayList();
                Dictionary<string, string> valuesById = new Dictionary<string, string>();
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(StringDecoder.PC5OYOdgq(2894));
                ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                foreach (ManagementObject item in managementObjectCollection)
                {
                    if (item[StringDecoder.PC5OYOdgq(2956)] != null && item[StringDecoder.PC5OYOdgq(2976)] != null && item[StringDecoder.PC5OYOdgq(2976)].ToString() != StringDecoder.PC5OYOdgq(3006) && item[StringDecoder.PC5OYOdgq(2976)].ToString() != StringDecoder.PC5OYOdgq(3016))
                    {
                        deviceIds.Add(item[StringDecoder.PC5OYOdgq(2956)].ToString());
                        if (item[StringDecoder.PC5OYOdgq(2308)] != null && item[StringDecoder.PC5OYOdgq(2308)].ToString().Trim().Length > 0)
                        {
                            valuesById[item[StringDecoder.PC5OYOdgq(2956)].ToString()] = item[StringDecoder.PC5OYOdgq(2308)].ToString().Trim();
                        }
                    }
                }
                managementObjectSearcher = new ManagementObjectSearcher(StringDecoder.PC5OYOdgq(3028));
                managementObjectCollection = managementObjectSearcher.Get();
                foreach (string deviceId in deviceIds)
                {
                    foreach (ManagementObject item in managementObjectCollection)
                    {
                        if (item[StringDecoder.PC5OYOdgq(3098)] != null)
                        {
                            string text = item[StringDecoder.PC5OYOdgq(3098)].ToString();
                            if (text == deviceId && valuesById.ContainsKey(text))
                            {
                                cachedMatchedValue = valuesById[text];
                                return cachedMatchedValue;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Takes property 3142 from the first instance of class PC5OYOdgq(3108) that passes three
        /// filters. The value must be non-null and must not contain PC5OYOdgq(3168). Property 2976,
        /// when present, must equal neither PC5OYOdgq(3006) nor PC5OYOdgq(3016), the same
        /// exclusions the adapter readers use. The flag is set first, so a failure caches "" for
        /// good.
        /// </summary>
        private static string GetDeviceName()
        {
            if (!deviceNameLoaded)
            {
                deviceNameLoaded = true;
                try
                {
                    string text = string.Empty;
                    ManagementClass managementClass = new ManagementClass(StringDecoder.PC5OYOdgq(3108));
                    ManagementObjectCollection instances = managementClass.GetInstances();
                    foreach (ManagementObject item in instances)
                    {
                        try
                        {
                            if (text != string.Empty || item.Properties[StringDecoder.PC5OYOdgq(3142)] == null || item.Properties[StringDecoder.PC5OYOdgq(3142)].Value == null)
                            {
                                continue;
                            }
                            text = item.Properties[StringDecoder.PC5OYOdgq(3142)].Value.ToString();
                            if (text.Length > 0 && text.IndexOf(StringDecoder.PC5OYOdgq(3168)) >= 0)
                            {
                                text = "";
                            }
                            if (item.Properties[StringDecoder.PC5OYOdgq(2976)] != null && item.Properties[StringDecoder.PC5OYOdgq(2976)].Value != null)
                            {
                                if (item.Properties[StringDecoder.PC5OYOdgq(2976)].Value.ToString() == StringDecoder.PC5OYOdgq(3006))
                                {
                                    text = "";
                                }
                                if (item.Properties[StringDecoder.PC5OYOdgq(2976)].Value.ToString() == StringDecoder.PC5OYOdgq(3016))
                                {
                                    text = "";
                                }
                            }
                            // A rejected or empty value keeps the loop going; the first accepted
                            // value ends it.
                            if (text.Length == 0)
                            {
                                text = string.Empty;
                                continue;
                            }
                            break;
                        }
                        catch
                        {
                        }
                    }
                    if (text == string.Empty)
                    {
                        text = "";
                    }
                    cachedDeviceName = text;
                    // Keeps only the part after the last backslash, so "A\B\C" becomes "C". A
                    // value without a backslash is kept whole.
                    if (cachedDeviceName.Length > 0)
                    {
                        char[] separator = new char[1] { '\\' };
                        string[] parts = cachedDeviceName.Split(separator);
                        cachedDeviceName = parts[parts.Length - 1];
                    }
                }
                catch
                {
                    cachedDeviceName = "";
                }
            }
            return cachedDeviceName;
        }

        /// <summary>
        /// Asks the native GetAdaptersInfo call to fill an unmanaged buffer that is first sized for
        /// one IP_ADAPTER_INFO. When the call returns 111, the buffer is reallocated to the size
        /// the call wrote back into size, and the call is repeated. On a zero result only the
        /// adapter structure at the start of the buffer is read. Each of its AddressLength bytes is
        /// formatted with the PC5OYOdgq(1944) format string and appended. Any other result, or an
        /// exception, gives "", and nothing is cached here.
        /// </summary>
        internal static string GetAdapterAddressHex()
        {
            string text = string.Empty;
            try
            {
                long size = Marshal.SizeOf(typeof(IP_ADAPTER_INFO));
                IntPtr buffer = Marshal.AllocHGlobal(new IntPtr(size));
                int result = GetAdaptersInfo(buffer, ref size);
                if (result == 111)
                {
                    buffer = Marshal.ReAllocHGlobal(buffer, new IntPtr(size));
                    result = GetAdaptersInfo(buffer, ref size);
                }
                if (result == 0)
                {
                    IP_ADAPTER_INFO adapter = (IP_ADAPTER_INFO)Marshal.PtrToStructure(buffer, typeof(IP_ADAPTER_INFO));
                    for (int i = 0; i < adapter.AddressLength; i++)
                    {
                        text += adapter.Address[i].ToString(StringDecoder.PC5OYOdgq(1944));
                    }
                    Marshal.FreeHGlobal(buffer);
                }
                else
                {
                    Marshal.FreeHGlobal(buffer);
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
        /// Returns a constant. This method and the five like it take no input and read no machine
        /// state.
        /// </summary>
        internal static bool AlwaysTrueOne()
        {
            return true;
        }

        internal static bool AlwaysFalseOne()
        {
            return false;
        }

        internal static bool AlwaysTrueTwo()
        {
            return true;
        }

        internal static bool AlwaysFalseTwo()
        {
            return false;
        }

        internal static bool AlwaysTrueThree()
        {
            return true;
        }

        internal static bool AlwaysFalseThree()
        {
            return false;
        }
    }
}
