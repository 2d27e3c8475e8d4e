using System.IO;
using Sfs2X;
using UnityEngine;

/// <summary>Starts the game as the player does and runs typed lines.</summary>
static class PlayerRun
{
    public static StringWriter Start(params string[] lines)
    {
        Engine.Reset();
        GameServer.Reset();
        var output = new StringWriter();
        GameServer.Output = output;
        Program.Start(Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName()));
        Run(output, lines);
        return output;
    }

    public static void Run(StringWriter output, params string[] lines)
    {
        foreach (var line in lines) Program.Execute(line, output);
    }
}
