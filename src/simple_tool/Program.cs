/*
 * Chooses a GUI or a console run from the command-line arguments. With no arguments the form runs
 * as a window. With -cmd or -quietcmd the form is built hidden and one action picked by args[1]
 * runs with console output. Only -cmd waits for input before the console is released. Any other
 * first argument does nothing.
 */
using System;
using System.Windows.Forms;
using simple_tool;

namespace simple_tool
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if(args.Length == 0)
            {
                // GUI model
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new simple_tool());
                return;
            }
            if(args[0] == "-cmd" || args[0] == "-quietcmd")
            {
                // The form is never passed to Application.Run here; it only supplies the action
                // methods.
                simple_tool tmp = new simple_tool();
                tmp.Visible = false;
                GuiConsoleOperation.GuiConsole.CreateConsole();

                Console.ForegroundColor = ConsoleColor.Yellow;
                Console.WriteLine("Simple Tool Console Mode [{0}]", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Console.ForegroundColor = ConsoleColor.White;
                // args[1] picks the action; a missing or unknown action, or one without its files,
                // runs nothing and falls through to exit.
                switch((args.Length > 1) ? args[1] : "")
                {
                    // Both files are required: "-cmd -gentest a b" calls multi_generate("a", "b"),
                    // and with only "a" nothing runs.
                    case "-gentest" when args.Length > 3:
                        tmp.multi_generate(args[2], args[3]);
                        break;
                    case "-geniq" when args.Length > 2:
                        Console.WriteLine("IQ sheet name: " + args[2]);
                        tmp.GenerateISPBinary(args[2]);
                        break;
                    // Needs no further arguments.
                    case "-runsim":
                        tmp.run_simulator();
                        break;
                    default:
                        break;
                }
                if (args[0] == "-cmd")
                {
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine("Press any key to exit... ");
                    Console.Read();
                }
                
                // Comes after all console output, pairing with CreateConsole above.
                GuiConsoleOperation.GuiConsole.ReleaseConsole();
            }
        }

    }
}
