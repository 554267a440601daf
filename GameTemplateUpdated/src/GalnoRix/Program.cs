/*
 * Runs one TemplateGame until it exits, then disposes it.
 */
namespace GalnoRix
{
    static class Program
    {
        static void Main()
        {
            using (var game = new TemplateGame()) game.Run();
        }
    }
}
