using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Text;
using oGIqXKkUtk391Iej8r;

namespace Licensing
{
    internal partial class HardwareInfo : LicenseProvider
    {
        internal static readonly object LockObject = new object();

        // Held by the evaluation checks and by the start while it sets them going.
        internal static readonly object vNLV37y1Tb = new object();

        internal static string cachedAppPath;

        internal static string cachedKeyPrimary;

        internal static string cachedKeyFallback;

        internal static bool boardSerialLoaded;

        internal static string cachedBoardSerial = "";

        internal static bool processorIdLoaded;

        internal static string cachedProcessorId = "";

        internal static bool macAddressLoaded;

        internal static string cachedMacAddress = "";

        internal static bool networkMacLoaded;

        internal static string cachedNetworkMac = "";

        internal static bool systemIdLoaded;

        internal static string cachedSystemId = "";

        internal static bool serialNumberLoaded;

        internal static string cachedSerialNumber = "";

        internal static bool adapterIdentifierLoaded;

        internal static string cachedAdapterIdentifier = "";

        internal static bool matchedValueLoaded;

        internal static string cachedMatchedValue = "";

        internal static bool deviceNameLoaded;

        internal static string cachedDeviceName = "";

        // Whether, and after how many milliseconds, the closing timer ends the process while the
        // expiry message is open.
        internal static readonly bool Yukr6nW9Ni = true;

        internal static readonly int uDAri0uH3N = 30000;

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        internal static extern uint GetModuleFileName(IntPtr hModule, StringBuilder lpFilename, int nSize);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        internal static extern uint CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool WriteFile(uint hFile, byte[] lpBuffer, uint nNumberOfBytesToWrite, ref uint lpNumberOfBytesWritten, IntPtr lpOverlapped);

        [DllImport("kernel32.dll")]
        internal static extern bool CloseHandle(uint hObject);

        [DllImport("iphlpapi.dll")]
        internal static extern int GetAdaptersInfo(IntPtr pAdapterInfo, ref long pOutBufLen);

        [DllImport("user32.dll", EntryPoint = "EnableWindow")]
        internal static extern bool UeLBlHxwMG(IntPtr hWnd, bool bEnable);

        [DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess")]
        internal static extern IntPtr EbCBtompoO();

        [DllImport("kernel32.dll", EntryPoint = "TerminateProcess")]
        internal static extern bool bFlByjraou(IntPtr hProcess, int uExitCode);

        /// <summary>
        /// The adapter record that GetAdaptersInfo fills, up to the address bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        internal struct IP_ADAPTER_INFO
        {
            internal IntPtr Next;

            internal uint ComboIndex;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            internal string AdapterName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
            internal string Description;

            internal uint AddressLength;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            internal byte[] Address;
        }

        /// <summary>
        /// Ends the process when the expiry message has been open too long.
        /// </summary>
        internal class vh4MFqu8JiSf0us4Jy
        {
            internal static System.Threading.Timer ot5fcxMUY8;

            internal void h2nfRYlJAX(object state)
            {
                try
                {
                    HardwareInfo.bFlByjraou(HardwareInfo.EbCBtompoO(), 1);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// This build's evaluation settings. They are set here and nowhere else, so that no file a
        /// user can edit changes them.
        /// </summary>
        internal class LicenseSettings
        {
            // Evaluation days.
            internal int Gl7jiGtTpE;

            // Run-time minutes.
            internal int bHwj9VmMQg;

            // Show the expiry message, and the run-time message.
            internal bool AQoj4TJmfU;

            internal bool hKmj52UoqY;

            // The expiry message, and the run-time message.
            internal string mwIjDg7yjg;

            internal string RV9jyiNAYs;

            // End the application when a limit is reached.
            internal bool sh8jWqruid;

            // Lock the licence permanently when a limit is reached.
            internal bool hBsjB3E0WW;

            // Every limit must be reached before the evaluation ends.
            internal bool vrSjOA02nQ;

            public LicenseSettings()
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                Gl7jiGtTpE = 30;
                bHwj9VmMQg = 60;
                AQoj4TJmfU = true;
                hKmj52UoqY = true;
                mwIjDg7yjg = "The evaluation period of this application has ended.";
                RV9jyiNAYs = "The run time allowed for this evaluation has ended.";
                sh8jWqruid = true;
                hBsjB3E0WW = false;
                vrSjOA02nQ = false;
            }
        }

        internal class UsageCounter
        {
            // Limits reached.
            internal int yX2fCTEkOp;

            // Limits needed when every limit must be reached.
            internal int BijftALDHI;
        }

        private partial class ExpiryCheckState
        {
            private HardwareInfo.LicenseRecord ESfIi0fuc2;

            private System.Type GCxIQV2IRp;

            private HardwareInfo.LicenseSettings mvCI6hLcsM;

            private bool qsHI8UA4dM;

            private HardwareInfo.UsageCounter hgnIxsxZMw;

            internal System.Threading.Timer expiryTimer;

            public ExpiryCheckState(HardwareInfo.LicenseSettings settings, HardwareInfo.LicenseRecord record, System.Type licensedType, HardwareInfo.UsageCounter counter)
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                this.mvCI6hLcsM = settings;
                this.ESfIi0fuc2 = record;
                this.GCxIQV2IRp = licensedType;
                this.hgnIxsxZMw = counter;
            }
        }

        /// <summary>
        /// Refuses once the evaluation has ended. The first call in a process reads the licensed
        /// type's record and sets the evaluation-days and run-time checks going.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            JL68nrtwip6BdCQkOk.FS2LknyCxDVFvJrgjR status = ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().status;
            if (status == JL68nrtwip6BdCQkOk.FS2LknyCxDVFvJrgjR.Expired || status == JL68nrtwip6BdCQkOk.FS2LknyCxDVFvJrgjR.LockedPermanently)
            {
                if (allowExceptions)
                {
                    throw new LicenseException(type);
                }
                return null;
            }

            // The checks wait for this lock, so their first run sees their timers set.
            lock (vNLV37y1Tb)
            {
                if (ReminderTimerState.Instance == null)
                {
                    LicenseRecord record = new LicenseRecord();
                    lBdBdCQkOk(ref record, type, false, null);
                    LicenseSettings settings = new LicenseSettings();
                    UsageCounter counter = new UsageCounter();
                    counter.BijftALDHI = 2;

                    ExpiryCheckState expiry = new ExpiryCheckState(settings, record, type, counter);
                    expiry.expiryTimer = new System.Threading.Timer(expiry.CheckExpiry, null, 0, 60000);

                    ReminderTimerState reminder = new ReminderTimerState(settings, record, type, new byte[0], new byte[0]);
                    reminder.usageCounter = counter;
                    reminder.reminderTimer = new System.Threading.Timer(reminder.OnReminderTick, null, 0, 60000);
                    ReminderTimerState.Instance = reminder;
                }
            }

            return new ProviderLicense(instance, GetLicenseKey(true, true, true, true, true, true));
        }

        /// <summary>
        /// Writes (save) or reads the licensed type's evaluation record, a plain file named after
        /// the type in folder, or in the application's base folder when folder is null. A read
        /// with no file leaves the record as it is.
        /// </summary>
        internal static void lBdBdCQkOk(ref LicenseRecord record, Type type, bool save, string folder)
        {
            string path = Path.Combine(folder ?? AppDomain.CurrentDomain.BaseDirectory, type.FullName + ".txt");
            if (save)
            {
                File.WriteAllLines(path, new string[]
                {
                    record.ValidTo.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                    record.Version.ToString(CultureInfo.InvariantCulture),
                    record.FailureCount.ToString(CultureInfo.InvariantCulture)
                });
            }
            else if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path);
                record.ValidTo = DateTime.ParseExact(lines[0], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                record.Version = int.Parse(lines[1], CultureInfo.InvariantCulture);
                record.FailureCount = int.Parse(lines[2], CultureInfo.InvariantCulture);
            }
        }

        internal partial class LargeInteger
        {
            /// <summary>
            /// Drops leading zero words, keeping at least one.
            /// </summary>
            internal void Normalize()
            {
                while (this.wordCount > 0x01 && this.words[this.wordCount - 0x01] == 0x00)
                {
                    this.wordCount--;
                }
            }

            /// <summary>
            /// The value as big-endian bytes without leading zero bytes.
            /// </summary>
            internal byte[] GetBytes()
            {
                return ToBigEndian(this.ToBigInteger());
            }

            /// <summary>
            /// This value to the power exponent, modulo modulus.
            /// </summary>
            internal HardwareInfo.LargeInteger ModPow(HardwareInfo.LargeInteger exponent, HardwareInfo.LargeInteger modulus)
            {
                return new HardwareInfo.LargeInteger(ToBigEndian(BigInteger.ModPow(this.ToBigInteger(), exponent.ToBigInteger(), modulus.ToBigInteger())));
            }

            public static bool operator >=(HardwareInfo.LargeInteger left, HardwareInfo.LargeInteger right)
            {
                return left.ToBigInteger() >= right.ToBigInteger();
            }

            public static bool operator <=(HardwareInfo.LargeInteger left, HardwareInfo.LargeInteger right)
            {
                return left.ToBigInteger() <= right.ToBigInteger();
            }

            private BigInteger ToBigInteger()
            {
                BigInteger value = BigInteger.Zero;
                for (uint index = this.wordCount; index > 0x00; index--)
                {
                    value = (value << 0x20) | this.words[index - 0x01];
                }
                return value;
            }

            private static byte[] ToBigEndian(BigInteger value)
            {
                // ToByteArray is little-endian and may end in a zero sign byte.
                byte[] bytes = value.ToByteArray();
                Array.Reverse(bytes);
                int start = 0;
                while (start < bytes.Length - 0x01 && bytes[start] == 0x00)
                {
                    start++;
                }
                byte[] result = new byte[bytes.Length - start];
                Array.Copy(bytes, start, result, 0, result.Length);
                return result;
            }
        }
    }
}
