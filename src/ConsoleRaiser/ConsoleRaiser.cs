using System;
using System.IO;

// The debug console, where ToConsole prints the Modbus frames. On Windows it was a console window
// raised beside the program; under Mono the console is the terminal the program was started
// from, so opening and closing it connects and disconnects that terminal's output.
namespace ConsoleRaiser
{
}

namespace GalvoNor
{
    static class ConsoleRaiser
    {
        public static void OpenConsole()
        {
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        }

        public static void CloseConsole()
        {
            Console.SetOut(TextWriter.Null);
        }
    }
}
