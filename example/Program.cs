using System;
using System.ComponentModel;
using System.Windows.Forms;
using Licensing;

namespace Example
{
    /// <summary>
    /// The protected application's main form: .NET's LicenseManager asks HardwareInfo for its
    /// licence, and the evaluation checks go on while the form is open.
    /// </summary>
    [LicenseProvider(typeof(HardwareInfo))]
    internal class MainForm : Form
    {
        [STAThread]
        private static void Main()
        {
            MainForm form = new MainForm();
            form.Text = "Licensed application";
            License license = LicenseManager.Validate(typeof(MainForm), form);
            Console.WriteLine(license.LicenseKey);
            Application.Run(form);
        }
    }
}
