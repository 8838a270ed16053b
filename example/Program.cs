// Starts the game and reads commands, one a line, until the input ends or the game quits.
using System;
using UnityEngine;

static class Program {
	static void Main() {
		World.Build();
		string line;
		while(Application.isPlaying && (line = Console.ReadLine()) != null) {
			try {
				World.Run(line);
			} catch(Exception e) {
				Console.WriteLine(e.Message);
			}
		}
	}
}
