/*
 * Exercises Jet32 calls directly, with no form: file transfer to and from a controller, a
 * date-time register, local addresses, the network scan and the product version. Tests that talk
 * to a controller first call Ui.CopyControllers, which sets JET32EX2_CONTROLLERS to a fresh copy
 * of the sample controllers. They then call Ui.Connect to get a handle for 127.0.0.1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Solnolia.Jet32DotNet;
using Xunit;

namespace CatchError.Tests
{
    /// <summary>Jet32DotNet's own helpers, on the sample controller at 127.0.0.1 through the driver stand-in.</summary>
    public class Jet32DotNetTests
    {
        /// <summary>
        /// Two PC files are downloaded under controller names, the second renamed to setup.cfg,
        /// then uploaded to new PC paths; their contents must survive the round trip.
        /// </summary>
        [Fact]
        public void FileListGoesToTheControllerAndComesBack()
        {
            string folder = Ui.CopyControllers();
            int hInterface = Ui.Connect("127.0.0.1");
            string[] pcFiles = { Path.Combine(folder, "a.txt"), Path.Combine(folder, "b.cfg") };
            File.WriteAllText(pcFiles[0], "first file");
            File.WriteAllText(pcFiles[1], "second file");
            string[] controllerFiles = { "a.txt", "setup.cfg" };
            Assert.True(Jet32.Jet32DownloadFTPFileList(hInterface, pcFiles, controllerFiles, false, 0, null, IntPtr.Zero));

            // The download is expected to stamp the controller file with the current time, checked
            // within a minute either way.
            DateTime date = DateTime.MinValue;
            Assert.True(Jet32.Jet32GetFileDate(hInterface, "setup.cfg", ref date));
            Assert.InRange(date, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

            string[] copies = { Path.Combine(folder, "a.back"), Path.Combine(folder, "b.back") };
            Assert.True(Jet32.Jet32UploadFTPFileList(hInterface, copies, controllerFiles, false, 0, null, IntPtr.Zero));
            Assert.Equal("first file", File.ReadAllText(copies[0]));
            Assert.Equal("second file", File.ReadAllText(copies[1]));

            // A missing PC source makes the download return false, and asking for the date of a
            // file that was never downloaded fails too.
            Assert.False(Jet32.Jet32DownloadFTPFileList(hInterface, new[] { Path.Combine(folder, "missing.txt") }, new string[0], false, 0, null, IntPtr.Zero));
            Assert.False(Jet32.Jet32GetFileDate(hInterface, "missing.txt", ref date));
        }

        [Fact]
        public void DateTimeRegisterReadsBackWhatWasSet()
        {
            Ui.CopyControllers();
            int hInterface = Ui.Connect("127.0.0.1");
            var set = new DateTime(2026, 12, 10, 14, 30, 15, 250);
            // The read-back value must equal the set one exactly, so register 210000 is expected
            // to keep the time down to the 250 milliseconds.
            Assert.True(Jet32.Jet32SetDateTimeDotNet(hInterface, 210000, false, 0, set));
            DateTime read = DateTime.MinValue;
            Assert.True(Jet32.Jet32GetDateTimeDotNet(hInterface, 210000, false, 0, ref read));
            Assert.Equal(set, read);
        }

        [Fact]
        public void LocalAddressesHoldLoopback()
        {
            var addresses = new List<uint>();
            Assert.True(Jet32.Jet32GetLocalIPAddressesDotNet(ref addresses));
            Assert.Contains(0x7F000001u, addresses);
        }

        [Fact]
        public void ScanFindsTheEthernetControllersByAddressAndName()
        {
            Ui.CopyControllers();
            var found = new List<Jet32.JET32IPSCANINFODotNet>();
            // The scan is expected to find only the one Ethernet controller in the sample folder,
            // identified by address and node name.
            Assert.True(Jet32.Jet32JetIPScanSyncDotNet(0, 1000, ref found));
            var controller = Assert.Single(found);
            Assert.Equal(0x7F000001u, controller.ulIPAddress);
            Assert.Equal("JC-440MC", controller.szNodeName);
        }

        [Fact]
        public void ProductVersionHasFourParts()
        {
            Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", Jet32ProductVersionInfo.VersionInfo.ProductVersion);
        }
    }
}
