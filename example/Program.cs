// The example: starts the game on the menu and plays it from commands typed one a line (see README.md).
using System;
using UnityEngine;

bool quit = false;
Application.quitting += () => quit = true;
Host.Start();
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    string said = Host.Do(line);
    if (said != null) Console.WriteLine(said);
}
