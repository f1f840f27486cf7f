// Part of the Android stand-in device: the command-line entry. Usage:
//   dotnet run --project stubs/Android -- <path to BaggageReconciliation.Droid.dll>
// Loads the app, starts it on the device and reads commands (see Device.cs) from standard input, one a line,
// printing each answer followed by an empty line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Reflection;
using System.Runtime.Loader;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project stubs/Android -- <path to the app's dll>");
                return 2;
            }
            var app = LoadApp(Path.GetFullPath(args[0]));
            var device = Device.Start(app);
            Console.WriteLine(device.Execute("show"));
            Console.WriteLine();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                string answer = device.Execute(line);
                Console.WriteLine(answer);
                Console.WriteLine();
                if (line.Trim() == "quit")
                {
                    return 0;
                }
            }
            device.Quit();
            return 0;
        }

        /// <summary>Loads the app with its own dependencies (its deps.json, else the files beside it).</summary>
        static Assembly LoadApp(string path)
        {
            string folder = Path.GetDirectoryName(path);
            var resolver = new AssemblyDependencyResolver(path);
            Dictionary<string, string> packages = null;
            AssemblyLoadContext.Default.Resolving += (context, name) =>
            {
                string file = resolver.ResolveAssemblyToPath(name);
                if (file == null)
                {
                    string beside = Path.Combine(folder, name.Name + ".dll");
                    file = File.Exists(beside) ? beside : null;
                }
                if (file == null)
                {
                    packages = packages ?? PackageAssemblies(path);
                    packages.TryGetValue(name.Name, out file);
                }
                return file != null ? context.LoadFromAssemblyPath(file) : null;
            };
            AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) =>
            {
                string file = resolver.ResolveUnmanagedDllToPath(name);
                return file != null ? System.Runtime.InteropServices.NativeLibrary.Load(file) : IntPtr.Zero;
            };
            return AssemblyLoadContext.Default.LoadFromAssemblyPath(path);
        }

        /// <summary>
        /// A library's build does not copy its packages: finds them in the NuGet package folders through its deps.json.
        /// </summary>
        static Dictionary<string, string> PackageAssemblies(string appPath)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string depsFile = Path.ChangeExtension(appPath, ".deps.json");
            if (!File.Exists(depsFile))
            {
                return result;
            }
            var roots = new List<string>();
            string env = Environment.GetEnvironmentVariable("NUGET_PACKAGES");
            if (!string.IsNullOrEmpty(env))
            {
                roots.Add(env);
            }
            roots.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".nuget", "packages"));
            roots.Add("/opt/nuget/packages");
            using (var doc = JsonDocument.Parse(File.ReadAllText(depsFile)))
            {
                foreach (var target in doc.RootElement.GetProperty("targets").EnumerateObject())
                {
                    foreach (var library in target.Value.EnumerateObject())
                    {
                        if (!library.Value.TryGetProperty("runtime", out var runtime))
                        {
                            continue;
                        }
                        string[] nameVersion = library.Name.Split('/');
                        foreach (var asset in runtime.EnumerateObject())
                        {
                            foreach (var root in roots)
                            {
                                string file = Path.Combine(root, nameVersion[0].ToLowerInvariant(), nameVersion[1], asset.Name);
                                if (File.Exists(file))
                                {
                                    result[Path.GetFileNameWithoutExtension(file)] = file;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
