// Stand-in for the serial event thread that Windows has and Mono lacks: Mono never raises
// SerialPort.DataReceived on Linux. Start runs a background thread that, while bytes wait on an
// open SerialPort field of an open form, raises that port's DataReceived through Mono's internal
// SerialPort.OnDataReceived, so the form's own handler runs as it does on Windows.
// As a program, placed in CMNetApp.exe's output folder, it starts that thread and then runs
// CMNetApp.exe's own entry point, Program.Main.
//
// Build: mcs -out:SerialEvents.exe -r:CMNetApp.exe -r:System.Windows.Forms.dll SerialEvents.cs
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CMNetApp
{
    public static class SerialEvents
    {
        private static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod(
            "OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null,
            new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
        private static readonly ConstructorInfo eventArgs = typeof(SerialDataReceivedEventArgs).GetConstructor(
            BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(SerialData) }, null);

        [STAThread]
        static void Main()
        {
            Start();
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
        }

        public static void Start()
        {
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        private static void Run()
        {
            object[] args = new object[] { eventArgs.Invoke(new object[] { SerialData.Chars }) };

            while (true)
            {
                Thread.Sleep(10);

                Form[] forms;
                try
                {
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    // The list changed while it was copied.
                    continue;
                }

                foreach (Form form in forms)
                {
                    foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        if (field.FieldType != typeof(SerialPort))
                        {
                            continue;
                        }

                        SerialPort port = (SerialPort)field.GetValue(form);
                        try
                        {
                            if ((port != null) && port.IsOpen && (port.BytesToRead > 0))
                            {
                                onDataReceived.Invoke(port, args);
                            }
                        }
                        catch (Exception)
                        {
                            // The port was closed, or the form disposed, between the checks.
                        }
                    }
                }
            }
        }
    }
}
