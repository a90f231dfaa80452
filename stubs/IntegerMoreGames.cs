// Stand-in for the share sheet: prints that it would open.
using System;

public class IntegerMoreGames {

	public static void Share () {
		Console.WriteLine("share sheet");
	}
}
