// Stand-in for a course's Unity program, which is not rebuilt: the stand-in server serves this exe
// as each course package's {ProgramCode}.exe. Started by the launcher in the course folder, it reads
// the .bootArguments.json written there, prints what it was given, and exits when Enter is pressed,
// so the launcher's exit handling runs. It depends on nothing beyond .NET Framework 4.8.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace CourseProgram
{
    static class Program
    {
        static int Main()
        {
            Dictionary<string, object> arguments;
            try
            {
                var text = File.ReadAllText(".bootArguments.json");
                arguments = new JavaScriptSerializer().DeserializeObject(text) as Dictionary<string, object>
                    ?? throw new InvalidDataException("not a JSON object");
            }
            catch (Exception e)
            {
                Console.WriteLine("Cannot read .bootArguments.json in " + Environment.CurrentDirectory + ": " + e.Message);
                return 1;
            }

            var users = arguments.TryGetValue("Users", out var list) && list is object[] items
                ? items.OfType<Dictionary<string, object>>().Select(u => u.TryGetValue("Username", out var name) ? name : null)
                : Enumerable.Empty<object>();
            Console.WriteLine("Course: " + (arguments.TryGetValue("CourseCode", out var code) ? code : null));
            Console.WriteLine("Mode: " + (arguments.TryGetValue("Mode", out var mode) ? mode : null));
            Console.WriteLine("Users: " + string.Join(", ", users));
            Console.WriteLine("Press Enter to exit.");
            Console.ReadLine();
            return 0;
        }
    }
}
