using System;
using System.Globalization;
using System.Linq;

// Starts the menu as Unity's player would, then takes one command a line: click NAME, escape, wait SECONDS.
var player = new Player(args.Contains("--gyro"));
player.Start();
Console.Write(player.Shown());
string line;
// Ends at the end of input, or once a level loads or the application quits.
while (player.Running && (line = Console.ReadLine()) != null)
{
    // Extra spaces between words are ignored.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 2 && words[0] == "click")
    {
        if (!player.Click(words[1]))
            Console.WriteLine($"no button {words[1]} on the screen");
    }
    else if (words.Length == 1 && words[0] == "escape")
        player.Escape();
    else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
        player.Wait(seconds);
    else
        Console.WriteLine($"unknown command: {line}");
    if (player.Running)
        Console.Write(player.Shown());
}
