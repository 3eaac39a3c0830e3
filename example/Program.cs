// Starts the host: one command a line from standard input, until the input ends or the game quits.
using System;

var host = new Host();
string line;
while (!host.HasQuit && (line = Console.ReadLine()) != null)
    host.Run(line);
