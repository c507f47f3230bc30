// The short example that plays Unity's part: it will start the server stand-in, point the game's
// setting at it, load the scene named on the command line and run frames (see shared/DESIGN.md).
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        Console.WriteLine("host: the engine stand-in is not in the build yet");
        return 0;
    }
}
