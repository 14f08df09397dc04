/*
 * Runs two timer callbacks that advance license counters under a shared lock. Once a limit is
 * passed, each marks the license locked or expired, stops its timer, can show a filled-in message
 * and calls further HardwareInfo routines. Both callbacks lock HardwareInfo.vNLV37y1Tb, so their
 * bodies never run at the same time, and each writes its record back through
 * HardwareInfo.lBdBdCQkOk when the counter changes. The file also holds a
 * LicenseProvider-attributed validator, a minimal License, an RSA subclass that does raw modular
 * exponentiation and padded-signature checks, and the LargeInteger constructors that type computes
 * with. LicenseRsa loads its key from XML or RSAParameters. VerifySignature hashes the data, and
 * VerifyHash raises the signature to the public exponent and checks the recovered block against
 * DigestInfoPrefix and the hash.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using oGIqXKkUtk391Iej8r;
using RMPY3UNQjIBywECC5Y;

namespace Licensing
{
    internal partial class HardwareInfo : System.ComponentModel.LicenseProvider
    {
        private partial class ExpiryCheckState
        {
            static ExpiryCheckState()
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
            }

            /// <summary>
            /// Timer callback whose state argument is unused. It turns elapsed whole days into
            /// ESfIi0fuc2.Version and persists it. Once Version passes mvCI6hLcsM.Gl7jiGtTpE it
            /// runs the lockout path, where every exception is swallowed by the empty catch.
            /// </summary>
            internal void CheckExpiry(
                object state)
            {
                bool lockTaken = false;
                object lockObject = default;

                try
                {
                    // Monitor.Enter with ref lockTaken sets the flag only once the lock is held,
                    // so the finally block exits only a lock that was really taken. OnReminderTick
                    // locks the same object, so the two callbacks run one at a time.
                    System.Threading.Monitor.Enter(lockObject = HardwareInfo.vNLV37y1Tb,
                        ref lockTaken);

                    // oldDaysPassed equals Version, so the test below is true exactly when the
                    // absolute whole-day gap between now and ValidTo is non-zero. Example: ValidTo
                    // at midnight and now two days and ten hours later gives Days = 2, so 5 != 5 +
                    // 2 and the block runs. A gap under 24 hours gives Days = 0 and nothing
                    // changes.
                    int oldDaysPassed = ESfIi0fuc2.Version;

                    if (oldDaysPassed != ESfIi0fuc2.Version + Math.Abs(
                        System.DateTime.Now.Subtract(ESfIi0fuc2.ValidTo).Days))
                    {
                        // Only a forward move adds days. If the clock is behind ValidTo the gap is
                        // not added, but ValidTo is still reset to today below, so counting
                        // restarts from the new date.
                        if (System.DateTime.Now.CompareTo(ESfIi0fuc2.ValidTo) > 0)
                        {
                            ESfIi0fuc2.Version += Math.Abs(System.DateTime.Now.Subtract(ESfIi0fuc2.ValidTo).Days);
                        }

                        // Midnight of today, so the next tick measures whole days from the start
                        // of the day rather than from this tick's exact time. In the example
                        // above, Version grows by 2 and ValidTo becomes today at 00:00.
                        var resetDate = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);

                        ESfIi0fuc2.ValidTo = resetDate;
                        // The new Version is handed on and the record is written back with
                        // GCxIQV2IRp before the limit test, so the stored state is updated even on
                        // ticks that go on into the lockout path.
                        ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().rjoPd17dVC(ESfIi0fuc2.Version);
                        HardwareInfo.lBdBdCQkOk(ref ESfIi0fuc2, this.GCxIQV2IRp,
                            true, null);
                    }

                    // The test is strictly greater: with Gl7jiGtTpE = 30, Version 30 still passes
                    // and 31 triggers.
                    if (ESfIi0fuc2.Version > this.mvCI6hLcsM.Gl7jiGtTpE)
                    {
                        // qsHI8UA4dM makes this instance add to hgnIxsxZMw.yX2fCTEkOp at most
                        // once, however many later ticks find the limit exceeded.
                        if (!this.qsHI8UA4dM)
                        {
                            ++this.hgnIxsxZMw.yX2fCTEkOp;
                            this.qsHI8UA4dM = true;
                        }

                        // With vrSjOA02nQ set, lockout waits until yX2fCTEkOp reaches BijftALDHI;
                        // for example, BijftALDHI = 3 needs three counted hits. Without it, the
                        // first counted hit is enough.
                        if ((mvCI6hLcsM.vrSjOA02nQ && (hgnIxsxZMw.BijftALDHI <= hgnIxsxZMw.yX2fCTEkOp)) ||
                            (!mvCI6hLcsM.vrSjOA02nQ && hgnIxsxZMw.yX2fCTEkOp > 0))
                        {
                            try
                            {
                                // hBsjB3E0WW chooses LockedPermanently over Expired as the status
                                // passed to b0IPsrQrXP.
                                if (mvCI6hLcsM != null && mvCI6hLcsM.hBsjB3E0WW)
                                {
                                    ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().b0IPsrQrXP(
                                      JL68nrtwip6BdCQkOk.FS2LknyCxDVFvJrgjR.LockedPermanently);
                                }
                                else
                                {
                                    ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().b0IPsrQrXP(
                                        JL68nrtwip6BdCQkOk.FS2LknyCxDVFvJrgjR.Expired);
                                }

                                // Depending on what wkZPm6UsLx reports, the value from E5kPkQxkJc
                                // goes to UNOPQIffd0 for HDD or to XR1PilL7mW for
                                // ExternalAssembly. Any other value calls neither.
                                if (ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().wkZPm6UsLx() == wiY2rPoDHeLHxwMGAs.wPAFh3CWenqhKlI7cY.HDD)
                                {
                                    ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().UNOPQIffd0(
                                        ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().E5kPkQxkJc());
                                }

                                if (ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().wkZPm6UsLx() ==
                                    wiY2rPoDHeLHxwMGAs.wPAFh3CWenqhKlI7cY.ExternalAssembly)
                                {
                                    ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().XR1PilL7mW(
                                        ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().E5kPkQxkJc());
                                }

                                // Disposing the timer stops further ticks once the limit has been
                                // acted on.
                                this.expiryTimer.Dispose();

                                if (this.mvCI6hLcsM.AQoj4TJmfU)
                                {
                                    // Inside this branch Version already exceeds Gl7jiGtTpE, so
                                    // the difference is negative and the clamp reports 0 remaining
                                    // days. For example, a limit of 30 and Version 31 give -1,
                                    // shown as 0.
                                    int remainingDays = mvCI6hLcsM.Gl7jiGtTpE - ESfIi0fuc2.Version;
                                    if (remainingDays < 0)
                                    {
                                        remainingDays = 0;
                                    }

                                    // mwIjDg7yjg is a template; three placeholder strings from
                                    // StringTable are replaced by the used days, the limit and the
                                    // remaining days.
                                    string message = this.mvCI6hLcsM.mwIjDg7yjg;
                                    message = message.Replace(HardwareInfo.StringTable.LookupString15, ESfIi0fuc2.Version.ToString());
                                    message = message.Replace(HardwareInfo.StringTable.LookupString18, mvCI6hLcsM.Gl7jiGtTpE.ToString());
                                    message = message.Replace(HardwareInfo.StringTable.LookupString16, remainingDays.ToString());

                                    // When sh8jWqruid is set, a static timer on vh4MFqu8JiSf0us4Jy
                                    // is started if Yukr6nW9Ni is true, with due time uDAri0uH3N
                                    // and a 30000 ms period. UeLBlHxwMG then gets the process's
                                    // main window handle and false, and any failure of that call
                                    // is ignored.
                                    if (this.mvCI6hLcsM.sh8jWqruid)
                                    {
                                        if (HardwareInfo.Yukr6nW9Ni)
                                        {
                                            HardwareInfo.vh4MFqu8JiSf0us4Jy.ot5fcxMUY8 =
                                                new System.Threading.Timer(
                                                new System.Threading.TimerCallback(
                                                new vh4MFqu8JiSf0us4Jy().h2nfRYlJAX), null, HardwareInfo.uDAri0uH3N, 30000);
                                        }

                                        try
                                        {
                                            HardwareInfo.UeLBlHxwMG(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, false);
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    HardwareInfo.ShowMessage(message);
                                }

                                // With sh8jWqruid set, bFlByjraou is called with EbCBtompoO() and
                                // 1, errors are ignored, and the method returns; the finally block
                                // still releases the lock.
                                if (this.mvCI6hLcsM.sh8jWqruid)
                                {
                                    try
                                    {
                                        HardwareInfo.bFlByjraou(HardwareInfo.EbCBtompoO(),
                                            (int)1);
                                    }
                                    catch
                                    {
                                    }

                                    return;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                        System.Threading.Monitor.Exit(lockObject);
                }
            }
        }

        /// <summary>
        /// Per-record timer state whose tick counts failures in a LicenseRecord. It applies the
        /// same lockout rules as CheckExpiry, keyed on FailureCount against settings.bHwj9VmMQg
        /// instead of elapsed days.
        /// </summary>
        private class ReminderTimerState
        {
            static ReminderTimerState()
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
            }

            /// <summary>
            /// Static slot for a current instance; Release clears it.
            /// </summary>
            internal static HardwareInfo.ReminderTimerState Instance;
            internal System.Threading.Timer reminderTimer;
            private HardwareInfo.LicenseSettings settings;
            private HardwareInfo.LicenseRecord record;
            /// <summary>
            /// usageCounter and reminderTimer are not set by the constructor. Both must be assigned
            /// before a tick reaches the limit, because that path reads usageCounter and disposes
            /// reminderTimer.
            /// </summary>
            internal HardwareInfo.UsageCounter usageCounter;
            /// <summary>
            /// Ensures this instance adds to usageCounter.yX2fCTEkOp at most once.
            /// </summary>
            private bool limitCounted;
            private System.Type licensedType;
            private byte[] keyData;
            private byte[] licenseData;




            /// <summary>
            /// Stops the timer if one was assigned and sets the static Instance to null, whichever
            /// object it referred to.
            /// </summary>
            public void Release()
            {
                if (reminderTimer != null)
                    reminderTimer.Dispose();

                Instance = null;
            }

            public ReminderTimerState(
                HardwareInfo.LicenseSettings settings,
                HardwareInfo.LicenseRecord record,
                System.Type licensedType,
                byte[] keyData, byte[] licenseData)
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                // The empty arrays are replaced by the arguments just below, so the fields end up
                // referring to the caller's arrays rather than copies.
                this.keyData = new byte[0];
                this.licenseData = new byte[0];
                this.settings = settings;
                this.record = record;
                this.licensedType = licensedType;
                this.keyData = keyData;
                this.licenseData = licenseData;
            }

            /// <summary>
            /// Every tick adds one to record.FailureCount, whether or not the limit is reached,
            /// reports it through b0DPzbw8Vl and persists the record with licensedType via
            /// lBdBdCQkOk. All of this runs under the same lock as CheckExpiry.
            /// </summary>
            internal void OnReminderTick(
                object state)
            {
                bool lockTaken = false;
                object lockObject = default;

                try
                {
                    System.Threading.Monitor.Enter(lockObject = HardwareInfo.vNLV37y1Tb,
                        ref lockTaken);

                    ++record.FailureCount;
                    ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().b0DPzbw8Vl(record.FailureCount);

                    HardwareInfo.lBdBdCQkOk(ref this.record,
                        this.licensedType, true, null);

                    // Because the test is >=, a limit of 5 triggers on the fifth tick, one step
                    // earlier than the strict > in CheckExpiry.
                    if (this.record.FailureCount >= this.settings.bHwj9VmMQg)
                    {
                        if (!limitCounted)
                        {
                            ++this.usageCounter.yX2fCTEkOp;
                            limitCounted = true;
                        }

                        // Same counting rule as CheckExpiry: either BijftALDHI counted hits when
                        // vrSjOA02nQ is set, or a single hit otherwise.
                        if ((settings.vrSjOA02nQ && (usageCounter.BijftALDHI <= usageCounter.yX2fCTEkOp)) ||
                            (!settings.vrSjOA02nQ && usageCounter.yX2fCTEkOp > 0))
                        {
                            if (settings != null && settings.hBsjB3E0WW)
                            {
                                ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().b0IPsrQrXP(
                                    JL68nrtwip6BdCQkOk.FS2LknyCxDVFvJrgjR.LockedPermanently);
                            }
                            else
                            {
                                ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().b0IPsrQrXP(
                                    JL68nrtwip6BdCQkOk.FS2LknyCxDVFvJrgjR.Expired);
                            }

                            if (ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().wkZPm6UsLx() == wiY2rPoDHeLHxwMGAs.wPAFh3CWenqhKlI7cY.HDD)
                            {
                                ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().UNOPQIffd0(
                                    ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().E5kPkQxkJc());
                            }

                            if (ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().wkZPm6UsLx() ==
                                wiY2rPoDHeLHxwMGAs.wPAFh3CWenqhKlI7cY.ExternalAssembly)
                            {
                                ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().XR1PilL7mW(
                                    ANadV6USXbPuvXiW5S.RIVIbtHcJoDJ9tc5nf.TKhs4i6Isa().E5kPkQxkJc());
                            }

                            // Stops further ticks once the lockout status has been set.
                            this.reminderTimer.Dispose();

                            if (this.settings.hKmj52UoqY)
                            {
                                // Since FailureCount >= bHwj9VmMQg here, the difference is at most
                                // 0 and the reported remaining value is always 0. For example, a
                                // limit of 5 and a count of 5 give 0.
                                int remainingDays = settings.bHwj9VmMQg - record.FailureCount;
                                if (remainingDays < 0)
                                {
                                    remainingDays = 0;
                                }

                                // The RV9jyiNAYs template gets the failure count, the limit and
                                // the remaining value in place of three StringTable placeholders.
                                string message = this.settings.RV9jyiNAYs;
                                message = message.Replace(HardwareInfo.StringTable.LookupString25, record.FailureCount.ToString());
                                message = message.Replace(HardwareInfo.StringTable.LookupString26, settings.bHwj9VmMQg.ToString());
                                message = message.Replace(HardwareInfo.StringTable.LookupString17, remainingDays.ToString());

                                if (this.settings.sh8jWqruid)
                                {
                                    if (HardwareInfo.Yukr6nW9Ni)
                                    {
                                        HardwareInfo.vh4MFqu8JiSf0us4Jy.ot5fcxMUY8 =
                                            new System.Threading.Timer(
                                            new System.Threading.TimerCallback(
                                            new vh4MFqu8JiSf0us4Jy().h2nfRYlJAX), null, HardwareInfo.uDAri0uH3N, 30000);
                                    }

                                    try
                                    {
                                        HardwareInfo.UeLBlHxwMG(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, false);
                                    }
                                    catch
                                    {
                                    }
                                }

                                HardwareInfo.ShowMessage(message);
                            }

                            // Same call as in CheckExpiry. No return follows, but nothing else
                            // runs before the finally releases the lock.
                            if (this.settings.sh8jWqruid)
                            {
                                try
                                {
                                    HardwareInfo.bFlByjraou(HardwareInfo.EbCBtompoO(),
                                        (int)1);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                        System.Threading.Monitor.Exit(lockObject);
                }
            }
        }


        /// <summary>
        /// The attribute tells LicenseManager to use HardwareInfo as the provider for this class.
        /// </summary>
        [System.ComponentModel.LicenseProviderAttribute(typeof(HardwareInfo))]
        private class LicenseValidator
        {
            public LicenseValidator()
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
            }

            /// <summary>
            /// Asks LicenseManager to validate a type fetched from TypeHandleTable by a fixed
            /// token. LicenseManager.Validate throws a LicenseException when the provider grants no
            /// valid license.
            /// </summary>
            private void ValidateLicense()
            {
                System.ComponentModel.LicenseManager
                    .Validate(System.Type.GetTypeFromHandle(TypeHandleTable
                        .e53w34m968awCm9P85taUZe(33554446)));
            }
        }

        /// <summary>
        /// Minimal License carrying a key string; LicenseKey reports the key given to the
        /// constructor, and Dispose releases nothing.
        /// </summary>
        private class ProviderLicense : System.ComponentModel.License
        {
            private object licensedInstance;
            private string licenseKeyValue;

            public ProviderLicense(object instance, string licenseKey)
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                this.licensedInstance = instance;
                this.licenseKeyValue = licenseKey;
            }

            public override string LicenseKey
            {
                get { return licenseKeyValue; }
            }

            public override void Dispose()
            {
            }
        }

        /// <summary>
        /// RSA built on LargeInteger arithmetic. Components are loaded from XML or RSAParameters,
        /// and EncryptRaw and DecryptRaw do plain modular exponentiation on blocks exactly
        /// octetLength bytes long. VerifyHash checks a block-type-01 padded signature in the PKCS#1
        /// v1.5 layout.
        /// </summary>
        internal class LicenseRsa : System.Security.Cryptography.RSA
        {
            static LicenseRsa()
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                // 18-byte prefix that VerifyHash expects between the separator and the 16-byte
                // hash. Its byte at offset 13 is compared only after the block's own byte there
                // has been forced to 0x00.
                DigestInfoPrefix = new byte[]
                {
                    0x30, 0x20, 0x30, 0x0C, 0x06, 0x08, 0x2A, 0x86,
                    0x48, 0x86, 0xF7, 0x0D, 0x02, 0x00, 0x05, 0x00,
                    0x04, 0x10
                };
            }

            internal static byte[] DigestInfoPrefix;
            private const int PrivateBlockType = 0x01;
            private const int PublicBlockType = 0x02;
            /// <summary>
            /// Key length in bytes; every input and output block of EncryptRaw, DecryptRaw and
            /// VerifyHash must be exactly this long.
            /// </summary>
            internal int octetLength;
            internal HardwareInfo.LargeInteger Modulus;
            internal HardwareInfo.LargeInteger Exponent;
            internal HardwareInfo.LargeInteger P;
            internal HardwareInfo.LargeInteger Q;
            internal HardwareInfo.LargeInteger DP;
            internal HardwareInfo.LargeInteger DQ;
            internal HardwareInfo.LargeInteger InverseQ;
            internal HardwareInfo.LargeInteger D;

            public LicenseRsa()
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                // 256 bytes, which KeySize reports as 2048 bits.
                this.octetLength = 256;
            }

            public LicenseRsa(
                int keySizeInBits)
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                // Bits are divided by 8 with integer division, so 1024 gives 128 and a size not
                // divisible by 8 is rounded down.
                this.octetLength = keySizeInBits / 8;
            }

            public override void FromXmlString(
                string xml)
            {
                System.IO.StringReader stringReader = new System.IO.StringReader(xml);
                System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(stringReader);

                // All components are cleared first, so any element missing from the XML leaves its
                // component null instead of keeping an earlier key's value.
                this.Modulus = this.Exponent = this.P =
                    this.Q = this.DP = this.DQ =
                        this.InverseQ = this.D = null;

                while (true)
                {
                    // MoveToContent skips whitespace, comments and declarations. Any content node
                    // other than an element, an end tag or end of input, such as stray text, falls
                    // through to the ArgumentException.
                    switch (xmlReader.MoveToContent())
                    {
                        case System.Xml.XmlNodeType.Element:

                            string elementName = xmlReader.Name;

                            // Each ReadKeyComponent call compares the element name
                            // case-insensitively to one decoded name. On a match it stores the
                            // base64 value and the loop moves on.
                            if (ReadKeyComponent(xmlReader, elementName, lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x242C), ref this.Modulus))
                            {
                                continue;
                            }
                            if (ReadKeyComponent(xmlReader, elementName, lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x243E), ref this.Exponent))
                            {
                                continue;
                            }
                            if (ReadKeyComponent(xmlReader, elementName, lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x2452), ref this.P))
                            {
                                continue;
                            }
                            if (ReadKeyComponent(xmlReader, elementName, lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x2458), ref this.Q))
                            {
                                continue;
                            }
                            if (ReadKeyComponent(xmlReader, elementName, lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x245E), ref this.DP))
                            {
                                continue;
                            }
                            if (ReadKeyComponent(xmlReader, elementName, lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x2466), ref this.DQ))
                            {
                                continue;
                            }
                            if (ReadKeyComponent(xmlReader, elementName, lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x246E), ref this.InverseQ))
                            {
                                continue;
                            }
                            if (ReadKeyComponent(xmlReader, elementName, lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x104E), ref this.D))
                            {
                                continue;
                            }

                            // Unmatched elements are skipped by reading their text. For the
                            // enclosing root element, ReadString stops at its first child, leaving
                            // the reader there so the loop descends into it. A self-closing
                            // element is stepped over with Read so the loop cannot stall on it.
                            xmlReader.ReadString();
                            if (xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                            }
                            continue;

                        case System.Xml.XmlNodeType.EndElement:
                            // Consumes closing tags, including the root's, so the reader reaches
                            // end of input.
                            xmlReader.ReadEndElement();
                            continue;

                        case System.Xml.XmlNodeType.None:
                            // End of input ends parsing normally.
                            return;
                    }

                    throw new System.ArgumentException();
                }
            }

            /// <summary>
            /// Modulus and Exponent are always converted, so the parameters must carry both. Each
            /// other component is converted only when present and is otherwise set to null, so a
            /// public-only import leaves D null and DecryptRaw throws.
            /// </summary>
            public override void ImportParameters(System.Security.Cryptography.RSAParameters parameters)
            {
                this.Modulus = new HardwareInfo.LargeInteger(parameters.Modulus);
                this.Exponent = new HardwareInfo.LargeInteger(parameters.Exponent);
                this.P = !System.Object.ReferenceEquals(parameters.P,
                    null) ? new HardwareInfo.LargeInteger(parameters.P) : null;
                this.Q = !System.Object.ReferenceEquals(parameters.Q,
                    null) ? new HardwareInfo.LargeInteger(parameters.Q) : null;
                this.DP = !System.Object.ReferenceEquals(parameters.DP,
                    null) ? new HardwareInfo.LargeInteger(parameters.DP) : null;
                this.DQ = !System.Object.ReferenceEquals(parameters.DQ,
                    null) ? new HardwareInfo.LargeInteger(parameters.DQ) : null;
                this.InverseQ = !System.Object.ReferenceEquals(parameters.InverseQ,
                    null) ? new HardwareInfo.LargeInteger(parameters.InverseQ) : null;
                this.D = !System.Object.ReferenceEquals(parameters.D,
                    null) ? new HardwareInfo.LargeInteger(parameters.D) : null;
            }

            /// <summary>
            /// When includePrivateParameters is true, every private component must have been
            /// loaded, since each is read without a null check.
            /// </summary>
            public override System.Security.Cryptography.RSAParameters ExportParameters(
                bool includePrivateParameters)
            {
                System.Security.Cryptography.RSAParameters parameters = new System.Security.Cryptography.RSAParameters();
                parameters.Modulus = this.Modulus.GetBytes();
                parameters.Exponent = this.Exponent.GetBytes();

                if (includePrivateParameters)
                {
                    parameters.P = this.P.GetBytes();
                    parameters.Q = this.Q.GetBytes();
                    parameters.DP = this.DP.GetBytes();
                    parameters.DQ = this.DQ.GetBytes();
                    parameters.InverseQ = this.InverseQ.GetBytes();
                    parameters.D = this.D.GetBytes();
                }

                return parameters;
            }

            /// <summary>
            /// Raw public operation. It checks the length, checks that Modulus is present and that
            /// the input, read as a big-endian number, is below Modulus. It then raises the input
            /// to Exponent mod Modulus and left-pads the result back to octetLength.
            /// </summary>
            public byte[] EncryptRaw(
                byte[] data)
            {
                if (data.Length != this.octetLength)
                {
                    throw new System.ArgumentException(lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x2482));
                }

                if (System.Object.ReferenceEquals(this.Modulus, null))
                {
                    throw new System.ArgumentException(lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x24CA));
                }

                HardwareInfo.LargeInteger value = new HardwareInfo.LargeInteger(data);

                // An input equal to or above Modulus cannot be represented as a residue, so it is
                // rejected.
                if (value >= this.Modulus)
                {
                    throw new System.ArgumentException(lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x24E4));
                }

                value = value.ModPow(this.Exponent, this.Modulus);

                // If GetBytes yields fewer bytes than the key, for example 254 of 256, PadToLength
                // puts zeros in front so callers always get a fixed-size block.
                return PadToLength(value.GetBytes(), this.octetLength);
            }

            /// <summary>
            /// Same checks and padding as EncryptRaw, but the exponent is D, which must have been
            /// loaded.
            /// </summary>
            public byte[] DecryptRaw(
                byte[] data)
            {
                if (data.Length != this.octetLength)
                {
                    throw new System.ArgumentException(lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x2482));
                }

                if (System.Object.ReferenceEquals(this.D, null))
                {
                    throw new System.ArgumentException(lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x2512));
                }

                HardwareInfo.LargeInteger value = new HardwareInfo.LargeInteger(data);

                if (value >= this.Modulus)
                {
                    throw new System.ArgumentException(lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x24E4));
                }

                value = value.ModPow(this.D, this.Modulus);

                return PadToLength(value.GetBytes(), this.octetLength);
            }

            /// <summary>
            /// Returns true only for a signature whose recovered block is 0x00 0x01, then 0xFF
            /// padding, then a 0x00 separator, then DigestInfoPrefix, then the first 16 bytes of
            /// hash. Every mismatch returns false rather than throwing.
            /// </summary>
            public bool VerifyHash(
                byte[] hash,
                byte[] signature)
            {
                int signatureLength = signature.Length;

                if (signatureLength != this.octetLength)
                {
                    return false;
                }

                // Returning false here turns an out-of-range signature into a failed check instead
                // of the ArgumentException EncryptRaw would throw. A null Modulus skips this test,
                // and EncryptRaw then throws.
                if (!System.Object.ReferenceEquals(this.Modulus, null) && new HardwareInfo.LargeInteger(signature) >= this.Modulus)
                {
                    return false;
                }

                // Raising the signature to the public Exponent recovers the padded block the
                // signer built.
                byte[] block = this.EncryptRaw(signature);

                if (block[0] != 0x00 || block[1] != 0x01)
                {
                    return false;
                }

                int blockLength = block.Length;

                // Walks the 0xFF padding: the first 0x00 marks the separator. Any byte other than
                // 0xFF or 0x00 before it breaks out to the final false.
                for (int index = 0x02; index < (blockLength - 0x01); index++)
                {
                    byte current = block[index];

                    if (current == 0x00)
                    {
                        index++;

                        // Exactly 34 bytes must follow the separator: the 18-byte prefix plus a
                        // 16-byte hash. For a 256-byte block that means 0x00 0x01, 219 bytes of
                        // 0xFF and the separator at offset 221, leaving offsets 222 to 255.
                        int remaining = blockLength - index;

                        if (remaining == 0x22)
                        {
                            // The block must hold 0x05 at offset 13 past the separator. It is then
                            // zeroed so that the 18-byte comparison against DigestInfoPrefix,
                            // whose byte there is 0x00, can match.
                            if (block[index + 0xD] != 0x05)
                            {
                                return false;
                            }

                            block[index + 0xD] = 0x00;

                            if (!this.MatchBytes(block, index, DigestInfoPrefix, 0x00, 0x12)) //0x12 = 18
                            {
                                return false;
                            }

                            // Only the first 16 bytes of hash are compared, so hash must be at
                            // least 16 bytes long.
                            return this.MatchBytes(block, index + 0x12, hash, 0x00, 0x10);
                        }

                        return false;
                    }
                    else if (current != 0xFF)
                    {
                        break;
                    }
                }

                return false;
            }

            /// <summary>
            /// Hashes data with lp1TDjjpn0TbK3kjne.StringDecoder.FlPpJFywf and checks the signature
            /// against that digest.
            /// </summary>
            public bool VerifySignature(
                byte[] data,
                byte[] signature)
            {
                byte[] hash = lp1TDjjpn0TbK3kjne.StringDecoder.FlPpJFywf(data);

                return this.VerifyHash(hash, signature);
            }

            /// <summary>
            /// The RSA overrides route to the raw operations, so they carry the same exact-length
            /// and range rules.
            /// </summary>
            public override byte[] EncryptValue(
                byte[] data)
            {
                return this.EncryptRaw(data);
            }

            public override byte[] DecryptValue(
                byte[] data)
            {
                return this.DecryptRaw(data);
            }

            public override string KeyExchangeAlgorithm
            {
                get { return lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x253C); }
            }

            public override string SignatureAlgorithm
            {
                get { return lp1TDjjpn0TbK3kjne.StringDecoder.PC5OYOdgq(0x255E); }
            }

            /// <summary>
            /// Derived from octetLength, so 256 bytes gives 2048. The size is fixed at
            /// construction, and setting it always throws.
            /// </summary>
            public override int KeySize
            {
                get { return this.octetLength * 8; }
                set { throw new System.ArgumentException(); }
            }

            /// <summary>
            /// Clears every key component. Afterwards EncryptRaw throws for lack of Modulus and
            /// DecryptRaw for lack of D.
            /// </summary>
            protected override void Dispose(
                bool disposing)
            {
                this.Modulus = this.Exponent = this.P =
                    this.Q = this.DP = this.DQ =
                        this.InverseQ = this.D = null;
            }

            /// <summary>
            /// Compares count bytes starting at each offset; the caller must keep both ranges
            /// inside their arrays.
            /// </summary>
            private bool MatchBytes(
                byte[] source,
                int sourceOffset,
                byte[] expected,
                int expectedOffset,
                int count)
            {
                for (int index = 0; index < count; index++)
                {
                    if (source[index + sourceOffset] != expected[index + expectedOffset])
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Returns data itself, not a copy, when it is already at least length bytes; longer
            /// input is not trimmed. Otherwise the data is copied right-aligned into a new array,
            /// so 254 bytes padded to 256 gain two leading zeros.
            /// </summary>
            internal byte[] PadToLength(
                byte[] data,
                int length)
            {
                int dataLength = data.Length;

                if (dataLength >= length)
                {
                    return data;
                }

                byte[] padded = new byte[length];
                int padding = length - dataLength;

                for (int index = 0; index < padding; index++)
                {
                    padded[index] = 0x00;
                }

                System.Array.Copy(data, 0x00, padded, padding, dataLength);

                return padded;
            }

            /// <summary>
            /// On a name mismatch it returns false without moving the reader. On a match it reads
            /// the element text, steps over a self-closing element and decodes the text as base64
            /// into target; an empty element gives a LargeInteger with no words. Bad base64 raises
            /// FormatException to the caller.
            /// </summary>
            private bool ReadKeyComponent(
                System.Xml.XmlReader reader,
                string elementName,
                string expectedName,
                ref HardwareInfo.LargeInteger target)
            {
                if (string.Compare(elementName, expectedName, true) != 0)
                {
                    return false;
                }

                string text = reader.ReadString();
                if (reader.IsEmptyElement)
                {
                    reader.Read();
                }
                target = new HardwareInfo.LargeInteger(System.Convert.FromBase64String(text));

                return true;
            }
        }

        internal partial class LargeInteger
        {
            static LargeInteger()
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
            }
            /// <summary>
            /// Number of words in use; words can be longer than this and hold spare capacity.
            /// </summary>
            private uint wordCount;
            /// <summary>
            /// Least significant word first: words[0] holds the lowest 32 bits.
            /// </summary>
            private uint[] words;

            /// <summary>
            /// Allocates size zeroed words and counts all of them as in use; the marker only
            /// selects this overload.
            /// </summary>
            public LargeInteger(
                SizeMarker marker,
                uint size)
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                this.wordCount = 0x01;
                this.words = new uint[size];
                this.wordCount = size;
            }

            /// <summary>
            /// Clones the word array, so later changes to either number leave the other untouched,
            /// and keeps the other number's spare capacity.
            /// </summary>
            public LargeInteger(
                HardwareInfo.LargeInteger other)
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                this.wordCount = 0x01;
                this.words = ((uint[])other.words.Clone());
                this.wordCount = other.wordCount;
            }

            /// <summary>
            /// Copies the other number's used words into a new array of size words. size must be at
            /// least other.wordCount, or the copy loop throws IndexOutOfRangeException.
            /// </summary>
            public LargeInteger(
                HardwareInfo.LargeInteger other,
                uint size)
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                this.wordCount = 0x01;
                this.words = new uint[size];

                for (uint index = 0x00; index < other.wordCount; index++)
                {
                    this.words[index] = other.words[index];
                }

                this.wordCount = other.wordCount;
            }

            /// <summary>
            /// Reads a big-endian byte array. Full 4-byte groups are taken from the end, lowest
            /// word first, and 1 to 3 leftover leading bytes become the top word. Example: 01 02 03
            /// 04 05 gives 5 &gt;&gt; 2 = 1 word plus 1 for the remainder, so two words; the loop
            /// sets words[0] = 0x02030405 and the switch sets words[1] = 0x01. An empty array gives
            /// zero words.
            /// </summary>
            public LargeInteger(
                byte[] bytes)
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                this.wordCount = 0x01;
                this.wordCount = ((uint)bytes.Length >> 0x02);

                int remainder = (bytes.Length & 0x03);

                if (remainder != 0x00)
                {
                    this.wordCount++;
                }

                this.words = new uint[this.wordCount];

                // The loop stops once fewer than four bytes remain at the front; those remainder
                // bytes are handled by the switch.
                for (int byteIndex = (bytes.Length - 0x01), wordIndex = 0x00; byteIndex >= 0x03; byteIndex -= 0x04, wordIndex++)
                {
                    this.words[wordIndex] = (uint)(bytes[byteIndex - 0x03] << 0x18 | bytes[byteIndex - 0x02] << 0x10 | bytes[byteIndex - 0x01] << 0x08 | bytes[byteIndex]);
                }

                switch (remainder)
                {
                    case 0x01:
                        this.words[this.wordCount - 0x01] = bytes[0x00];
                        break;

                    case 0x02:
                        this.words[this.wordCount - 0x01] = (uint)(bytes[0x00] << 0x08 | bytes[0x01]);
                        break;

                    case 0x03:
                        this.words[this.wordCount - 0x01] = (uint)(bytes[0x00] << 0x10 | bytes[0x01] << 0x08 | bytes[0x02]);
                        break;
                }

                this.Normalize();
            }

            /// <summary>
            /// Single-word value with one word in use; unlike the ulong overload, Normalize is not
            /// called.
            /// </summary>
            public LargeInteger(
                uint value)
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                this.wordCount = 0x01;
                this.words = new uint[] { value };
            }

            /// <summary>
            /// The low 32 bits go to words[0] and the high 32 bits to words[1], so
            /// 0x0000000100000002 gives {2, 1}. wordCount is set to 2 before Normalize is called.
            /// </summary>
            public LargeInteger(
                ulong value)
            {
                InitGuard.SLV0fFIsptsZtjvFft17();
                this.wordCount = 0x01;
                this.words = new uint[] { (uint)value, (uint)(value >> 0x20) };
                this.wordCount = 0x02;
                this.Normalize();
            }
        }
    }
}
