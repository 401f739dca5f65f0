// The start: plays Unity's part for the game's scripts. One command a line on standard input,
// the screen printed after each; `dotnet run --project example -- top` starts the spots.
using System;
using UnityEngine;

Host.Start (args.Length > 0 ? args[0] : "stage1");
Host.Print ();
string line;
while ((line = Console.ReadLine ()) != null) {
	if (line.Trim ().Length == 0) continue;
	Host.Run (line);
	Host.Print ();
}
// Unity saves PlayerPrefs when the game quits.
PlayerPrefs.Save ();
