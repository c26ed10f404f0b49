// Test helper: the server stand-in in-process on a loopback port and the app (or the generator)
// built by the host's own code, driven through the host's Shell as a user types.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using TournamentServer;
using UnityEngine;

public sealed class AppSession : IDisposable
{
    public readonly int Port;
    public readonly string Url;
    public WebApplication Server;
    public TournamentData Data;
    /// <summary>The paths of the requests the server has received, in order.</summary>
    public readonly List<string> Requests = new List<string>();
    public AppScene Scene;
    public GeneratorScene Generator;
    readonly Shell shell;
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    public AppSession(bool serverUp = true, bool generator = false, string dataPath = null, bool load = true)
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://127.0.0.1:" + Port;
        if (serverUp) StartServer(dataPath);
        Console.SetOut(output);
        EngineLoop.Reset();
        List<GameObject> roots;
        if (generator) { Generator = GeneratorScene.Build(Url); roots = Generator.Roots; }
        else { Scene = AppScene.Build(Url); roots = Scene.Roots; }
        shell = new Shell(output, roots);
        if (load) EngineLoop.RunUntilIdle();
    }

    public AppManager App => Scene.AppManager;

    public void StartServer(string dataPath = null)
    {
        List<string> args = new List<string> { "--urls", Url };
        if (dataPath != null) args.AddRange(new[] { "--data", dataPath });
        Server = ServerApp.Create(args.ToArray());
        Server.Use(async (context, next) => { lock (Requests) Requests.Add(context.Request.Path); await next(); });
        Server.StartAsync().GetAwaiter().GetResult();
        Data = Server.Services.GetRequiredService<TournamentData>();
    }

    public void StopServer()
    {
        Server.StopAsync().GetAwaiter().GetResult();
        Server.DisposeAsync().AsTask().GetAwaiter().GetResult();
        Server = null;
    }

    /// <summary>Runs the commands as typed lines; returns what they printed.</summary>
    public string Run(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands) shell.Execute(command);
        return output.ToString();
    }

    /// <summary>The rows that `show` prints under the list of that name.</summary>
    public List<string> Rows(string list)
    {
        List<string> rows = new List<string>();
        bool inside = false;
        foreach (string line in Run("show").Split('\n'))
        {
            if (line.StartsWith("list: ")) inside = line.TrimEnd() == "list: " + list;
            else if (inside && line.StartsWith("  ")) rows.Add(line.Trim());
        }
        return rows;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        if (Server != null) StopServer();
        EngineLoop.Reset();
    }
}
