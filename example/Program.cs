// The host: starts the first scene (or the one named) and runs typed commands until the input ends.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Console.Write(Commands.Start(args.Length > 0 ? args[0] : null));
		string line;
		while ((line = Console.ReadLine()) != null) Console.Write(Commands.Run(line));
	}
}
