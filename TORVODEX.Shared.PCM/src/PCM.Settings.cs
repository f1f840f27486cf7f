/*
 * Carries the peripheral control settings as one serializable object with defaults set by property
 * initializers: thumbnail size 25 percent, quality 75, image retention 30 days, every broadcast
 * flag on and every export flag off. Formatters that build objects without running constructors,
 * such as BinaryFormatter, skip these initializers, so a value missing from stored data comes back
 * as false, zero or null instead of its default.
 */
using TORVODEX.Shared.Enums;
using System;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.PCM
{
    [Serializable]
    public class PcmSettings
    {
        [DataMember]
        public TORVODEX.LorneLio.Enums.PcmCommunicationType PcmCommunicationType { get; set; }
        [DataMember]
        public TORVODEX.LorneLio.Enums.PcmMessagingType PcmMessagingType { get; set; }
        [DataMember]
        public bool IsAutoApplicationStartupEnabled { get; set; }
        [DataMember]
        public bool IsAutoApplicationStartupFullScreen { get; set; }
        [DataMember]
        public Shared.Enums.Browser AutoApplicationBrowser { get; set; }
        /// <summary>
        /// The default holds a {DeviceName} token that this class never replaces; whatever reads
        /// the setting must substitute it.
        /// </summary>
        [DataMember]
        public string AutoApplicationStartupURL { get; set; } = "https://api.kiosk-service.example/citrixweb/index.html?DeviceName={DeviceName}";
        [DataMember]
        public bool IsExportImageEnabled { get; set; }
        [DataMember]
        public bool IsExportFacePhoto { get; set; }
        [DataMember]
       public bool IsExportWhiteLight { get; set; }
        [DataMember]
        public bool IsExportInfaredLight { get; set; }
        [DataMember]
        public bool IsExportUltravioletLight { get; set; }
        /// <summary>
        /// Neither this value nor the quality below is range-checked here, so out-of-range numbers
        /// are stored as given.
        /// </summary>
        [DataMember]
        public int ThumbnailImageSizePercent { get; set; } = 25;
        [DataMember]
        public int ThumbnailImageQuality { get; set; } = 75;
        [DataMember]
        public string ExportImageDirectory { get; set; } = @"C:\ProgramData\TORVODEX\Peripheral Control Manager\Travel Document Images\";
        [DataMember]
        public bool IsAutoGenerateSubDirectoryByDateEnabled { get; set; }
        /// <summary>
        /// Zero or negative day counts are accepted as is.
        /// </summary>
        [DataMember]
        public int DeleteImageFileDays { get; set; } = 30;
        [DataMember]
        public bool IsWhiteLightImageBroadcastEnabled { get; set; } = true;
        [DataMember]
        public bool IsInfraredLightImageBroadcastEnabled { get; set; } = true;
        [DataMember]
        public bool IsUltravioletLightImageBroadcastEnabled { get; set; } = true;
        [DataMember]
        public bool IsFacePhotoImageBroadcastEnabled { get; set; } = true;
        /// <summary>
        /// Indicates the state of enablement of logging the last travel document scanned by the operator.
        /// </summary>
        [DataMember]
        public bool IsLogLastScanEnabled { get; set; } = true;
        [DataMember]
        public bool IsBroadcastDocumentScanStartNotification { get; set; } = true;
    }
}
