// Stand-in for update.exe, the separate auto-updater that Form1.StartUpdate starts when the
// window closes. It only appends the arguments it was started with to update.log in its
// working directory, and exits.
using System;
using System.IO;

namespace Update
{
    static class Program
    {
        static void Main(string[] args)
        {
            File.AppendAllText("update.log", string.Join(" ", args) + Environment.NewLine);
        }
    }
}
