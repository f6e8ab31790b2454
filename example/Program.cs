// The start: stands in for Unity as the game's host. It loads the title scene, then plays typed
// commands, one a line, until the input ends: wait N, key K N, press TAG N, click TAG, mouse X Y,
// show.
using System;

var play = new Play();
Console.WriteLine(play.Show());
for (string line; (line = Console.ReadLine()) != null;)
	Console.WriteLine(play.Run(line));
