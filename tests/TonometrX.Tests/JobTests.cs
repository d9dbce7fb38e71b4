/*
 * End-to-end tests that drive App through the text host: each test signs in a PIN or none, opens
 * manual input, types and taps, then checks the database, the screen and the lines the vitals
 * server received. The static constructor sets up the environment before any test runs, so the
 * database folder, time zone and server address are in place before DBService or SendService first
 * read them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FormsHost;
using TonometrX.Models;
using TonometrX.Pages;
using TonometrX.Services;
using Xamarin.Forms;
using Xunit;

namespace TonometrX.Tests
{
    /// <summary>
    /// Drives App through the host as its user would, on a database in a temporary folder, a vitals
    /// server on a port of its own and a time zone away from UTC.
    /// </summary>
    public class JobTests
    {
        static JobTests()
        {
            // On Linux LocalApplicationData follows XDG_DATA_HOME, so DBService's lazy connection
            // opens its file in this new folder, and all tests then share that one database.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
            // ClearCachedData drops the cached local zone, so DateTime.Now and local conversions
            // use Tokyo, nine hours off UTC, and any UTC/local mix-up in stored dates shows as a
            // different time.
            Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
            TimeZoneInfo.ClearCachedData();
            // Port 0 makes the OS pick a free port; the socket is stopped again so the
            // HttpListener can bind that port.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var server = $"http://localhost:{((IPEndPoint)socket.LocalEndpoint).Port}/";
            socket.Stop();
            Environment.SetEnvironmentVariable("VITALS_SERVER", server);
            // Listen starts its listener before its first await, so the server accepts posts by
            // the time this returns; the task is left running for the whole test run.
            _ = VitalsServer.VitalsServer.Listen(server);
        }

        /// <summary>
        /// SingleOrDefault gives null when nothing matches and throws on two matches, so each test
        /// saves its own upper value (121 to 125) into the shared database.
        /// </summary>
        static Storage Saved(string name, int sys)
        {
            return new DBService().GetStorage().SingleOrDefault(s => s.Name == name && s.Sys == sys);
        }

        /// <summary>
        /// A new host replaces the signed-in user and App, so each call starts a fresh session on
        /// the start screen before opening manual input.
        /// </summary>
        static Host Input(string pin, params string[] lines)
        {
            var host = new Host(pin);
            host.Do("tap " + Messages.ManualInput);
            foreach (var line in lines)
            {
                host.Do(line);
            }
            return host;
        }

        [Fact]
        public void ManualInputStoresTheReadingAsUserAndCloses()
        {
            var before = DateTime.Now;
            var host = Input(null, "type SysValue 121", "type DiaValue 81", "type PulValue 61", "tap " + Messages.Save);

            var saved = Saved("User", 121);
            Assert.Equal((81, 61), (saved.Dia, saved.Pulse));
            Assert.InRange(saved.Date, before, DateTime.Now);
            // Saving pops the input page, so the start screen with its manual input button is on
            // top again.
            Assert.Contains("[" + Messages.ManualInput + "]", host.Screen());
        }

        [Fact]
        public void ManualInputMarksMissingPressuresAndStoresAZeroPulse()
        {
            // The trailing space types an empty text, which focuses the field but leaves it empty.
            var host = Input(null, "type SysValue ", "tap " + Messages.Save);
            var page = (HandInputPage)host.Top;
            Assert.Equal("", page.FindByName<Entry>("SysValue").Text);
            Assert.True(page.FindByName<Label>("RequiredSys").IsVisible);
            Assert.True(page.FindByName<Label>("RequiredDia").IsVisible);
            Assert.Equal(Color.Red, page.FindByName<Label>("lblDia").TextColor);

            // A valid upper value clears its own marks, but a lower value that is not a number
            // keeps the page open and stores nothing.
            host.Do("type SysValue 122");
            host.Do("type DiaValue x");
            host.Do("tap " + Messages.Save);
            Assert.Same(page, host.Top);
            Assert.False(page.FindByName<Label>("RequiredSys").IsVisible);
            Assert.Equal(Color.Black, page.FindByName<Label>("lblSys").TextColor);
            Assert.True(page.FindByName<Label>("RequiredDia").IsVisible);
            Assert.Null(Saved("User", 122));

            // Reopening gives a new input page, so the earlier typed values are gone.
            host.Do("back");
            host.Do("tap " + Messages.ManualInput);
            host.Do("type SysValue 122");
            host.Do("type DiaValue 82");
            host.Do("tap " + Messages.Save);
            // With pulse left blank the reading is stored with pulse 0.
            Assert.Equal(0, Saved("User", 122).Pulse);
        }

        [Fact]
        public void SendingPostsTheSignedInUsersReadingsAndNothingAnonymous()
        {
            // The host pumps until the save handler has finished, including its post; the server
            // adds its line before closing the response the client awaits, so the line is there
            // when Input returns.
            Input("7001", "type SysValue 123", "type DiaValue 83", "type PulValue 63", "tap " + Messages.Save);
            Assert.NotNull(Saved("7001", 123));
            Assert.Contains(VitalsServer.VitalsServer.Received, line => line.StartsWith("7001 ") && line.EndsWith(": 123/83, pulse 63"));

            // An anonymous save is stored under the name User but must not reach the server, so
            // the received count stays the same.
            var count = VitalsServer.VitalsServer.Received.Count;
            Input(null, "type SysValue 124", "type DiaValue 84", "tap " + Messages.Save);
            Assert.NotNull(Saved("User", 124));
            Assert.Equal(count, VitalsServer.VitalsServer.Received.Count);
        }

        [Fact]
        public void TheListShowsEachStoredReadingWithItsOwnTime()
        {
            var host = Input(null, "type SysValue 125", "type DiaValue 85", "type PulValue 65", "tap " + Messages.Save);
            host.Do("tap " + Messages.Measurement);

            var saved = Saved("User", 125);
            // The row must show the stored date as read back, formatted with "g"; a shift by
            // Tokyo's offset would make the line differ.
            Assert.Contains($"{saved.Date:g} | 125 | 85 | 65", host.Screen());
        }
    }
}
