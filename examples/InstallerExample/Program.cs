using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Reflection;

namespace InstallerExample
{
    /// <summary>
    /// Does installutil's part for the program's installer (Mono's installutil gives it no InstallContext):
    /// loads the program assembly, makes each [RunInstaller(true)] installer in it, gives it a context with
    /// TARGETDIR as typed and calls Install and Commit (Rollback on an error), or Uninstall with /u.
    /// Usage: InstallerExample.exe [/u] /TARGETDIR=folder folder/bin/LaserScanning.exe
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            bool uninstall = false;
            string targetDir = null;
            string assemblyPath = null;
            foreach (string arg in args)
            {
                if (arg == "/u" || arg == "-u")
                    uninstall = true;
                else if (arg.StartsWith("/TARGETDIR=", StringComparison.OrdinalIgnoreCase))
                    targetDir = arg.Substring("/TARGETDIR=".Length);
                else
                    assemblyPath = arg;
            }
            if (assemblyPath == null)
            {
                Console.WriteLine("Usage: InstallerExample.exe [/u] /TARGETDIR=folder folder/bin/LaserScanning.exe");
                return 1;
            }

            assemblyPath = Path.GetFullPath(assemblyPath);
            // Messages of the installer go to the console, as with installutil.
            InstallContext context = new InstallContext(null, new[] { "LogToConsole=true" });
            context.Parameters["assemblypath"] = assemblyPath;
            // Set directly: Mono's command-line parser keeps the '/' in the key (so TARGETDIR is not found) and lower-cases values.
            if (targetDir != null)
                context.Parameters["TARGETDIR"] = targetDir;

            try
            {
                Assembly assembly = Assembly.LoadFrom(assemblyPath);
                foreach (Type type in assembly.GetTypes())
                {
                    RunInstallerAttribute runInstaller = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                    if (runInstaller == null || !runInstaller.RunInstaller || !typeof(Installer).IsAssignableFrom(type))
                        continue;

                    Installer installer = (Installer)Activator.CreateInstance(type);
                    installer.Context = context;
                    if (uninstall)
                    {
                        installer.Uninstall(null);
                        Console.WriteLine(type.Name + ": uninstalled.");
                        continue;
                    }

                    IDictionary state = new Hashtable();
                    try
                    {
                        installer.Install(state);
                    }
                    catch
                    {
                        // As installutil: a failing Rollback is reported, the Install error is the one shown.
                        try { installer.Rollback(state); }
                        catch (Exception rollbackEx) { Console.WriteLine("Rollback: " + rollbackEx.Message); }
                        throw;
                    }
                    installer.Commit(state);
                    Console.WriteLine(type.Name + ": installed.");
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                return 1;
            }
        }
    }
}
