// Program: starts the app (or, with --generator, the schedule generator) against the tournament
// server and takes the user's commands from standard input, one a line, until quit or the end
// of the input. The server is --server <url>, else $TOURNAMENT_SERVER, else http://127.0.0.1:5080.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string server = Environment.GetEnvironmentVariable("TOURNAMENT_SERVER");
        if (string.IsNullOrEmpty(server))
        {
            server = "http://127.0.0.1:5080";
        }
        bool generator = false;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--server" && i + 1 < args.Length)
            {
                server = args[++i];
            }
            else if (args[i] == "--generator")
            {
                generator = true;
            }
            else
            {
                Console.Error.WriteLine("usage: host [--server <url>] [--generator]");
                return 2;
            }
        }

        // The scripts format dates with DateTime.ToString() and expect the invariant form.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Console.OutputEncoding = new UTF8Encoding(false);
        Console.InputEncoding = new UTF8Encoding(false);

        EngineLoop.Reset();
        List<GameObject> roots = generator ? GeneratorScene.Build(server).Roots : AppScene.Build(server).Roots;
        Shell shell = new Shell(Console.Out, roots);
        EngineLoop.RunUntilIdle();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!shell.Execute(line))
            {
                break;
            }
        }
        return 0;
    }
}
