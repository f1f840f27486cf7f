/*
 * Declares the contract for a document scanner: lifecycle calls that report success as a bool,
 * scanner selection by device name, settings keyed by DocumentReaderBase.DocumentReaderSettingKey,
 * scan triggers, and read-only status and capability flags. The scan methods return void, so scan
 * results, errors, flip requests and status changes reach callers only through the events. Each
 * event delegate passes the raising object as its sender.
 */
namespace TORVODEX.Shared.PCM
{
    using TORVODEX.Shared.Enums;
    using System.Collections.Generic;

    public delegate void DocumentScanStartDelegate(object sender);
    /// <summary>
    /// Errors arrive as a list of message strings, so one event can report several problems at
    /// once.
    /// </summary>
    public delegate void DocumentErrorDelegate(object sender, List<string> errors);
    public delegate void DocumentFlipRequestDelegate(object sender);
    public delegate void BoardingPassScanCompleteDelegate(object sender, BoardingPassScan boardingPass);
    public delegate void TravelDocumentScanCompleteDelegate(object sender, TravelDocumentScan travelDocument);
    public delegate void ReaderStatusChanged(object sender, ScannerState readerStatus);

    public interface IDocumentReader
    {
        bool Initialize();
        bool Shutdown();
        List<string> GetAvailableScanners();
        string GetActiveScanner();
        bool SetActiveScanner(string deviceName);
        /// <summary>
        /// Each value is typed as object, so an implementation has to cast it to the type its key
        /// expects.
        /// </summary>
        void SetReaderSettings(Dictionary<DocumentReaderBase.DocumentReaderSettingKey, object> settings);

        /// <summary>
        /// Triggers manual scan process.
        /// </summary>
        void TriggerManualScan();

        /// <summary>
        /// Processes travel document image data and invokes OnTravelDocumentScanComplete event.
        /// </summary>
        void ProcessTravelDocumentImage(byte[] image, ImageFormat format);

        /// <summary>
        /// Processes image directory and invokes OnTravelDocumentScanComplete event.
        /// </summary>
        void ProcessTravelDocumentImageDirectory(string imageDirectory);

        DocumentScannerType DocumentScannerType { get; }
        string SdkVersion { get; }
        bool IsInitialized { get; }
        bool IsReaderConnected { get; }
        ScannerState ReaderStatus { get; }
        /// <summary>
        /// These capability flags have no setters, so callers can only query what an implementation
        /// supports.
        /// </summary>
        bool IsRfidCapable { get; }
        bool IsAuthenticationCapable { get; }
        bool IsBoardingPassBarcodeScanCapable { get; }
        bool IsManualImageProcessCapable { get; }
        event DocumentScanStartDelegate OnDocumentScanStart;

        event TravelDocumentScanCompleteDelegate OnTravelDocumentScanComplete;
        event BoardingPassScanCompleteDelegate OnBoardingPassScanComplete;
        event DocumentFlipRequestDelegate OnDocumentFlipRequest;
        event DocumentErrorDelegate OnDocumentError;
        event ReaderStatusChanged OnReaderStatusChanged;
    }
}
