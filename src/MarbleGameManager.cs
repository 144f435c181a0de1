public class MarbleGameManager {

	// True while a round is on; loadlevel ends it and reloader starts it again.
	public static bool start = true;
	public static int cont;
}
