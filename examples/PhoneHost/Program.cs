// The phone's part for WP Shortcut Tiles: a console over the stand-in phone (stubs/WindowsPhone). It starts the app
// (at a tile's navigation URI when one is given), reads one command a line on standard input and, after each, prints
// the message boxes and tasks the phone showed and what its screen shows.
using System;
using System.Device.Location;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using Microsoft.Phone;
using Microsoft.Phone.Shell;

namespace PhoneHost
{
    public static class Program
    {
        private const string Help = "commands: tap NAME [X Y] | click TEXT | back | tiles | open N | start | agent"
            + " | set wifi|cellular|network on|off | set position LAT LON ALT|none|off | set agents blocked|allowed | quit";

        /// <summary>
        /// Count how many of phone.Messages and phone.Tasks are already printed, so Show and Ask
        /// print only the entries added since.
        /// </summary>
        private static Phone phone;
        private static int messagesShown;
        private static int tasksShown;

        public static void Main(string[] args)
        {
            // The Phone constructor makes itself Phone.Current, which the stub statics read, so it
            // must come before anything else touches the phone.
            phone = new Phone(Assembly.Load("WP_Shortcut_Tiles"));
            // With Ask set, every OK/Cancel message box waits for a console answer and the phone's
            // Answers queue is never used.
            phone.Ask = Ask;
            Console.WriteLine(Help);
            // An argument is taken as a tile's navigation URI; without one the app opens at its
            // manifest's start page.
            phone.Start(args.Length > 0 ? args[0] : null);
            Show();
            string line;
            // The loop ends on quit or at the end of standard input, where ReadLine gives null.
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                if (words[0] == "quit") return;
                try
                {
                    Do(words);
                }
                catch (Exception e) when (e is InvalidOperationException || e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
                {
                    Console.WriteLine(e.Message);
                }
                Show();
            }
        }

        private static void Do(string[] words)
        {
            switch (words[0])
            {
                case "tap":
                    // A point is used only when both X and Y are given, so "tap Name 5" taps at 0,
                    // 0.
                    phone.Tap(words[1], words.Length > 3 ? Number(words[2]) : 0, words.Length > 3 ? Number(words[3]) : 0);
                    break;
                case "click":
                    // Rejoins the words so that texts with spaces match; runs of spaces collapse
                    // to one, because empty entries were dropped.
                    phone.Click(string.Join(" ", words.Skip(1)));
                    break;
                case "back":
                    phone.Back();
                    break;
                case "tiles":
                    int n = 0;
                    // The numbers start at 1, and open uses the same numbering.
                    foreach (ShellTile tile in ShellTile.ActiveTiles)
                        Console.WriteLine(++n + ". " + tile.Data.Title + " " + tile.NavigationUri + " icon " + tile.Data.BackgroundImage
                            + (string.IsNullOrEmpty(tile.Data.BackContent) ? "" : " back: " + tile.Data.BackContent.Replace("\n", " / ")));
                    if (n == 0) Console.WriteLine("No tile is pinned.");
                    break;
                case "open":
                    // For "open 0" the index is -1, and ElementAtOrDefault gives null for it as
                    // for any index past the end, so the ArgumentException below is thrown.
                    ShellTile chosen = ShellTile.ActiveTiles.ElementAtOrDefault(int.Parse(words[1]) - 1);
                    if (chosen == null) throw new ArgumentException("No tile " + words[1] + " on the start screen");
                    phone.Open(chosen);
                    break;
                case "start":
                    phone.Start();
                    break;
                case "agent":
                    Console.WriteLine(phone.RunAgent() ? "The agent ran." : "No agent is scheduled.");
                    break;
                case "set":
                    Set(words[1], words.Skip(2).ToArray());
                    break;
                default:
                    Console.WriteLine(Help);
                    break;
            }
        }

        private static void Set(string what, string[] values)
        {
            // Any word but "on" counts as off, so "set wifi yes" turns Wi-Fi off.
            bool on = values[0] == "on";
            switch (what)
            {
                case "wifi": phone.WiFiEnabled = on; break;
                case "cellular": phone.CellularDataEnabled = on; break;
                case "network": phone.NetworkAvailable = on; break;
                case "agents": phone.AgentsBlocked = values[0] == "blocked"; break;
                case "position":
                    // LocationOff is set before Position because the Position setter makes the
                    // started watchers report, and they must see the new flag. "off" and "none"
                    // both leave no position, but only "off" reports Disabled; "none" reports
                    // NoData.
                    phone.LocationOff = values[0] == "off";
                    phone.Position = values.Length < 2 ? null
                        : new GeoCoordinate(Number(values[0]), Number(values[1]), values.Length > 2 ? Number(values[2]) : 0);
                    break;
                default: throw new ArgumentException("set what? wifi, cellular, network, position or agents");
            }
        }

        private static double Number(string text)
        {
            // With the invariant culture, a dot is the decimal separator on any machine.
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        // A question of the app: the user answers ok or cancel.
        private static MessageBoxResult Ask(string message)
        {
            // ShowMessage adds the question to Messages before it calls Ask, so the last entry is
            // this question. Earlier unprinted messages are printed first, and the question is
            // printed with its prompt.
            foreach (string shown in phone.Messages.Skip(messagesShown).Take(phone.Messages.Count - messagesShown - 1)) Console.WriteLine("Message: " + shown);
            Console.WriteLine("Message: " + message + "  (ok/cancel)");
            // This marks the question as printed, so Show does not repeat it.
            messagesShown = phone.Messages.Count;
            string answer;
            while ((answer = Console.ReadLine()) != null)
            {
                answer = answer.Trim().ToLowerInvariant();
                if (answer == "ok") return MessageBoxResult.OK;
                if (answer == "cancel") return MessageBoxResult.Cancel;
                Console.WriteLine("ok or cancel?");
            }
            // At the end of input the answer is Cancel.
            return MessageBoxResult.Cancel;
        }

        private static void Show()
        {
            foreach (string message in phone.Messages.Skip(messagesShown)) Console.WriteLine("Message: " + message);
            foreach (var task in phone.Tasks.Skip(tasksShown)) Console.WriteLine("The phone shows " + Phone.Describe(task));
            messagesShown = phone.Messages.Count;
            tasksShown = phone.Tasks.Count;
            Console.WriteLine("--- screen ---");
            foreach (string line in phone.Screen()) Console.WriteLine("  " + line);
        }
    }
}
