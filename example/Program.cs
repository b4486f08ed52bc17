// Starts the game: builds its scene, then reads one command a line until the input ends.
using System;

Game game = new Game();
Console.WriteLine(game.Status());
for (string line = Console.ReadLine(); line != null; line = Console.ReadLine()) {
    Console.WriteLine(game.Run(line));
}
