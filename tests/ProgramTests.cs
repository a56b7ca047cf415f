/*
 * Starts the built console app as a child process with a preloaded native library and a WIFI
 * environment value, then checks the first line it prints for each case.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ConsoleApp_ToGrabIPAddress.Tests
{
    public class ProgramTests
    {
        [Theory]
        [InlineData("lo", "IP Address: 127.0.0.1")]
        [InlineData("", "No active network interface found.")]
        public void PrintsFirstLine(string wifi, string expected)
        {
            var start = new ProcessStartInfo("dotnet", "ConsoleApp_ToGrabIPAddress.dll")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = AppContext.BaseDirectory
            };
            // LD_PRELOAD makes the dynamic loader load wifi.so into the app first, so its symbols
            // take precedence.
            start.Environment["LD_PRELOAD"] = Path.Combine(AppContext.BaseDirectory, "wifi.so");
            start.Environment["WIFI"] = wifi;
            using var process = Process.Start(start);
            // Closing stdin gives the app end-of-input, so any console read returns instead of
            // blocking.
            process.StandardInput.Close();
            // Only the first output line is compared.
            Assert.Equal(expected, process.StandardOutput.ReadLine());
            process.WaitForExit();
        }
    }
}
