// Stand-in for the analytics plug-in: prints each event.
using System;

public class GA {
	public static readonly GA Instance = new GA();

	public void GAEventDialogAdServed() {
		Console.WriteLine("analytics: dialog ad served");
	}

	public void GAEventMoreGames() {
		Console.WriteLine("analytics: more games");
	}

	public void GAEventStore(string item) {
		Console.WriteLine("analytics: store " + item);
	}
}
