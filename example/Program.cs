// The host: plays Unity's part for the game's scripts (scene tables, frames, input). Commands come
// from the arguments, or from standard input when there are none (see Host).
using System;
using System.Collections.Generic;

static class Program
{
    static int Main(string[] args)
    {
        List<string> commands = new List<string>(args);
        if (commands.Count == 0 && Console.IsInputRedirected)
            for (string line; (line = Console.In.ReadLine()) != null; ) commands.Add(line);
        return Host.Run(commands, Console.Out);
    }
}
