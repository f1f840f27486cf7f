/*
 * Defines the common contract for document scanner drivers. Derived readers implement device
 * setup, scanner selection, scanning and image processing, and report results through the
 * protected On methods, which raise the matching public events. Shared post-processing takes a
 * scanned travel document through three steps in a fixed order: resize each image, optionally
 * write selected images to local storage, then clear each image not enabled for broadcast. All
 * options come from the derived Settings dictionary through GetSettingValueOrDefault, which falls
 * back to a default for any missing key. The save helpers log and swallow their own errors.
 */
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;

namespace TORVODEX.Shared.PCM
{
    public abstract class DocumentReaderBase
    {
        #region Delegates

        public delegate void DocumentScanStartDelegate(object sender);
        public delegate void TravelDocumentScanCompleteDelegate(object sender, TravelDocumentScan travelDocument);
        public delegate void BoardingPassScanCompleteDelegate(object sender, BoardingPassScan boardingPass);
        public delegate void DocumentFlipRequestDelegate(object sender);
        public delegate void DocumentErrorDelegate(object sender, List<string> errors);
        public delegate void ReaderStatusChangedDelegate(object sender, ScannerState readerStatus);

        #endregion

        #region Public Enums

        /// <summary>
        /// Keys into Settings. As read in this class, ImageQuality and ImageSizePercentage are
        /// converted to byte, LocalStorageImageExportLocation to string, and the flag keys used
        /// here to bool.
        /// </summary>
        public enum DocumentReaderSettingKey
        {
            ImageQuality,
            ImageSizePercentage,
            IsLocalStorageImageExportEnabled,
            LocalStorageImageExportLocation,
            IsFacePhotoExportEnabled,
            IsWhiteLightImageExportEnabled,
            IsInfraredLightImageExportEnabled,
            IsUltravioletLightImageExportEnabled,
            IsFacePhotoBroadcastEnabled,
            IsWhiteLightImageBroadcastEnabled,
            IsInfraredLightImageBroadcastEnabled,
            IsUltravioletLightImageBroadcastEnabled,
            IsLogLastScanEnabled,
        }

        #endregion

        #region Protected Event Methods

        public event DocumentScanStartDelegate DocumentScanStart;
        /// <summary>
        /// Events are raised synchronously on the calling thread, and with no subscribers the
        /// null-conditional call does nothing. Derived classes must go through these methods
        /// because they cannot invoke the base class events directly.
        /// </summary>
        protected virtual void OnDocumentScanStart(object sender)
        {
            DocumentScanStart?.Invoke(sender);
        }

        public event TravelDocumentScanCompleteDelegate TravelDocumentScanComplete;
        protected virtual void OnTravelDocumentScanComplete(object sender, TravelDocumentScan travelDocument)
        {
            TravelDocumentScanComplete?.Invoke(sender, travelDocument);
        }

        public event BoardingPassScanCompleteDelegate BoardingPassScanComplete;
        protected virtual void OnBoardingPassScanComplete(object sender, BoardingPassScan boardingPass)
        {
            BoardingPassScanComplete?.Invoke(sender, boardingPass);
        }

        public event DocumentFlipRequestDelegate DocumentFlipRequest;
        protected virtual void OnDocumentFlipRequest(object sender)
        {
            DocumentFlipRequest?.Invoke(sender);
        }

        public event DocumentErrorDelegate DocumentError;
        protected virtual void OnDocumentError(object sender, List<string> errors)
        {
            DocumentError?.Invoke(sender, errors);
        }

        public event ReaderStatusChangedDelegate ReaderStatusChanged;
        protected virtual void OnReaderStatusChanged(object sender, ScannerState readerStatus)
        {
            this.ReaderStatusChanged?.Invoke(sender, readerStatus);
        }

        #endregion

        #region Public Abstract Properties And Methods

        public abstract DocumentScannerType DocumentScannerType { get; }
        /// <summary>
        /// Read on every setting lookup; if it returns null, every lookup yields its default.
        /// </summary>
        public abstract Dictionary<DocumentReaderSettingKey, object> Settings { get; }

        public abstract string SdkVersion { get; }
        public abstract bool IsInitialized { get; }
        public abstract bool IsReaderConnected { get; }
        public abstract ScannerState ReaderStatus { get; }

        public abstract bool IsRfidCapable { get; }
        public abstract bool IsAuthenticationCapable { get; }
        public abstract bool IsBoardingPassBarcodeScanCapable { get; }
        public abstract bool IsManualImageProcessCapable { get; }

        public abstract bool Initialize();
        public abstract bool Shutdown();

        public abstract List<string> GetAvailableScanners();
        public abstract string GetActiveScanner();
        public abstract bool SetActiveScanner(string deviceName);
        public abstract void SetReaderSettings(Dictionary<DocumentReaderSettingKey, object> settings);

        public abstract void TriggerManualScan();
        public abstract void ProcessTravelDocumentImage(byte[] image, ImageFormat format);
        public abstract void ProcessTravelDocumentImageDirectory(string imageDirectory);

        #endregion

        #region Protected Internal Methods

        protected internal void PostProcessTravelDocumentImages(TravelDocumentScan travelDocument)
        {
            // The face photo uses a different GenerateThumbnailImage overload with fixed arguments
            // 400 and 0 in place of the size percentage, and every image shares the quality
            // setting, default 75. Resizing runs first, so the files exported below are the
            // resized images.
            travelDocument.FacePhoto = ImageConversion.GenerateThumbnailImage(travelDocument.FacePhoto, 400, 0, GetSettingValueOrDefault(DocumentReaderSettingKey.ImageQuality, (byte)75), InterpolationMode.Default);
            // The other images are scaled by ImageSizePercentage, default 20. The (byte) casts fix
            // the generic type to byte, so stored values for these keys must convert to byte.
            travelDocument.WhiteLightImageFront = ImageConversion.GenerateThumbnailImage(travelDocument.WhiteLightImageFront, GetSettingValueOrDefault(DocumentReaderSettingKey.ImageSizePercentage, (byte)20), GetSettingValueOrDefault(DocumentReaderSettingKey.ImageQuality, (byte)75), InterpolationMode.Default);
            travelDocument.WhiteLightImageBack = ImageConversion.GenerateThumbnailImage(travelDocument.WhiteLightImageBack, GetSettingValueOrDefault(DocumentReaderSettingKey.ImageSizePercentage, (byte)20), GetSettingValueOrDefault(DocumentReaderSettingKey.ImageQuality, (byte)75), InterpolationMode.Default);
            travelDocument.InfraredLightImageFront = ImageConversion.GenerateThumbnailImage(travelDocument.InfraredLightImageFront, GetSettingValueOrDefault(DocumentReaderSettingKey.ImageSizePercentage, (byte)20), GetSettingValueOrDefault(DocumentReaderSettingKey.ImageQuality, (byte)75), InterpolationMode.Default);
            travelDocument.InfraredLightImageBack = ImageConversion.GenerateThumbnailImage(travelDocument.InfraredLightImageBack, GetSettingValueOrDefault(DocumentReaderSettingKey.ImageSizePercentage, (byte)20), GetSettingValueOrDefault(DocumentReaderSettingKey.ImageQuality, (byte)75), InterpolationMode.Default);
            travelDocument.UltravioletLightImageFront = ImageConversion.GenerateThumbnailImage(travelDocument.UltravioletLightImageFront, GetSettingValueOrDefault(DocumentReaderSettingKey.ImageSizePercentage, (byte)20), GetSettingValueOrDefault(DocumentReaderSettingKey.ImageQuality, (byte)75), InterpolationMode.Default);
            travelDocument.UltravioletLightImageBack = ImageConversion.GenerateThumbnailImage(travelDocument.UltravioletLightImageBack, GetSettingValueOrDefault(DocumentReaderSettingKey.ImageSizePercentage, (byte)20), GetSettingValueOrDefault(DocumentReaderSettingKey.ImageQuality, (byte)75), InterpolationMode.Default);

            #region Handle Local Storage Images

            // Export needs both the master flag and a non-empty location; the per-image flags are
            // checked only after that.
            if (GetSettingValueOrDefault(DocumentReaderSettingKey.IsLocalStorageImageExportEnabled, false) &&
                !string.IsNullOrEmpty(GetSettingValueOrDefault(DocumentReaderSettingKey.LocalStorageImageExportLocation, string.Empty)))
            {
                //Face Photo
                if (GetSettingValueOrDefault(DocumentReaderSettingKey.IsFacePhotoExportEnabled, false))
                {
                    SaveTravelDocumentFacePhotoToFile(travelDocument.LastName, travelDocument.FirstName, travelDocument.FacePhoto);
                }

                //White Light Images
                if (GetSettingValueOrDefault(DocumentReaderSettingKey.IsWhiteLightImageExportEnabled, false))
                {
                    SaveTravelDocumentImageToFile(travelDocument.LastName, travelDocument.FirstName, travelDocument.WhiteLightImageFront, LightSpectrum.Whitelight, PositionSide.Front);
                    SaveTravelDocumentImageToFile(travelDocument.LastName, travelDocument.FirstName, travelDocument.WhiteLightImageBack, LightSpectrum.Whitelight, PositionSide.Back);
                }

                //Infrared Images
                if (GetSettingValueOrDefault(DocumentReaderSettingKey.IsInfraredLightImageExportEnabled, false))
                {
                    SaveTravelDocumentImageToFile(travelDocument.LastName, travelDocument.FirstName, travelDocument.InfraredLightImageFront, LightSpectrum.Infrared, PositionSide.Front);
                    SaveTravelDocumentImageToFile(travelDocument.LastName, travelDocument.FirstName, travelDocument.InfraredLightImageBack, LightSpectrum.Infrared, PositionSide.Back);
                }

                //Ultraviolet Images
                if (GetSettingValueOrDefault(DocumentReaderSettingKey.IsUltravioletLightImageExportEnabled, false))
                {
                    SaveTravelDocumentImageToFile(travelDocument.LastName, travelDocument.FirstName, travelDocument.UltravioletLightImageFront, LightSpectrum.Ultraviolet, PositionSide.Front);
                    SaveTravelDocumentImageToFile(travelDocument.LastName, travelDocument.FirstName, travelDocument.UltravioletLightImageBack, LightSpectrum.Ultraviolet, PositionSide.Back);
                }
            }

            #endregion

            #region Handle Broadcasted Images

            // Clearing runs after export, so an image can be saved to disk yet withheld from the
            // document passed on. A missing broadcast flag counts as false and removes the image.
            if (!GetSettingValueOrDefault(DocumentReaderSettingKey.IsFacePhotoBroadcastEnabled, false))
            {
                travelDocument.FacePhoto = null;
            }

            if (!GetSettingValueOrDefault(DocumentReaderSettingKey.IsWhiteLightImageBroadcastEnabled, false))
            {
                travelDocument.WhiteLightImageFront = null;
                travelDocument.WhiteLightImageBack = null;
            }

            if (!GetSettingValueOrDefault(DocumentReaderSettingKey.IsInfraredLightImageBroadcastEnabled, false))
            {
                travelDocument.InfraredLightImageFront = null;
                travelDocument.InfraredLightImageBack = null;
            }

            if (!GetSettingValueOrDefault(DocumentReaderSettingKey.IsUltravioletLightImageBroadcastEnabled, false))
            {
                travelDocument.UltravioletLightImageFront = null;
                travelDocument.UltravioletLightImageBack = null;
            }

            #endregion
        }

        /// <summary>
        /// Null images are skipped. The photo goes in a "Face Photos" subfolder of the export
        /// location, which is created first.
        /// </summary>
        void SaveTravelDocumentFacePhotoToFile(string lastName, string firstName, byte[] imageBytes)
        {
            string filePath = string.Empty;

            if (imageBytes == null)
            {
                return;
            }

            try
            {
                filePath = Path.Combine(GetSettingValueOrDefault(DocumentReaderSettingKey.LocalStorageImageExportLocation, default(string)), "Face Photos");
                FileHelper.SilentDirectoryCreate(filePath);

                FileHelper.WriteByteArrayToFile(GenerateImageFilename(filePath, lastName, firstName), imageBytes);
            }
            catch (Exception ex)
            {
                // Logged at Info and swallowed, so one failed write does not stop the exports that
                // follow.
                Logger.Log(LoggerLevel.Info, $"Error saving travel document face photo.", ex);
            }
        }

        void SaveTravelDocumentImageToFile(string lastName, string firstName, byte[] imageBytes, LightSpectrum spectrum, PositionSide side)
        {
            string filePath = string.Empty;

            if (imageBytes == null)
            {
                return;
            }

            try
            {
                // Path.Combine with an empty second part returns the first path, so white light
                // images land in the export location itself. Other spectra get a subfolder named
                // by the spectrum's description.
                filePath = Path.Combine(GetSettingValueOrDefault(DocumentReaderSettingKey.LocalStorageImageExportLocation, default(string)),
                                        spectrum == LightSpectrum.Whitelight ? "" : spectrum.GetDescription());
                FileHelper.SilentDirectoryCreate(filePath);

                FileHelper.WriteByteArrayToFile(GenerateImageFilename(filePath, lastName, firstName, side), imageBytes);
            }
            catch (Exception ex)
            {
                Logger.Log(LoggerLevel.Info, $"Error saving travel document image.", ex);
            }
        }

        /// <summary>
        /// With both names present the file is named "last first.jpg", or "last first (side
        /// description).jpg" when a side is given, passed through
        /// FileHelper.GenerateUniqueFilename. For example, last name L, first name F and no side
        /// give "L F.jpg". If either name is missing, a new GUID names the file. The extension is
        /// .jpg in both cases.
        /// </summary>
        string GenerateImageFilename(string filepath, string lastName, string firstName, PositionSide? side = null)
        {
            string imageFilename = string.Empty;

            if (!string.IsNullOrEmpty(lastName) && !string.IsNullOrEmpty(firstName))
            {
                imageFilename = FileHelper.GenerateUniqueFilename(Path.Combine(filepath, $"{lastName} {firstName}{(side.HasValue ? " (" + side.GetDescription() + ")" : string.Empty)}.jpg"));
            }
            else
            {
                imageFilename = Path.Combine(filepath, $"{Guid.NewGuid().ToString()}.jpg");
            }

            return imageFilename;
        }

        /// <summary>
        /// Reads Settings three times per call: the null check, ContainsKey and the indexer. A
        /// present key wins over the default. The cast through dynamic applies runtime conversions,
        /// so a boxed int 75 becomes byte 75 where a plain unboxing cast would throw
        /// InvalidCastException. A stored value with no conversion to T, such as a string for a
        /// bool key, throws instead.
        /// </summary>
        protected internal T GetSettingValueOrDefault<T>(DocumentReaderSettingKey settingKey, T defaultValue = default(T))
        {
            T settingVal = defaultValue;

            if (Settings != null && Settings.ContainsKey(settingKey))
            {
                settingVal = (T)(dynamic)Settings[settingKey];
            }

            return settingVal;
        }

        #endregion
    }
}
