/*
 * Launches two helper programs from the stubs folder as child dotnet processes on loopback ports
 * and passes their addresses to callers through Settings. SqlServer must start first, because its
 * port goes into both connection strings and SegmentationProvider is given the Incenti5 one. Start
 * blocks until each process prints its listening line. Dispose kills every started process and
 * deletes the temporary data folder.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace CRM.Application.Example;

/// <summary>
/// Starts the SQL Server stand-in (databases CRM and Incenti5 from 005_CRMApplication/db and the provider's db folder, in a
/// fresh temp folder) and the segmentation provider stand-in on free 127.0.0.1 ports, and stops both on Dispose.
/// Both must be built (the example and the tests reference their projects, so a build of either builds them).
/// </summary>
public sealed class StandIns : IDisposable
{
    /// <summary>
    /// Start adds each process here before waiting for it, so Dispose can still kill one that timed
    /// out.
    /// </summary>
    readonly List<Process> _processes = new();
    readonly string _dataDir = Directory.CreateTempSubdirectory("crm-application-").FullName;

    public StandIns()
    {
        var root = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "stubs", "SqlServer"))) root = Path.GetDirectoryName(root.TrimEnd('/')) ?? throw new DirectoryNotFoundException("stubs/SqlServer");
        int sqlPort = FreePort();
        Start(root, "SqlServer", sqlPort, "--data", _dataDir, "--schemas", Path.Combine(root, "005_CRMApplication", "db"), "--schemas", Path.Combine(root, "stubs", "SegmentationProvider", "db"));
        string Connection(string database) => $"Server=127.0.0.1,{sqlPort};Database={database};User ID=sa;Password=stand-in;Encrypt=false;TrustServerCertificate=true";
        Settings = new()
        {
            ["ConnectionStrings:DefaultConnection"] = Connection("CRM"),
            ["ConnectionStrings:Incenti5Connection"] = Connection("Incenti5"),
        };
        int providerPort = FreePort();
        Start(root, "SegmentationProvider", providerPort, "--connection", Settings["ConnectionStrings:Incenti5Connection"]);
        Settings["ProviderEndpoint"] = $"http://127.0.0.1:{providerPort}/";
    }

    /// <summary>ConnectionStrings:DefaultConnection, ConnectionStrings:Incenti5Connection and ProviderEndpoint.</summary>
    public Dictionary<string, string> Settings { get; }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    void Start(string root, string name, int port, params string[] args)
    {
        var configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent!.Parent!.Name;
        // Among all builds under bin, paths that contain the folder name taken two levels above
        // this output folder come first, then the newest file.
        var dll = Directory.GetFiles(Path.Combine(root, "stubs", name, "bin"), name + ".dll", SearchOption.AllDirectories)
            .OrderByDescending(f => f.Contains($"/{configuration}/")).ThenByDescending(File.GetLastWriteTimeUtc).FirstOrDefault()
            ?? throw new FileNotFoundException($"Build stubs/{name} first.");
        var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
        info.ArgumentList.Add(dll);
        info.ArgumentList.Add("--port");
        info.ArgumentList.Add(port.ToString());
        foreach (var arg in args) info.ArgumentList.Add(arg);
        var process = Process.Start(info)!;
        _processes.Add(process);
        var ready = new TaskCompletionSource();
        // A process counts as ready at the first stdout line that names this port; TrySetResult
        // lets the line appear again without harm.
        process.OutputDataReceived += (_, e) => { if (e.Data?.Contains($"listening on 127.0.0.1:{port}") == true) ready.TrySetResult(); };
        process.ErrorDataReceived += (_, e) => { if (e.Data is not null) Console.Error.WriteLine($"[{name}] {e.Data}"); };
        // Reading starts after the handlers are attached and before the wait; without it no line
        // would reach them.
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        // A process that exits without printing the line also ends here, as a timeout after 60
        // seconds.
        if (!ready.Task.Wait(TimeSpan.FromSeconds(60)))
            throw new TimeoutException($"{name} did not start listening on 127.0.0.1:{port}.");
    }

    public void Dispose()
    {
        foreach (var process in _processes)
        {
            if (!process.HasExited) process.Kill(entireProcessTree: true);
            // Waiting for the exit lets the server release its files before the data folder is
            // deleted.
            process.WaitForExit();
        }
        // Only an IOException is swallowed, and the folder is then left behind.
        try { Directory.Delete(_dataDir, true); } catch (IOException) { }
    }
}
