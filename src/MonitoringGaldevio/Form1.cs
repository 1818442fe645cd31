/*
 * Titles the main window with the outSrv and outuid values of a new class1, leaving its password
 * out.
 */
using System.Windows.Forms;

namespace MonitoringGaldevio
{
    public class Form1 : Form
    {
        public Form1()
        {
            class1 info = new class1();
            Text = "MonitoringGaldevio " + info.outSrv + " " + info.outuid;
        }
    }
}
