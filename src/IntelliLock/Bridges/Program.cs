/*
 * Starts the Windows Forms application. The static constructor and Main each run
 * LicenseManager.Validate and RecordIndexer.lLHifFIsCLsZtjvFfN0i, and then Main shows
 * dorsanor.SplashScreen as the main form.
 */
using IntelliLock.Common;
using IntelliLock.Specifications;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IntelliLock.Bridges
{
    [LicenseProvider(typeof(BroadcasterBroadcasterSpec))]
    internal static class Program
    {
        static Program()
        {
            LicenseManager.Validate(Type.GetTypeFromHandle(IndexerBroadcasterSpec.e53w34m968awCm9P85taUZe(33554441)));
            RecordIndexer.lLHifFIsCLsZtjvFfN0i();
        }

        [STAThread]
        static void Main()
        {
            RecordIndexer.lLHifFIsCLsZtjvFfN0i();
            // Text rendering must be set before any window is created, or the call throws, so it
            // comes before Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            LicenseManager.Validate(Type.GetTypeFromHandle(IndexerBroadcasterSpec.e53w34m968awCm9P85taUZe(33554441)));

            Application.Run(new dorsanor.SplashScreen());
        }
    }
}
