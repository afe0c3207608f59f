// Stand-in for the robot-PC server: start with "mono RobotServer.exe [port] [folder]"
// (defaults: the program's default port 54000 and the folder RobotServerFiles).
using System;
using System.Threading;

namespace RobotServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? Convert.ToInt32(args[0]) : 54000;
            string folder = args.Length > 1 ? args[1] : "RobotServerFiles";
            ClassRobotServer server = new ClassRobotServer();
            port = server.Start(port, folder);
            Console.WriteLine("RobotServer stand-in listening on 127.0.0.1:" + port + ", uploads in " + folder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
