using System;
using System.IO;
using System.Windows.Forms;
using FitCentrum.Core;
using FitCentrum.Store;
using FitCentrum.UI;
using FitcentrumLicenceGenerator;

namespace FitCentrum
{
    static class Program
    {
        /// <summary>
        /// The licence file lies beside the program.
        /// </summary>
        public const string LicenceFile = "licence.lic";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The demo data and the picture import read ./img beside the program.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            OpenDatabase();
            if (!UserRights.Instance.OnlyAdmin())
            {
                using (DlgLogin login = new DlgLogin())
                {
                    if (login.ShowDialog() != DialogResult.OK)
                        return;
                }
            }
            Application.Run(new MainForm(ReadLicence()));
        }

        /// <summary>
        /// Opens (or on the first run creates) the database and makes the missing parameters.
        /// </summary>
        internal static void OpenDatabase()
        {
            DataProvider.Instance.db.checkDatabase();
            Parameter parameter;
            while ((parameter = SingleParameterList.Instance.CheckAllParams()) != null)
                parameter.saveEntity();
        }

        /// <summary>
        /// Without a licence file the handler is asked about an empty licence, which is demo mode.
        /// </summary>
        internal static LicenceHandler.LicenceResult ReadLicence()
        {
            LicenceHandler handler = new LicenceHandler();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LicenceFile);
            return File.Exists(path) ? handler.getLicenceInformationByFilePath(path) : handler.getLicenceInformation("");
        }
    }
}
