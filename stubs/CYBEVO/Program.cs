// Stand-in for the ISP simulator CYBEVO.exe, a vendor's device simulator that cannot be had here.
// It processes no image: run in the simulator folder, it reads Config/isp.ini, prints each section
// with the number of its settings and "process N" progress lines from 0 to 100, writes the same
// lines to CYBEVO.log in the current folder and exits 0; without Config/isp.ini it exits 1.
using System;
using System.Collections.Generic;
using System.IO;

namespace CYBEVO
{
    static class Program
    {
        static int Main()
        {
            string ini_file = Path.Combine("Config", "isp.ini");
            if (!File.Exists(ini_file))
            {
                Console.WriteLine("Error: The setting file [" + Path.GetFullPath(ini_file) + "] does not exist.");
                return 1;
            }

            List<string> sections = new List<string>();
            List<int> counts = new List<int>();
            foreach (string raw_line in File.ReadAllLines(ini_file))
            {
                string line = raw_line.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    sections.Add(line);
                    counts.Add(0);
                }
                else if (sections.Count > 0 && line.Contains("=") && !line.StartsWith(";") && !line.StartsWith("//"))
                {
                    counts[counts.Count - 1]++;
                }
            }

            using (StreamWriter log = new StreamWriter("CYBEVO.log"))
            {
                Action<string> output = delegate (string str)
                {
                    Console.WriteLine(str);
                    log.WriteLine(str);
                };
                output("Simulate with [" + Path.GetFullPath(ini_file) + "]");
                output("process 0");
                for (int i = 0; i < sections.Count; i++)
                {
                    output(sections[i] + " " + counts[i] + " settings");
                    output("process " + (i + 1) * 100 / sections.Count);
                }
                output("process 100");
            }
            return 0;
        }
    }
}
