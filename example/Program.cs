// The library's example: stores each key=value argument in the shared data and prints the events
// that reach it through the library's event providers. It runs against the stand-in server in
// stubs/RegistrationServer, since creating RegistrationManagerClass needs COM.
using System;
using Interop.OasisCom;
using RegistrationServer;

namespace Example
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            RegistrationManagerServer server = new RegistrationManagerServer();

            DSharedDataEvents_Event sharedDataEvents = server.Events<DSharedDataEvents_Event>();
            sharedDataEvents.ListChanged += () => Console.WriteLine("  event ListChanged");
            sharedDataEvents.EntryAdded += key => Console.WriteLine($"  event EntryAdded {key}");
            sharedDataEvents.EntryRemoved += key => Console.WriteLine($"  event EntryRemoved {key}");
            sharedDataEvents.EntryChanged += key => Console.WriteLine($"  event EntryChanged {key}");
            sharedDataEvents.EntryChangedAt += position => Console.WriteLine($"  event EntryChangedAt {position}");
            sharedDataEvents.ListCleared += () => Console.WriteLine("  event ListCleared");
            // This handler sets result to 0, so the CanClose call at the end prints False.
            server.Events<DRegistrationManagerEvents_Event>().SafeToClose += (ref short result, ref short userInformed) =>
            {
                Console.WriteLine("  event SafeToClose: answering not safe");
                result = 0;
            };

            foreach (string argument in args)
            {
                // Splits at the first '=': "a=b=c" stores key "a" with value "b=c", and "=x"
                // stores an empty key.
                int equals = argument.IndexOf('=');
                if (equals < 0)
                {
                    Console.WriteLine($"Skipped '{argument}': expected key=value");
                    continue;
                }
                string key = argument.Substring(0, equals);
                Console.WriteLine($"SetAt {key}");
                // If a key is given twice, it keeps its first position, and the second SetAt
                // replaces the value and raises EntryChanged instead of EntryAdded.
                Console.WriteLine($"  returned {server.SetAt(key, argument.Substring(equals + 1))}");
            }

            Console.WriteLine($"{server.GetCount()} entries:");
            for (int index = 0; index < server.GetCount(); index++)
            {
                Console.WriteLine($"  {server.GetKeyAt(index)} = {server.GetValueAt(index)}");
            }

            // On an empty list GetKeyAt(0) gives null, so a removal is tried only when an entry
            // exists.
            if (server.GetCount() > 0)
            {
                string first = server.GetKeyAt(0);
                Console.WriteLine($"Remove {first}");
                Console.WriteLine($"  returned {server.Remove(first)}");
            }

            // ActivateModule returns true for any module except ModuleType_None.
            Console.WriteLine($"ActivateModule ModuleType_ClientManager: {server.ActivateModule(ModuleType.ModuleType_ClientManager)}");
            Console.WriteLine("CanClose");
            Console.WriteLine($"  returned {server.CanClose()}");
        }
    }
}
