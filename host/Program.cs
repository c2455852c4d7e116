/*
 * Feeds standard input to a Game line by line, until input ends or Game.Quit is set.
 */
using System;

namespace Host
{
    public static class Program
    {
        public static void Main()
        {
            Game game = new Game(Console.Out);
            string line;
            while (!game.Quit && (line = Console.ReadLine()) != null)
            {
                game.Run(line);
            }
        }
    }
}
