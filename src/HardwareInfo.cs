/*
 * Builds a license key from six groups. Each group is either two bytes of a hash over the UTF-16
 * text of a value source (GetSystemId, GetBoardSerial, GetMacAddress, GetProcessorId,
 * GetDeviceName or GetAdapterIdentifier, GetSerialNumber), or, when that group's flag is off, two
 * bytes of a hash over the key built so far. GetLicenseKey chooses between two builders by
 * comparing GetKeyVariant with a fixed string. Each builder can return early by reslicing its
 * cached key through FormatKeySegments, which must recompute disabled groups exactly as the
 * builders do. Both builders hold the shared LockObject for their whole run. Helpers also read
 * assembly attributes, resolve the application path once into cachedAppPath, and route messages to
 * an attribute-marked type or a message box.
 */
using System;
using System.Text;
using System.Windows.Forms;

using System.Security;

using System.ComponentModel;

using System.Runtime.InteropServices;
using System.Resources;
using System.Reflection;

using System.Management;
using System.IO;


using System.Security.Cryptography;
using System.Threading;

using lp1TDjjpn0TbK3kjne;

namespace Licensing
{
    #region HardwareInfo
    internal partial class HardwareInfo : LicenseProvider
    {

        #region GetAssemblyAttribute(System.Reflection.Assembly assembly, Type attributeType)
        /// <summary>
        /// Returns one of three things: the value of the first attribute of the given type on the
        /// assembly, the version with two fixed substrings removed, or the simple name when
        /// attributeType is AssemblyName. If the assembly lacks the attribute, the [0] index
        /// throws, and the catch turns that into an empty string. An unlisted type also yields an
        /// empty string.
        /// </summary>
        private string GetAssemblyAttribute(Assembly assembly, Type attributeType)
        {
            try
            {
                if (attributeType == typeof(AssemblyCompanyAttribute))
                { AssemblyCompanyAttribute asmCompany = (AssemblyCompanyAttribute)assembly.GetCustomAttributes(attributeType, false)[0]; return asmCompany.Company.ToString(); }
                if (attributeType == typeof(AssemblyCopyrightAttribute))
                { AssemblyCopyrightAttribute asmCopyright = (AssemblyCopyrightAttribute)assembly.GetCustomAttributes(attributeType, false)[0]; return asmCopyright.Copyright.ToString(); }
                if (attributeType == typeof(AssemblyDescriptionAttribute))
                { AssemblyDescriptionAttribute asmDescription = (AssemblyDescriptionAttribute)assembly.GetCustomAttributes(attributeType, false)[0]; return asmDescription.Description.ToString(); }
                if (attributeType == typeof(AssemblyProductAttribute))
                { AssemblyProductAttribute asmProduct = (AssemblyProductAttribute)assembly.GetCustomAttributes(attributeType, false)[0]; return asmProduct.Product.ToString(); }
                if (attributeType == typeof(AssemblyTitleAttribute))
                { AssemblyTitleAttribute asmTitle = (AssemblyTitleAttribute)assembly.GetCustomAttributes(attributeType, false)[0]; return asmTitle.Title.ToString(); }
                if (attributeType == typeof(AssemblyTrademarkAttribute))
                { AssemblyTrademarkAttribute asmTrade = (AssemblyTrademarkAttribute)assembly.GetCustomAttributes(attributeType, false)[0]; return asmTrade.Trademark.ToString(); }
                // The version comes from the assembly name rather than from an
                // AssemblyVersionAttribute, and every occurrence of the two fixed strings is
                // stripped from its text.
                if (attributeType == typeof(System.Reflection.AssemblyVersionAttribute))
                { System.Version version = assembly.GetName().Version; return version.ToString().Replace(StringDecoder.PC5OYOdgq(1782), "").Replace(StringDecoder.PC5OYOdgq(1790), "");}
                // AssemblyName is not an attribute; it only serves as a tag asking for the simple
                // name.
                if (attributeType == typeof(System.Reflection.AssemblyName))
                    return assembly.GetName().Name;

            }
            catch
            {
                return "";
            }
            return "";
        }
        #endregion GetAssemblyAttribute(System.Reflection.Assembly assembly, Type attributeType)

        #region ShowMessage(string message)
        /// <summary>
        /// Tries three outlets in order: a static method on the first type in this assembly that
        /// carries the attribute whose full name equals the literal below, then MessageBox.Show,
        /// then LogMessage. Every exception is swallowed, so the caller never sees one.
        /// </summary>
        internal static void ShowMessage(string message)
        {
            try
            {
                try
                {
                    // GetTypes can throw when some types fail to load. That lands in the empty
                    // catch and falls through to the message box.
                    Type[] types = typeof(HardwareInfo).Assembly.GetTypes();

                    for (int j = 0; j < types.Length; j++)
                    {

                        object[] customAttributes = types[j].GetCustomAttributes(false);

                        for (int k = 0; k < customAttributes.Length; k++)
                        {

                            if (customAttributes[k].GetType().FullName == "PXIorpl68ppEKehFeG.a28Nh9KqUScidPX1I5")
                            {
                                object[] args = new object[] { message };
                                // With a null target, InvokeMember calls a static member of that
                                // type and passes the message as its single argument. The return
                                // ends the search so the message box is not shown as well.
                                types[j].InvokeMember(StringDecoder.PC5OYOdgq(1796), BindingFlags.InvokeMethod, null, null, args);
                                return;
                            }
                        }
                    }


                }
                catch
                { }

                try
                { MessageBox.Show(message); }
                catch
                {
                    // Reached only when MessageBox.Show throws; the message is wrapped between two
                    // fixed strings before it is passed on.
                    LogMessage(StringDecoder.PC5OYOdgq(1822) + message + StringDecoder.PC5OYOdgq(1902));
                }
            }
            catch
            {
            }
        }
        #endregion ShowMessage(string message)

        internal static void LogMessage(String s)
        {
        }

        #region GetApplicationPath()
        /// <summary>
        /// Resolves the path once and keeps it in cachedAppPath, so later calls return the stored
        /// value. A failure returns an empty string without storing anything, so the next call
        /// tries again.
        /// </summary>
        private static string GetApplicationPath()
        {
            try
            {
                #region To get directory of User Computer Store cachedAppPath

                if (cachedAppPath == null)
                {
                    Assembly assembly = Assembly.GetEntryAssembly();

                    // GetEntryAssembly can return null, for example when the process was not
                    // started from a managed executable, so the path is then taken from the
                    // process module instead.
                    if (assembly == null)
                    {
                        try
                        {
                            StringBuilder sb = new StringBuilder(260);
                            // A null module handle asks GetModuleFileName for the current
                            // process's executable. 260 is the Windows MAX_PATH, and a longer path
                            // is cut to the buffer size.
                            GetModuleFileName(IntPtr.Zero, sb, sb.Capacity);
                            cachedAppPath = System.IO.Path.GetFullPath(sb.ToString());
                        }
                        catch
                        {
                            return "";
                        }
                    }
                    else
                    {
                        String escapedCodeBase = assembly.EscapedCodeBase;
                        Uri uri = new Uri(escapedCodeBase);

                        // Only a code base with the matching scheme is turned into a local file
                        // path; any other scheme keeps the full URI text.
                        if (uri.Scheme == StringDecoder.PC5OYOdgq(1932))
                            cachedAppPath = UriToLocalPath(escapedCodeBase);
                        else
                            cachedAppPath = uri.ToString();
                    }
                }

                #endregion To get directory of User Computer Store cachedAppPath
                return cachedAppPath;

            }
            catch
            {
                return "";
            }
        }
        #endregion GetApplicationPath()

        #region UriToLocalPath(String uriString)
        internal static String UriToLocalPath(String uriString)
        {
            // Uri.LocalPath unescapes the path but leaves out any fragment. Fragment, which starts
            // with '#' when present, is appended so that part is kept.
            Uri uri = new Uri(uriString);
            return
                uri.LocalPath + uri.Fragment;
        }
        #endregion UriToLocalPath(String uriString)


        #region BuildLicenseKey(bool board, bool mac, bool processor, bool device, bool system, bool serial, bool useCache)
        /// <summary>
        /// In an enabled group, the method hashes the source string and takes bytes 3 and 11, each
        /// formatted with the hex format string. In a disabled group, it hashes the key built so
        /// far and takes a byte pair fixed for that position, so the group depends on every group
        /// before it. Groups are joined by the separator, with none after the last.
        /// </summary>
        internal static String BuildLicenseKey(bool board, bool mac, bool processor, bool device, bool system, bool serial, bool useCache)
        {
            bool lockTaken = false;
            try
            {
                // The lock is shared with BuildLicenseKeyFallback, so the two builders never run
                // at the same time. lockTaken makes the finally release only a lock that was
                // actually acquired.
                Monitor.Enter(HardwareInfo.LockObject, ref lockTaken);

                // A cached key shorter than 29 characters cannot hold six groups at the offsets
                // FormatKeySegments slices, so it is ignored and the key is rebuilt.
                if (useCache && cachedKeyPrimary != null && cachedKeyPrimary.Length >= 29)
                    return FormatKeySegments(cachedKeyPrimary, board, mac, processor, device, system, serial);

                String hex = StringDecoder.PC5OYOdgq(1944);
                String separator = StringDecoder.PC5OYOdgq(304);
                String key = "";
                byte[] hash;

                // When system is off, the key starts from a fixed string, and the next disabled
                // group hashes that string.
                if (system)
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetSystemId()));
                    key = hash[3].ToString(hex) + hash[11].ToString(hex) + separator;
                }
                else
                    key = StringDecoder.PC5OYOdgq(1952);

                // Setting hash to null sends a disabled board group to the derived branch below.
                // A board hash is never null, so it takes the hardware branch.
                if (board)
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetBoardSerial()));
                else
                    hash = null;
                if (hash != null)
                    key += hash[3].ToString(hex) + hash[11].ToString(hex) + separator;
                else
                {
                    // This branch hashes the partial key, so the group depends only on the text
                    // that comes before it.
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(key));
                    key += hash[6].ToString(hex) + hash[7].ToString(hex) + separator;
                }

                // Example: with every flag off, each group after the start string is two bytes of
                // a hash over all the preceding text, so the whole key is a chain derived from the
                // fixed start string.
                if (mac)
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetMacAddress()));
                    key += hash[3].ToString(hex) + hash[11].ToString(hex) + separator;
                }
                else
                {
                    // Byte 15 is read here, so the hash array must hold at least 16 bytes.
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(key));
                    key += hash[15].ToString(hex) + hash[7].ToString(hex) + separator;
                }

                if (processor)
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetProcessorId()));
                    key += hash[3].ToString(hex) + hash[11].ToString(hex) + separator;
                }
                else
                {
                    // The byte pair differs for each disabled position: 6 and 7, 15 and 7, 2 and
                    // 14, 1 and 9, 6 and 8. FormatKeySegments repeats these pairs, so a change
                    // here must be made there too.
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(key));
                    key += hash[2].ToString(hex) + hash[14].ToString(hex) + separator;
                }

                if (device)
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetDeviceName()));
                    key += hash[3].ToString(hex) + hash[11].ToString(hex) + separator;
                }
                else
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(key));
                    key += hash[1].ToString(hex) + hash[9].ToString(hex) + separator;
                }

                // The sixth group adds no separator, so a full key ends with its last two
                // formatted bytes.
                if (serial)
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetSerialNumber()));
                    key += hash[3].ToString(hex) + hash[11].ToString(hex);
                }
                else
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(key));
                    key += hash[6].ToString(hex) + hash[8].ToString(hex);
                }

                return key;
            }
            finally
            {
                if (lockTaken) Monitor.Exit(HardwareInfo.LockObject);
            }

        }
        #endregion BuildLicenseKey(bool board, bool mac, bool processor, bool device, bool system, bool serial, bool useCache)


        #region GetKeyPrefix()
        internal static String GetKeyPrefix()
        {
            return StringDecoder.PC5OYOdgq(480);
        }
        #endregion GetKeyPrefix()

        #region GetKeyVariant()
        /// <summary>
        /// GetLicenseKey compares this fixed value with another fixed string to choose which
        /// builder runs.
        /// </summary>
        internal static String GetKeyVariant()
        {
            return StringDecoder.PC5OYOdgq(1966);
        }
        #endregion GetKeyVariant()


        #region GetLicenseKey(bool board, bool mac, bool processor, bool device, bool system, bool serial)
        internal static String GetLicenseKey(bool board, bool mac, bool processor, bool device, bool system, bool serial)
        {
            // Both branches pass useCache as true, so a stored key of at least 29 characters is
            // resliced rather than rebuilt.
            if (GetKeyVariant() == StringDecoder.PC5OYOdgq(1974))
                return BuildLicenseKeyFallback(board, mac, processor, device, system, serial, true);
            else
                return BuildLicenseKey(board, mac, processor, device, system, serial, true);
        }
        #endregion GetLicenseKey(bool board, bool mac, bool processor, bool device, bool system, bool serial)


        #region BuildLicenseKeyFallback(bool board, bool mac, bool processor, bool adapter, bool system, bool serial, bool useCache)
        /// <summary>
        /// Mirrors BuildLicenseKey, but reads GetAdapterIdentifier for the fifth group and
        /// cachedKeyFallback as its cache.
        /// </summary>
        internal static String BuildLicenseKeyFallback(bool board, bool mac, bool processor, bool adapter, bool system, bool serial, bool useCache)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(HardwareInfo.LockObject, ref lockTaken);

                // The fallback has its own cache field, so the two variants never share cached
                // text, though FormatKeySegments reslices both the same way.
                if (useCache && cachedKeyFallback != null && cachedKeyFallback.Length >= 29)
                    return FormatKeySegments(cachedKeyFallback, board, mac, processor, adapter, system, serial);

                String hex = StringDecoder.PC5OYOdgq(1944);
                String separator = StringDecoder.PC5OYOdgq(304);
                String key = "";
                byte[] hash;

                if (system)
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetSystemId()));
                    key = hash[3].ToString(hex) + hash[11].ToString(hex) + separator;
                }
                else
                    key = StringDecoder.PC5OYOdgq(1952);

                if (board)
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetBoardSerial()));
                    key += hash[3].ToString(hex) + hash[11].ToString(hex) + separator;
                }
                else
                {
                    // The board choice here is a plain if/else, and it produces the same group as
                    // BuildLicenseKey's null-check form for both flag values.
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(key));
                    key += hash[6].ToString(hex) + hash[7].ToString(hex) + separator;
                }

                if (mac)
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetMacAddress()));
                    key += hash[3].ToString(hex) + hash[11].ToString(hex) + separator;
                }
                else
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(key));
                    key += hash[15].ToString(hex) + hash[7].ToString(hex) + separator;
                }

                if (processor)
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetProcessorId()));
                    key += hash[3].ToString(hex) + hash[11].ToString(hex) + separator;
                }
                else
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(key));
                    key += hash[2].ToString(hex) + hash[14].ToString(hex) + separator;
                }

                if (adapter)
                {
                    // The disabled branch of this group uses bytes 1 and 9, as in BuildLicenseKey,
                    // so both builders agree whenever this flag is off.
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetAdapterIdentifier()));
                    key += hash[3].ToString(hex) + hash[11].ToString(hex) + separator;
                }
                else
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(key));
                    key += hash[1].ToString(hex) + hash[9].ToString(hex) + separator;
                }

                if (serial)
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(GetSerialNumber()));
                    key += hash[3].ToString(hex) + hash[11].ToString(hex);
                }
                else
                {
                    hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(key));
                    key += hash[6].ToString(hex) + hash[8].ToString(hex);
                }

                return key;
            }
            finally
            {
                if (lockTaken) Monitor.Exit(HardwareInfo.LockObject);
            }
        }
        #endregion BuildLicenseKeyFallback(bool board, bool mac, bool processor, bool adapter, bool system, bool serial, bool useCache)

        #region FormatKeySegments(String key, bool board, bool mac, bool processor, bool device, bool system, bool serial)
        /// <summary>
        /// Rebuilds a key from a cached one. Each enabled group is copied from offset 0, 5, 10, 15,
        /// 20 or 25, which assumes four-character groups each followed by a one-character
        /// separator. Each disabled group is recomputed by hashing the text built so far, with the
        /// same byte pairs the builders use. The pairs and the group order must match both
        /// builders, or a cached result would differ from a fresh one.
        /// </summary>
        internal static String FormatKeySegments(String key, bool board, bool mac, bool processor, bool device, bool system, bool serial)
        {
            String hex = StringDecoder.PC5OYOdgq(1944);
            String separator = StringDecoder.PC5OYOdgq(304);
            String s = "";

            if (system)
                s = key.Substring(0, 4) + separator;
            else
                s = StringDecoder.PC5OYOdgq(1952);


            // Example: with system on and board off, the board group is hashed from the first four
            // cached characters plus the separator. That is the same text the builder hashes, so
            // both paths give the same group.
            if (board)
                s = s + key.Substring(5, 4) + separator;
            else
            {
                byte[] hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(s));
                s = s + hash[6].ToString(hex) + hash[7].ToString(hex) + separator;
            }


            if (mac)
                s = s + key.Substring(10, 4) + separator;
            else
            {
                byte[] hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(s));
                s = s + hash[15].ToString(hex) + hash[7].ToString(hex) + separator;
            }


            if (processor)
                s = s + key.Substring(15, 4) + separator;
            else
            {
                byte[] hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(s));
                s = s + hash[2].ToString(hex) + hash[14].ToString(hex) + separator;
            }


            // When called from BuildLicenseKeyFallback, this flag stands for the adapter group.
            if (device)
                s = s + key.Substring(20, 4) + separator;
            else
            {
                byte[] hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(s));
                s = s + hash[1].ToString(hex) + hash[9].ToString(hex) + separator;
            }


            // Substring throws if the key is shorter than 29 characters, and both callers check
            // that length first.
            if (serial)
                s = s + key.Substring(25, 4);
            else
            {
                byte[] hash = StringDecoder.FlPpJFywf(System.Text.Encoding.Unicode.GetBytes(s));
                s = s + hash[6].ToString(hex) + hash[8].ToString(hex);
            }

            return s;
        }
        #endregion FormatKeySegments(String key, bool board, bool mac, bool processor, bool device, bool system, bool serial)

    }
    #endregion HardwareInfo
}
