/*
 * Loads the named assembly and, for each concrete Installer type marked [RunInstaller(true)],
 * creates it and runs Install or Uninstall with one shared InstallContext. The arguments are read
 * in order: /u or /uninstall picks uninstalling, "/key=value" becomes a context parameter (for
 * example "/logfile=a.log" gives logfile = a.log), and any other argument is taken as the assembly
 * path, the last such one winning.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Reflection;

namespace InstallerHost
{
	/// <summary>
	/// Example: does InstallUtil's host part for an installer assembly (Mono's installutil gives the
	/// installers no InstallContext). Usage: mono InstallerHost.exe [/u] [/key=value ...] assembly.dll
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			bool uninstall = false;
			string assemblyPath = null;
			var context = new InstallContext();
			foreach (string arg in args)
			{
				int equals = arg.IndexOf('=');
				if (arg == "/u" || arg == "/uninstall")
					uninstall = true;
				else if (arg.StartsWith("/") && equals > 1)
					context.Parameters[arg.Substring(1, equals - 1)] = arg.Substring(equals + 1);
				else
					assemblyPath = Path.GetFullPath(arg);
			}
			if (assemblyPath == null)
			{
				Console.Error.WriteLine("Usage: mono InstallerHost.exe [/u] [/key=value ...] assembly.dll");
				return 1;
			}
			// This is set after parsing, so it overwrites any /assemblypath=... argument.
			context.Parameters["assemblypath"] = assemblyPath;

			foreach (Type type in Assembly.LoadFrom(assemblyPath).GetTypes())
			{
				var runInstaller = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
				if (type.IsAbstract || !typeof(Installer).IsAssignableFrom(type) || runInstaller == null || !runInstaller.RunInstaller)
					continue;
				using (var installer = (Installer)Activator.CreateInstance(type))
				{
					installer.Context = context;
					// Uninstall gets a null saved state and Install a new empty Hashtable, so no
					// state is kept between runs.
					if (uninstall)
						installer.Uninstall(null);
					else
						installer.Install(new Hashtable());
				}
				Console.WriteLine((uninstall ? "Uninstalled " : "Installed ") + type.FullName);
			}
			return 0;
		}
	}
}
