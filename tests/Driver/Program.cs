using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// Runs the static method <type>.<method> of mHIS.Tests.dll, which lies beside this program in
// a copy of the application folder, so that Application.StartupPath is that folder for the forms the
// method builds. Exit code 0: the method returned; 1: it threw (the exception on standard error).
static class Driver
{
    [STAThread]
    static int Main(string[] args)
    {
        try
        {
            Assembly tests = Assembly.LoadFrom(Path.Combine(Application.StartupPath, "mHIS.Tests.dll"));
            tests.GetType(args[0], true).GetMethod(args[1], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.Error.WriteLine(e.InnerException);
            return 1;
        }
    }
}
