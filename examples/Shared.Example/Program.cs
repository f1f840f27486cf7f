/*
 * Runs seven demonstrations one after another and prints what each library call returns; only the
 * last one can make the exit code 1. The phonetic, encryption, serialization, binary and cache
 * steps work on two names and one BagRecord built in memory. The zip step works in a fresh temp
 * folder, which it deletes afterwards. The settings step fills the static service container and
 * ContextHelper before any SettingManager call. Static state carries across the steps: the
 * progress handler stays attached to FileHelper, and the cache keeps whatever RemoveRelatedData
 * leaves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.InternalServiceClients.REST;
using TORVODEX.Shared.Contracts;
using TORVODEX.Shared.DI;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Managers;
using TORVODEX.Shared.Phonetics;
using TORVODEX.Shared.Serialization;

namespace Shared.Example
{
    /// <summary>
    /// Runs the shared library (012) on input made here: phonetic codes of two names, a password
    /// encryption round trip, a bag record through XML, JSON and binary, a folder zipped and
    /// unzipped, the cache, and settings from configuration and from the web API replacement.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // 1. Phonetic matching: two names as typed at a counter (or the two arguments).
            string name1 = args.Length > 0 ? args[0] : "Schmidt";
            // With one argument only the first name changes; the second stays "Smith".
            string name2 = args.Length > 1 ? args[1] : "Smith";
            Console.WriteLine("Phonetics {0} / {1}", name1, name2);
            Console.WriteLine("  SoundEx:            {0} / {1}", SoundEx.SoundExEncode(name1), SoundEx.SoundExEncode(name2));
            Console.WriteLine("  NYSIIS:             {0} / {1}", NYSIIS.NysiisEncode(name1), NYSIIS.NysiisEncode(name2));
            Console.WriteLine("  Double Metaphone:   {0} / {1}", DoubleMetaphone.DoubleMetaphoneEncode(name1), DoubleMetaphone.DoubleMetaphoneEncode(name2));
            // The score is printed with three decimals, after the three phonetic codes of each
            // name.
            Console.WriteLine("  Damerau-Levenshtein score: {0:0.000}", DamerauLevenshtein.ScoreDamLev(name1, name2));

            // 2. Encryption: a password coded with one key, decoded with it and with another.
            string password = "Baggage-2026!";
            // DecodePassword must be given the same key string to get the text back; the next
            // lines try the same key and then a different one.
            string encoded = Encryption.CodePassword(password, "station-key");
            Console.WriteLine();
            Console.WriteLine("Encryption of '{0}'", password);
            Console.WriteLine("  encoded:            {0}", encoded);
            Console.WriteLine("  decoded, same key:  {0}", Encryption.DecodePassword(encoded, "station-key"));
            // This prints True only if decoding with the wrong key still returns the original
            // password.
            Console.WriteLine("  same with other key: {0}", Encryption.DecodePassword(encoded, "other-key") == password);
            Console.WriteLine("  SHA-256:            {0}", Encryption.GetSHA256HashHexString(password));

            // 3. Serialization: a bag record to XML and JSON and back.
            BagRecord bag = new BagRecord { TagNo = "0014123456", Flight = "XY123", Passenger = "DOE/JOHN", Weight = 23.5m, Scans = new List<string> { "SORTED", "LOADED" } };
            string xml = XmlSerialization.Serialize(bag, false);
            // The cast is needed because this Deserialize takes a Type and returns object.
            BagRecord fromXml = (BagRecord)XmlSerialization.Deserialize(xml, typeof(BagRecord));
            string json = JsonSerialization.Serialize(bag);
            // Deserialize<T> is called as an extension method on the JSON string.
            BagRecord fromJson = json.Deserialize<BagRecord>();
            Console.WriteLine();
            Console.WriteLine("XML (root element {0})", XmlSerialization.GetXmlRootElement(xml));
            Console.WriteLine(xml);
            // Both round trips print through BagRecord.ToString, so a field lost on the way shows
            // up as a blank or changed part of the line.
            Console.WriteLine("  back from XML:      {0}", fromXml);
            Console.WriteLine("JSON");
            Console.WriteLine(json);
            Console.WriteLine("  back from JSON:     {0}", fromJson);

            // 4. Zip: a temp folder with files, zipped whole and unzipped, then one file zipped alone.
            string root = Path.Combine(Path.GetTempPath(), "shared-example-" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(root, "source");
            Directory.CreateDirectory(Path.Combine(source, "logs"));
            // The manifest gets 50 lines, "BAG 0001" to "BAG 0050", joined by the platform
            // newline.
            File.WriteAllText(Path.Combine(source, "manifest.txt"), string.Join(Environment.NewLine, Enumerable.Range(1, 50).Select(i => "BAG " + i.ToString("0000"))));
            File.WriteAllText(Path.Combine(source, "flight.json"), json);
            File.WriteAllText(Path.Combine(source, "logs", "scan.log"), "0014123456 LOADED" + Environment.NewLine);
            // The value -1 is what gets printed if CompressDirectory raises no progress event. The
            // handler keeps only the latest percent and stays subscribed to the static event after
            // this step.
            int lastProgress = -1;
            FileHelper.ProgressChanged += percent => lastProgress = percent;
            try
            {
                string folderZip = Path.Combine(root, "folder.zip");
                string unzipped = Path.Combine(root, "unzipped");
                FileHelper.CompressDirectory(source, folderZip);
                Console.WriteLine();
                // The file count is taken from the source folder, not from the zip, and the size
                // is the zip file's length.
                Console.WriteLine("Zip of folder: {0} files, {1}, last progress {2}%", FileHelper.GetDirectoryFilesCount(source), FileHelper.ByteSizeToString(new FileInfo(folderZip).Length), lastProgress);
                // UnCompressFile takes the destination first and the zip second, the reverse of
                // the order CompressDirectory takes.
                FileHelper.UnCompressFile(unzipped, folderZip);
                // Files are ordered by path so the output is stable. Each one is looked up under
                // the same relative path in the unzipped folder and compared byte for byte; for
                // example, logs/scan.log must come back as unzipped/logs/scan.log.
                foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories).OrderBy(x => x))
                {
                    string relative = Path.GetRelativePath(source, file);
                    string copy = Path.Combine(unzipped, relative);
                    Console.WriteLine("  unzipped {0}: {1}", relative, File.Exists(copy) && File.ReadAllBytes(copy).SequenceEqual(File.ReadAllBytes(file)) ? "same content" : "MISSING OR DIFFERENT");
                }

                string fileZip = Path.Combine(root, "manifest.zip");
                string unzippedFile = Path.Combine(root, "unzipped-file");
                FileHelper.CompressFile(Path.Combine(source, "manifest.txt"), fileZip);
                FileHelper.UnCompressFile(unzippedFile, fileZip);
                // The single-file zip is unpacked, and its contents are listed by path relative to
                // the destination, which shows whether the file lands at the top or inside a
                // folder.
                Console.WriteLine("Zip of one file: {0} holds {1}", Path.GetFileName(fileZip),
                    string.Join(", ", Directory.GetFiles(unzippedFile, "*", SearchOption.AllDirectories).Select(x => Path.GetRelativePath(unzippedFile, x))));
            }
            finally
            {
                // The recursive delete in finally removes the temp folder even when a zip call
                // throws; the exception still ends the program.
                Directory.Delete(root, true);
            }

            // 5. Binary: the same record through BinaryFormatter (this project turns on its switch).
            MemoryStream binary = BinarySerialization.Serialize(bag);
            // Position is set to 0 so that reading starts at the first byte, whatever position
            // writing left the stream at.
            binary.Position = 0;
            Console.WriteLine();
            Console.WriteLine("Binary: {0} bytes, back: {1}", binary.Length, BinarySerialization.Deserialize(binary));

            // 6. Cache: two values of one flight instance, then everything related to it removed.
            string tagsKey = CacheManager.CreateCacheKey("XY123", "Bag", "0014123456");
            string cartKey = CacheManager.CreateCacheKey("XY123", "Cart", "C01");
            // Set takes the value first and the key second; the cart entry stores a plain string,
            // not a BagRecord.
            CacheManager.Set(bag, tagsKey);
            CacheManager.Set("C01 closed", cartKey);
            Console.WriteLine();
            Console.WriteLine("Cache: {0} holds {1}", tagsKey, CacheManager.Get<BagRecord>(tagsKey));
            CacheManager.RemoveRelatedData("XY123");
            Console.WriteLine("  after RemoveRelatedData(XY123): {0} {1}, {2} {3}", tagsKey, CacheManager.Contains(tagsKey), cartKey, CacheManager.Contains(cartKey));

            // 7. Settings, as the app finds them: the settings client in the container with one
            // configuration value beside it, the web API replacement at LORNELIO_WEBAPI_URL.
            ServiceProviderEngine.Container = new ServiceCollection()
                .AddSingleton<IConfiguration>(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string> { { "StationName", "YYZ ramp" } }).Build())
                .AddScoped<ISettingDataService, SettingDataServiceClient>()
                .BuildServiceProvider();
            // The container and these ContextHelper values are set before the first SettingManager
            // call below.
            ContextHelper.ApplicationType = ApplicationType.Mobile;
            ContextHelper.DeploymentEnvironment = DeploymentEnvironment.Production;
            ContextHelper.Token = new Token { Username = "agent", Password = "agent123" };
            ContextHelper.DatabaseCode = "BRSDEMO";
            Console.WriteLine();
            Console.WriteLine("Settings");
            // StationName is the only configuration entry, so this read sits outside the try block
            // that guards the service calls.
            Console.WriteLine("  StationName (configuration):       {0}", SettingManager.GetValue<string>("StationName"));
            try
            {
                // The service calls share one try block, so the first failure skips the rest and
                // ends the program with 1.
                Console.WriteLine("  MaxBagsPerCart for XA (service):   {0}", SettingManager.GetValue<int>("MaxBagsPerCart", EntityType.Carrier, "XA"));
                // SetValue takes the value "45", as a string, before the entity code, unlike
                // GetValue, which ends with the code.
                SettingManager.SetValue("MaxBagsPerCart", EntityType.Carrier, "45", "NX");
                Console.WriteLine("  MaxBagsPerCart for NX set to 45:   {0}", SettingManager.GetValue<int>("MaxBagsPerCart", EntityType.Carrier, "NX"));
                string missing;
                // missing is printed as "null" when TryGetValue leaves it null.
                Console.WriteLine("  TryGetValue NoSuchSetting:         {0} ({1})", SettingManager.TryGetValue(out missing, "NoSuchSetting"), missing ?? "null");
            }
            catch (Exception ex)
            {
                // GetBaseException gives the innermost exception, whose message is shown instead
                // of any wrapper's.
                Console.WriteLine("  settings service not reachable ({0}): start stubs/LorneLioServer first and set LORNELIO_WEBAPI_URL (README)", ex.GetBaseException().Message);
                return 1;
            }

            return 0;
        }
    }

    /// <summary>
    /// The record the example serializes.
    /// </summary>
    [Serializable]
    public class BagRecord
    {
        /// <summary>
        /// The [Serializable] attribute on this class is what BinaryFormatter requires in step 5.
        /// </summary>
        public string TagNo { get; set; }
        public string Flight { get; set; }
        public string Passenger { get; set; }
        public decimal Weight { get; set; }
        public List<string> Scans { get; set; }

        public override string ToString()
        {
            // Scans must not be null here, because string.Join throws ArgumentNullException on a
            // null list. Weight is formatted in the current culture, so 23.5 may print as 23,5kg.
            return String.Format("{0} {1} {2} {3}kg [{4}]", TagNo, Flight, Passenger, Weight, string.Join(",", Scans));
        }
    }
}
