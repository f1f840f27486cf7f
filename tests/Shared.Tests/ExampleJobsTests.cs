/*
 * Round-trips a small BagRecord through the shared XML, JSON and binary serializers. It also zips
 * and unzips a temporary folder tree and a single file with FileHelper, then checks that the
 * content comes back. Each round trip compares tag, decimal weight and the scan list, so precision
 * loss or a dropped list fails the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Serialization;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// The TORVODEX.Shared jobs of examples/Shared.Example that no other test covers: XML, JSON and
    /// binary serialization, and zip and unzip of a folder and of one file.
    /// </summary>
    public class ExampleJobsTests
    {
        [Fact]
        public void RecordSurvivesXmlAndJsonRoundTrips()
        {
            // Flight is left null, so the JSON check below shows that null properties are not
            // written.
            BagRecord bag = new BagRecord { TagNo = "0014123456", Weight = 23.5m, Scans = new List<string> { "SORTED", "LOADED" } };

            string xml = XmlSerialization.Serialize(bag, false);
            BagRecord fromXml = (BagRecord)XmlSerialization.Deserialize(xml, typeof(BagRecord));
            string json = JsonSerialization.Serialize(bag);
            BagRecord fromJson = json.Deserialize<BagRecord>();

            // The XML root element carries the class name.
            Assert.Equal("BagRecord", XmlSerialization.GetXmlRootElement(xml));
            Assert.Equal(("0014123456", 23.5m, "SORTED,LOADED"), (fromXml.TagNo, fromXml.Weight, string.Join(",", fromXml.Scans)));
            Assert.Equal(("0014123456", 23.5m, "SORTED,LOADED"), (fromJson.TagNo, fromJson.Weight, string.Join(",", fromJson.Scans)));
            Assert.DoesNotContain("Flight", json);
        }

        [Fact]
        public void RecordSurvivesBinaryRoundTrip()
        {
            MemoryStream stream = BinarySerialization.Serialize(new BagRecord { TagNo = "0014123456", Weight = 23.5m, Scans = new List<string> { "SORTED" } });
            // The position is reset to 0 so Deserialize reads from the first byte.
            stream.Position = 0;
            BagRecord back = (BagRecord)BinarySerialization.Deserialize(stream);

            Assert.Equal(("0014123456", 23.5m, "SORTED"), (back.TagNo, back.Weight, string.Join(",", back.Scans)));
        }

        [Fact]
        public void FolderAndSingleFileZipAndUnzipWithTheirContent()
        {
            // A unique folder under the temp path keeps runs apart; the finally block deletes it
            // recursively even when an assertion fails.
            string root = Path.Combine(Path.GetTempPath(), "shared-tests-" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(root, "source");
            Directory.CreateDirectory(Path.Combine(source, "logs"));
            File.WriteAllText(Path.Combine(source, "manifest.txt"), "BAG 0001");
            File.WriteAllText(Path.Combine(source, "logs", "scan.log"), "0014123456 LOADED");
            try
            {
                // The folder zip holds a file in a logs subfolder, so unzipping must recreate that
                // subfolder.
                FileHelper.CompressDirectory(source, Path.Combine(root, "folder.zip"));
                FileHelper.UnCompressFile(Path.Combine(root, "folder"), Path.Combine(root, "folder.zip"));
                FileHelper.CompressFile(Path.Combine(source, "manifest.txt"), Path.Combine(root, "file.zip"));
                FileHelper.UnCompressFile(Path.Combine(root, "file"), Path.Combine(root, "file.zip"));

                Assert.Equal("0014123456 LOADED", File.ReadAllText(Path.Combine(root, "folder", "logs", "scan.log")));
                // Exactly the two source files come back, with nothing extra.
                Assert.Equal(2, Directory.GetFiles(Path.Combine(root, "folder"), "*", SearchOption.AllDirectories).Length);
                // Zipping a single file keeps only its name, with no folder path.
                Assert.Equal(new[] { "manifest.txt" }, Directory.GetFiles(Path.Combine(root, "file"), "*", SearchOption.AllDirectories).Select(Path.GetFileName));
                Assert.Equal("BAG 0001", File.ReadAllText(Path.Combine(root, "file", "manifest.txt")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        /// <summary>
        /// [Serializable] marks the type for the binary round trip; public settable properties and
        /// the default constructor serve the XML and JSON serializers.
        /// </summary>
        [Serializable]
        public class BagRecord
        {
            public string TagNo { get; set; }
            public string Flight { get; set; }
            public decimal Weight { get; set; }
            public List<string> Scans { get; set; }
        }
    }
}
