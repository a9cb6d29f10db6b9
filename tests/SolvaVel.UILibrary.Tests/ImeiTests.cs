/*
 * An IMEI lookup runs asynchronously and reports through getFinish, so Lookup blocks on an event
 * until it fires. The server's imei.txt maps the first eight digits of an IMEI to maker&type, and
 * an image file named by that prefix supplies the picture. A prefix missing there is answered from
 * public.txt and then appended to imei.txt. After the server stops, answers come from the local
 * cache under SOLVAVEL_DATA.
 */
using System;
using System.IO;
using System.Threading;
using SolvaVel.UILibrary.PhoneInfo;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    public class ImeiTests
    {
        private static ImeiInfo Lookup(string imei)
        {
            ImeiInfo found = null;
            var done = new ManualResetEvent(false);
            var lookup = new ImeiManage(WindowsComputer.ComputerFolder.Imei, imei, "http://imei.example/query");
            // The handler stores the result and signals the event, which releases the WaitOne
            // below.
            lookup.getFinish += info => { found = info; done.Set(); };
            lookup.BeginGetImeiInfo();
            // Fails the test if getFinish is not raised within 20 seconds.
            Assert.True(done.WaitOne(20000));
            return found;
        }

        [Fact]
        public void LooksUpThroughTheServerAndThePublicPageThenAnswersFromTheCache()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string serverData = Path.Combine(root, "server");
            Directory.CreateDirectory(serverData);
            // The IMEI 356938035643809 starts with 35693803, so it matches this line. The part
            // before & is the maker and the part after is the type.
            File.WriteAllLines(Path.Combine(serverData, "imei.txt"), new[] { "35693803=Nokia&N95" });
            File.WriteAllBytes(Path.Combine(serverData, "35693803.png"), new byte[] { 1, 2, 3 });
            File.WriteAllLines(Path.Combine(serverData, "public.txt"), new[] { "86012345=Acme&Phone X" });
            // Local data lives apart from the server's folder, so the cache outlives the server
            // being stopped.
            Environment.SetEnvironmentVariable("SOLVAVEL_DATA", Path.Combine(root, "data"));
            var web = new WebServer(serverData);
            try
            {
                ImeiInfo nokia = Lookup("356938035643809");
                Assert.Equal("Nokia", nokia.PhoneMaker);
                Assert.Equal(new byte[] { 1, 2, 3 }, nokia.ImgData);

                ImeiInfo acme = Lookup("860123450000001");
                Assert.Equal("Phone X", acme.PhoneType);
                // The answer from the public page has been written into the server's imei.txt.
                Assert.Contains("86012345=Acme&Phone X", File.ReadAllText(Path.Combine(serverData, "imei.txt")));
                web.Stop();
                // The server is stopped, so the type here must come from what the first lookup
                // cached.
                Assert.Equal("N95", Lookup("356938035643809").PhoneType);
                // GetLocalImageInfo reads that cache directly and returns without raising an
                // event.
                Assert.Equal("N95", ImeiManage.GetLocalImageInfo("356938035643809").PhoneType);
            }
            finally
            {
                // Runs even when an assert fails, so the server, the variable and the folder never
                // outlive the test.
                web.Dispose();
                Environment.SetEnvironmentVariable("SOLVAVEL_DATA", null);
                Directory.Delete(root, true);
            }
        }
    }
}
