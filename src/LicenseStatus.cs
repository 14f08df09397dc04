using System.IO;

namespace JL68nrtwip6BdCQkOk
{
    /// <summary>
    /// The licence status. Zero means that no status is set.
    /// </summary>
    internal enum FS2LknyCxDVFvJrgjR
    {
        Expired = 1,
        LockedPermanently = 2
    }
}

namespace wiY2rPoDHeLHxwMGAs
{
    /// <summary>
    /// Where a licence file is kept. Zero means that there is no licence file.
    /// </summary>
    internal enum wPAFh3CWenqhKlI7cY
    {
        HDD = 1,
        ExternalAssembly = 2
    }
}

namespace ANadV6USXbPuvXiW5S
{
    /// <summary>
    /// The licence status of the process, shared by the start and the checks.
    /// </summary>
    internal class RIVIbtHcJoDJ9tc5nf
    {
        private static readonly RIVIbtHcJoDJ9tc5nf instance = new RIVIbtHcJoDJ9tc5nf();

        internal int daysUsed;

        internal int runTimeUsed;

        internal JL68nrtwip6BdCQkOk.FS2LknyCxDVFvJrgjR status;

        // Nothing here loads a licence file, so the store and its location keep their defaults.
        internal wiY2rPoDHeLHxwMGAs.wPAFh3CWenqhKlI7cY store;

        internal string location;

        private RIVIbtHcJoDJ9tc5nf()
        {
            oGIqXKkUtk391Iej8r.InitGuard.SLV0fFIsptsZtjvFft17();
        }

        internal static RIVIbtHcJoDJ9tc5nf TKhs4i6Isa()
        {
            return instance;
        }

        internal void rjoPd17dVC(int days)
        {
            daysUsed = days;
        }

        internal void b0DPzbw8Vl(int minutes)
        {
            runTimeUsed = minutes;
        }

        internal void b0IPsrQrXP(JL68nrtwip6BdCQkOk.FS2LknyCxDVFvJrgjR value)
        {
            status = value;
        }

        internal wiY2rPoDHeLHxwMGAs.wPAFh3CWenqhKlI7cY wkZPm6UsLx()
        {
            return store;
        }

        internal string E5kPkQxkJc()
        {
            return location;
        }

        internal void UNOPQIffd0(string fileLocation)
        {
            File.Delete(fileLocation);
        }

        internal void XR1PilL7mW(string fileLocation)
        {
            File.Delete(fileLocation);
        }
    }
}
