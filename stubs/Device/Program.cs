// Stand-in of the phone: runs the app and reads the user's commands from the console.
using System;
using System.IO;

namespace Device
{
    /// <summary>
    /// Starts the app, then runs each console line until quit or input ends.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var data = Array.IndexOf(args, "--data") is var i && i >= 0 ? args[i + 1] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".ralrabex-phone");
            var phone = new Phone(data);
            Console.WriteLine("Phone with the app; data in " + data + ". Commands: " + Phone.Commands);
            Console.Write(phone.Start());
            while (true)
            {
                Console.Write("> ");
                var line = Console.ReadLine();
                if (line == null || line.Trim() == "quit")
                    return;
                Console.Write(phone.Run(line));
            }
        }
    }
}
