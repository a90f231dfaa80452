public class Status {

	// Set by the levels as they are played; the pages read them.
	public static int currentlevel = 1;
	public static int pointsScore;
	public static int bonus;
	public static int headShotsScore;
}
