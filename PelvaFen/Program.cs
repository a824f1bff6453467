/*
 * Starts the desktop application only if no other process holds the same named mutex. The first
 * instance writes one preset (culture, temperature unit, report type and feature flags) into the
 * CommonOption singleton, then runs MainForm until it closes. Any later instance only shows a
 * message. Of the preset builders, Main calls only BuildMIVETO, and it does so before MainForm is
 * constructed.
 */
using System;
using System.Windows.Forms;
using PelvaFen.view;
using System.Threading;
using NorbeMex._2008.core.option;

namespace PelvaFen
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool createdNew;
            bool versionPlus = true;

            
            // The mutex is requested as already owned. createdNew comes back false when another
            // process has created the same name, which is the single-instance test.
            System.Threading.Mutex m = new Mutex(true, "APOD_MPlus", out createdNew);

             
            if (createdNew)
            {
                // Runs before any form exists, so MainForm starts with this preset. Here
                // versionPlus also switches on IsSupportSG.
                BuildMIVETO(versionPlus, CommonOption.TEMPTYPE.CELSIUS);
 
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new MainForm());

                // Reached only after Run returns, once MainForm has closed, on the same thread
                // that acquired the mutex.
                m.ReleaseMutex();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(PelvaFen.Properties.Resources.StringAleadyRunning);
            }
        }


        #region Let's Build===

        /// <summary>
        /// Unlike BuildMIVETO, this preset and the two below fix Celsius and leave IsSupportSG,
        /// SupportEditTemp and IsSupportTester at whatever the singleton already holds.
        /// </summary>
        private static void BuildKorea(bool versionPlus)
        {
            CommonOption co = CommonOption.Instance;
            co.CultureType = CommonOption.CULTURETYPE.KOREAN;
            co.TempType = CommonOption.TEMPTYPE.CELSIUS;

            co.ReportType = CommonOption.REPORT_TYPE.ANSYSReport;
            co.isExmonsProPlus = versionPlus;
        }

        private static void BuildEnglish(bool versionPlus)
        {
            CommonOption co = CommonOption.Instance;
            co.CultureType = CommonOption.CULTURETYPE.ENGLISH;
            co.TempType = CommonOption.TEMPTYPE.CELSIUS;

            co.ReportType = CommonOption.REPORT_TYPE.CrystalReport;
            co.isExmonsProPlus = versionPlus;
        }

        private static void BuildMIVETO(bool versionPlus, CommonOption.TEMPTYPE tempType)
        {
            CommonOption co = CommonOption.Instance;
            co.CultureType = CommonOption.CULTURETYPE.KOREAN;
            co.TempType = tempType;

            co.ReportType = CommonOption.REPORT_TYPE.MIVETO;
            co.isExmonsProPlus = versionPlus;
		

            co.IsSupportSG= versionPlus;

            co.SupportEditTemp = true;
            co.IsSupportTester = true;
        }

        private static void BuildDALTETEC(bool versionPlus)
        {
            CommonOption co = CommonOption.Instance;
            co.CultureType = CommonOption.CULTURETYPE.KOREAN;
            co.TempType = CommonOption.TEMPTYPE.CELSIUS;

            co.ReportType = CommonOption.REPORT_TYPE.DALTETEC;

            co.isExmonsProPlus = versionPlus;
        }

        #endregion
    }
}
