/*
 * Starts the Windows Forms application as a single instance. It first hooks assembly resolution so
 * that referenced DLLs missing from disk are loaded from resources embedded in this executable. It
 * then exits if another process with the same name is already running, and otherwise runs Form1.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Reflection;
using System.IO;

namespace MonitoringGaldevio
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        /// 
        [STAThread]
        static void Main()
        {
            // Registered first so that assemblies requested later, such as by Form1, can be
            // resolved from embedded resources.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string procName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

           
            System.Diagnostics.Process[] procArr = System.Diagnostics.Process.GetProcessesByName(procName);

            // The list includes this process, so more than one entry means another copy is already
            // running.
            if (procArr.Length > 1)
            {
                Application.Exit();
                return;
            }

            Application.Run(new Form1());
        }

        #region DLL 곂치는 부분 제거
        static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string resName = System.Windows.Forms.Application.ProductName + ".";
            string[] strDLLName = args.Name.Split(new char[] { ',' });
            // Only the simple name before the first comma is kept, so a request "Foo, Version=…,
            // Culture=…" under product name P looks for the resource "P.Foo.dll".
            string _ResourceName = resName + strDLLName[0] + ".dll";
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream stream = thisExe.GetManifestResourceStream(_ResourceName);
            byte[] data = new byte[stream.Length];
            stream.Read(data, 0, data.Length);
            return System.Reflection.Assembly.Load(data);

        }
        #endregion

    }
}
