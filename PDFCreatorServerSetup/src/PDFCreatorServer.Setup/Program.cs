/*
 * Entry point passing arguments and a server bootstrapper factory to shared startup code.
 */
using System;
using EditionBase;

namespace PDFCreatorServer
{
    internal class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            ProgramBase.Main(args, () => new PDFCreatorServerBootstrapper());
        }
    }
}
