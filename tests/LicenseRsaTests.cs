/*
 * Tests LicenseRsa against keys from RSACryptoServiceProvider. The cases cover checking an MD5
 * signature the provider made, a raw encrypt and decrypt round trip, exporting the parameters
 * back, refusing bad lengths and values, and reading key XML that holds an empty element. All
 * tests share one generated key, and Import loads it with or without its private parts.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Licensing;
using Xunit;

namespace Licensing.Tests
{
    public class LicenseRsaTests
    {
        /// <summary>
        /// A 2048-bit key has a 256-byte modulus, which is why the tests use 256-byte values and
        /// take 255 bytes as one byte short. The key is made once per AppDomain and shared by every
        /// test.
        /// </summary>
        private static readonly RSAParameters Key = new RSACryptoServiceProvider(2048).ExportParameters(true);

        private static HardwareInfo.LicenseRsa Import(bool includePrivate)
        {
            RSAParameters parameters = Key;
            if (!includePrivate)
            {
                // Clearing every private field leaves only the modulus and exponent, so a later
                // DecryptRaw has no private key to use.
                parameters.P = parameters.Q = parameters.DP = parameters.DQ = parameters.InverseQ = parameters.D = null;
            }
            HardwareInfo.LicenseRsa rsa = new HardwareInfo.LicenseRsa();
            rsa.ImportParameters(parameters);
            return rsa;
        }

        /// <summary>
        /// Strips leading zero bytes but keeps at least one, as LargeInteger.ToBigEndian does. For
        /// example, {0, 0, 5} becomes {5} and {0} stays {0}. The provider's exported arrays must be
        /// trimmed this way before they are compared.
        /// </summary>
        private static byte[] TrimLeadingZeros(byte[] bytes)
        {
            int start = 0;
            while (start < bytes.Length - 1 && bytes[start] == 0)
            {
                start++;
            }
            byte[] result = new byte[bytes.Length - start];
            Array.Copy(bytes, start, result, 0, result.Length);
            return result;
        }

        [Fact]
        public void VerifiesAnMd5SignatureAndRefusesChangedDataOrSignature()
        {
            byte[] data = Encoding.UTF8.GetBytes("licence for one machine");
            RSACryptoServiceProvider signer = new RSACryptoServiceProvider();
            signer.ImportParameters(Key);
            // The signer holds the full key and signs the MD5 digest of the data, which
            // VerifySignature then checks with only the public half.
            byte[] signature = signer.SignData(data, "MD5");
            HardwareInfo.LicenseRsa rsa = Import(false);

            Assert.True(rsa.VerifySignature(data, signature));

            byte[] changedData = (byte[])data.Clone();
            changedData[0] ^= 1;
            Assert.False(rsa.VerifySignature(changedData, signature));

            byte[] changedSignature = (byte[])signature.Clone();
            // Flipping one bit inside the 256-byte signature must be enough to make the check
            // fail.
            changedSignature[100] ^= 1;
            Assert.False(rsa.VerifySignature(data, changedSignature));
        }

        [Fact]
        public void RawOperationsInvertEachOtherAndParametersComeBack()
        {
            HardwareInfo.LicenseRsa rsa = Import(true);
            byte[] value = new byte[256];
            new Random(7).NextBytes(value);
            // Zeroing the top two bytes keeps the value below the modulus. The Equal then needs
            // the result back at its full 256 bytes, with those leading zeros included.
            value[0] = 0;
            value[1] = 0;

            Assert.Equal(value, rsa.DecryptValue(rsa.EncryptValue(value)));

            RSAParameters exported = rsa.ExportParameters(true);
            Assert.Equal(TrimLeadingZeros(Key.Modulus), exported.Modulus);
            Assert.Equal(TrimLeadingZeros(Key.Exponent), exported.Exponent);
            Assert.Equal(TrimLeadingZeros(Key.P), exported.P);
            Assert.Equal(TrimLeadingZeros(Key.Q), exported.Q);
            Assert.Equal(TrimLeadingZeros(Key.DP), exported.DP);
            Assert.Equal(TrimLeadingZeros(Key.DQ), exported.DQ);
            Assert.Equal(TrimLeadingZeros(Key.InverseQ), exported.InverseQ);
            Assert.Equal(TrimLeadingZeros(Key.D), exported.D);
        }

        [Fact]
        public void RefusesWrongLengthsValuesNotBelowTheModulusAndAMissingPrivateKey()
        {
            HardwareInfo.LicenseRsa rsa = Import(false);

            // EncryptRaw throws on a wrong length, but VerifyHash returns false rather than
            // throwing.
            Assert.Throws<ArgumentException>(() => rsa.EncryptRaw(new byte[255]));
            Assert.False(rsa.VerifyHash(new byte[16], new byte[255]));
            // A signature equal to the modulus is not below it, so it is refused.
            Assert.False(rsa.VerifyHash(new byte[16], Key.Modulus));
            Assert.Throws<ArgumentException>(() => rsa.EncryptRaw(Key.Modulus));
            // The key is public only, so decrypting must throw.
            Assert.Throws<ArgumentException>(() => rsa.DecryptRaw(new byte[256]));
        }

        [Fact]
        public async Task FromXmlStringEndsOnAnEmptyElement()
        {
            HardwareInfo.LicenseRsa rsa = Import(false);
            // If the read has not finished within five seconds, WhenAny returns the delay task and
            // Same fails. The read counts as finished whether it returns or throws.
            Task read = Task.Run(() => rsa.FromXmlString("<RSAKeyValue><Modulus>AQAB</Modulus><D/></RSAKeyValue>"));

            Assert.Same(read, await Task.WhenAny(read, Task.Delay(5000)));
        }
    }
}
