// Starts the host: one command a line from standard input, until the input ends or the game quits.
using System;
using UnityEngine;

var host = new Host();
var quit = false;
Application.quitting += () => quit = true;
string line;
while (!quit && (line = Console.ReadLine()) != null)
    host.Run(line);
