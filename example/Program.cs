// Starts a room as the host would: dotnet run --project example -- SCENE, then one command a line
// on standard input (send, tap, key, wait, show, pref, load; see README.md).
using System;

if (args.Length != 1 || !Game.Scenes.ContainsKey(args[0]))
{
    Console.WriteLine("usage: dotnet run --project example -- SCENE, with SCENE one of " + string.Join(", ", Game.Scenes.Keys));
    return 1;
}
Game.Load(args[0]);
Console.WriteLine("loaded " + args[0]);
for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
{
    if (line.Trim() != "")
        Console.WriteLine(Game.Run(line));
}
return 0;
