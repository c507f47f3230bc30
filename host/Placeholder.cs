// Stands in for the host until Program.cs (the real host) comes in with the start-up; see host.csproj.
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        Console.WriteLine("host: the engine stand-in is not in the build yet");
        return 0;
    }
}
