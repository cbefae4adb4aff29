/*
 * Holds process-wide state: a shared config and a flag checked once for testing.txt in the working
 * directory.
 */
using System;
using System.IO;

namespace 小书童.Common
{
    public class StaticVariables
    {
        public static EBookBuilder.XstConfig AppConfig;
        public static bool IfItIsTesting = File.Exists(Path.Combine(Environment.CurrentDirectory, "testing.txt"));
    }
}
