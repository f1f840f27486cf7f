using TORVODEX.LorneLio.Enums;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// The attribute marks every instance field for runtime serialization, including all image and
	/// template byte arrays, so a serialized instance carries the full biometric payload.
	/// </summary>
	[Serializable]
	public class PassengerBiometrics : TORVODEX.Shared.BOs.BaseObject
	{
		/// <summary>
		/// Identifier of the passenger these biometrics belong to. The constructor starts it at
		/// Guid.Empty, and nothing in this class checks that it has been assigned.
		/// </summary>
		private Guid _paxID;
		/// <summary>
		/// Face enrolment image. IsFaceBiometricsEnrolled requires this and the enrolment template
		/// to both be non-null.
		/// </summary>
		private byte[] _enrolFaceImage;
		/// <summary>
		/// Face enrolment template. It is one of the two arrays IsFaceBiometricsEnrolled checks,
		/// and it is written together with the image by SetFaceEnrollment.
		/// </summary>
		private byte[] _enrolFaceTemplate;
		/// <summary>
		/// Quality value supplied with the face enrolment. It is stored and reset but never read by
		/// any check in this class.
		/// </summary>
		private decimal _enrolFaceQuality;
		/// <summary>
		/// Image captured at face verification. IsFaceBiometricsVerified needs it non-null unless
		/// the manual override is set.
		/// </summary>
		private byte[] _verifyFaceImage;
		/// <summary>
		/// Verification capture quality. Like the enrolment quality, it is stored and cleared but
		/// no check here reads it.
		/// </summary>
		private decimal _verifyFaceQuality;
		/// <summary>
		/// Decimal face match score from verification. IsVerifiedFaceTemplate tests it against
		/// zero, while IsFaceBiometricsVerified compares it to a caller-supplied threshold.
		/// </summary>
		private decimal _verifyFaceMatchScore;
		/// <summary>
		/// When true, IsFaceBiometricsVerified returns true regardless of the image or the score.
		/// </summary>
		private bool _verifyFaceManualOverride;
		/// <summary>
		/// Right thumb enrolment image. Each of the ten fingers below repeats the same five-field
		/// block: enrolment image, enrolment template, verification image, verification template
		/// and integer match score.
		/// </summary>
		private byte[] _enrolFingerRightThumbImage;
		/// <summary>
		/// Only the enrolment template decides whether this finger counts toward
		/// FingerBiometricsEnrollmentCount. The image is not considered.
		/// </summary>
		private byte[] _enrolFingerRightThumbTemplate;
		/// <summary>
		/// Right thumb verification image. It is returned by GetFingerVerificationImage but plays
		/// no part in any verified count.
		/// </summary>
		private byte[] _verifyFingerRightThumbImage;
		/// <summary>
		/// Right thumb verification template. It is stored and returned, but the verified checks
		/// ignore it.
		/// </summary>
		private byte[] _verifyFingerRightThumbTemplate;
		/// <summary>
		/// Integer match score for the right thumb. Any value above zero marks the finger verified,
		/// and zero or a negative value leaves it unverified.
		/// </summary>
		private int _verifyFingerRightThumbMatchScore;
		/// <summary>
		/// Right index block, following the same five-field pattern as the right thumb.
		/// </summary>
		private byte[] _enrolFingerRightIndexImage;
		private byte[] _enrolFingerRightIndexTemplate;
		private byte[] _verifyFingerRightIndexImage;
		private byte[] _verifyFingerRightIndexTemplate;
		private int _verifyFingerRightIndexMatchScore;
		/// <summary>
		/// Right middle block. Its enrolment template and match score feed the right-hand counts.
		/// </summary>
		private byte[] _enrolFingerRightMiddleImage;
		private byte[] _enrolFingerRightMiddleTemplate;
		private byte[] _verifyFingerRightMiddleImage;
		private byte[] _verifyFingerRightMiddleTemplate;
		private int _verifyFingerRightMiddleMatchScore;
		/// <summary>
		/// Right ring block, with the same layout and rules as the other fingers.
		/// </summary>
		private byte[] _enrolFingerRightRingImage;
		private byte[] _enrolFingerRightRingTemplate;
		private byte[] _verifyFingerRightRingImage;
		private byte[] _verifyFingerRightRingTemplate;
		private int _verifyFingerRightRingMatchScore;
		/// <summary>
		/// Right little block, the last of the five slots counted for the right hand.
		/// </summary>
		private byte[] _enrolFingerRightLittleImage;
		private byte[] _enrolFingerRightLittleTemplate;
		private byte[] _verifyFingerRightLittleImage;
		private byte[] _verifyFingerRightLittleTemplate;
		private int _verifyFingerRightLittleMatchScore;
		/// <summary>
		/// The left thumb block starts the left hand. The left thumb is checked first in both
		/// "first available" properties.
		/// </summary>
		private byte[] _enrolFingerLeftThumbImage;
		private byte[] _enrolFingerLeftThumbTemplate;
		private byte[] _verifyFingerLeftThumbImage;
		private byte[] _verifyFingerLeftThumbTemplate;
		private int _verifyFingerLeftThumbMatchScore;
		/// <summary>
		/// Left index block. It is second in priority when choosing the first available enrolment
		/// image or verified position.
		/// </summary>
		private byte[] _enrolFingerLeftIndexImage;
		private byte[] _enrolFingerLeftIndexTemplate;
		private byte[] _verifyFingerLeftIndexImage;
		private byte[] _verifyFingerLeftIndexTemplate;
		private int _verifyFingerLeftIndexMatchScore;
		/// <summary>
		/// Left middle block, with the same five-field layout.
		/// </summary>
		private byte[] _enrolFingerLeftMiddleImage;
		private byte[] _enrolFingerLeftMiddleTemplate;
		private byte[] _verifyFingerLeftMiddleImage;
		private byte[] _verifyFingerLeftMiddleTemplate;
		private int _verifyFingerLeftMiddleMatchScore;
		/// <summary>
		/// Left ring block. Its enrolment is written by SetLeftFingerRingEnrollment.
		/// </summary>
		private byte[] _enrolFingerLeftRingImage;
		private byte[] _enrolFingerLeftRingTemplate;
		private byte[] _verifyFingerLeftRingImage;
		private byte[] _verifyFingerLeftRingTemplate;
		private int _verifyFingerLeftRingMatchScore;
		/// <summary>
		/// Left little block, the last left-hand slot before the "first available" lookups fall
		/// through to the right hand.
		/// </summary>
		private byte[] _enrolFingerLeftLittleImage;
		private byte[] _enrolFingerLeftLittleTemplate;
		private byte[] _verifyFingerLeftLittleImage;
		private byte[] _verifyFingerLeftLittleTemplate;
		private int _verifyFingerLeftLittleMatchScore;
		/// <summary>
		/// One override shared by all ten fingers. When true, IsFingerBiometricsVerified returns
		/// true whatever the per-finger scores are.
		/// </summary>
		private bool _verifyFingerManualOverride;

		/// <summary>
		/// Starts with no passenger, no captures, zero scores and both overrides off, so every
		/// enrolled and verified check reports false until data is set.
		/// </summary>
		public PassengerBiometrics()
			: base()
		{
			// The fields are assigned directly rather than through the properties, so construction
			// never calls ChangeProperty.
			this._paxID = Guid.Empty;

			// Face Recognition.
			this._enrolFaceImage = null;
			this._enrolFaceTemplate = null;
			// The zero quality and zero score below also leave IsVerifiedFaceTemplate false,
			// because it needs a score strictly above zero.
			this._enrolFaceQuality = 0M;
			this._verifyFaceImage = null;
			this._verifyFaceQuality = 0M;
			this._verifyFaceMatchScore = 0M;
			// The override starts off, so face verification must come from a real capture or an
			// explicit SetFaceVerification call.
			this._verifyFaceManualOverride = false;

			// Right Hand.
			this._enrolFingerRightThumbImage = null;
			this._enrolFingerRightThumbTemplate = null;
			this._verifyFingerRightThumbImage = null;
			this._verifyFingerRightThumbTemplate = null;
			// A zero score for each finger means none counts toward
			// FingerBiometricsVerificationCount at construction.
			this._verifyFingerRightThumbMatchScore = 0;
			this._enrolFingerRightIndexImage = null;
			this._enrolFingerRightIndexTemplate = null;
			this._verifyFingerRightIndexImage = null;
			this._verifyFingerRightIndexTemplate = null;
			this._verifyFingerRightIndexMatchScore = 0;
			this._enrolFingerRightMiddleImage = null;
			this._enrolFingerRightMiddleTemplate = null;
			this._verifyFingerRightMiddleImage = null;
			this._verifyFingerRightMiddleTemplate = null;
			this._verifyFingerRightMiddleMatchScore = 0;
			this._enrolFingerRightRingImage = null;
			this._enrolFingerRightRingTemplate = null;
			this._verifyFingerRightRingImage = null;
			this._verifyFingerRightRingTemplate = null;
			this._verifyFingerRightRingMatchScore = 0;
			this._enrolFingerRightLittleImage = null;
			this._enrolFingerRightLittleTemplate = null;
			this._verifyFingerRightLittleImage = null;
			this._verifyFingerRightLittleTemplate = null;
			this._verifyFingerRightLittleMatchScore = 0;

			// Left Hand.
			this._enrolFingerLeftThumbImage = null;
			this._enrolFingerLeftThumbTemplate = null;
			this._verifyFingerLeftThumbImage = null;
			this._verifyFingerLeftThumbTemplate = null;
			this._verifyFingerLeftThumbMatchScore = 0;
			this._enrolFingerLeftIndexImage = null;
			this._enrolFingerLeftIndexTemplate = null;
			this._verifyFingerLeftIndexImage = null;
			this._verifyFingerLeftIndexTemplate = null;
			this._verifyFingerLeftIndexMatchScore = 0;
			this._enrolFingerLeftMiddleImage = null;
			this._enrolFingerLeftMiddleTemplate = null;
			this._verifyFingerLeftMiddleImage = null;
			this._verifyFingerLeftMiddleTemplate = null;
			this._verifyFingerLeftMiddleMatchScore = 0;
			this._enrolFingerLeftRingImage = null;
			this._enrolFingerLeftRingTemplate = null;
			this._verifyFingerLeftRingImage = null;
			this._verifyFingerLeftRingTemplate = null;
			this._verifyFingerLeftRingMatchScore = 0;
			this._enrolFingerLeftLittleImage = null;
			this._enrolFingerLeftLittleTemplate = null;
			this._verifyFingerLeftLittleImage = null;
			this._verifyFingerLeftLittleTemplate = null;
			this._verifyFingerLeftLittleMatchScore = 0;

			// The shared finger override starts off. Only ResetFingerBiometrics and
			// ResetFingerVerification with NotSet turn it off again later.
			this._verifyFingerManualOverride = false;
		}

		/// <summary>
		/// Passenger identifier. As with every settable property here, the setter passes the name,
		/// field and new value to ChangeProperty.
		/// </summary>
		public Guid PaxID
		{
			get
			{
				return this._paxID;
			}
			set
			{
				// The string literal must match the property name exactly. The same convention
				// holds for every setter in the class.
				this.ChangeProperty("PaxID", ref this._paxID, value);
			}
		}

		/// <summary>
		/// Face enrolment image. Setting it to null on its own is enough to make
		/// IsFaceBiometricsEnrolled false.
		/// </summary>
		public byte[] EnrolFaceImage
		{
			get
			{
				return this._enrolFaceImage;
			}
			set
			{
				this.ChangeProperty("EnrolFaceImage", ref this._enrolFaceImage, value);
			}
		}

		/// <summary>
		/// Face enrolment template, the partner of EnrolFaceImage in the enrolment check.
		/// </summary>
		public byte[] EnrolFaceTemplate
		{
			get
			{
				return this._enrolFaceTemplate;
			}
			set
			{
				this.ChangeProperty("EnrolFaceTemplate", ref this._enrolFaceTemplate, value);
			}
		}

		/// <summary>
		/// Face enrolment quality as supplied by the caller. No range is enforced.
		/// </summary>
		public decimal EnrolFaceQuality
		{
			get
			{
				return this._enrolFaceQuality;
			}
			set
			{
				this.ChangeProperty("EnrolFaceQuality", ref this._enrolFaceQuality, value);
			}
		}

		/// <summary>
		/// Verification image. Leaving it null blocks IsFaceBiometricsVerified unless the override
		/// is set, even when the score meets the threshold.
		/// </summary>
		public byte[] VerifyFaceImage
		{
			get
			{
				return this._verifyFaceImage;
			}
			set
			{
				this.ChangeProperty("VerifyFaceImage", ref this._verifyFaceImage, value);
			}
		}

		/// <summary>
		/// Verification quality. No range is enforced, and no check here reads it.
		/// </summary>
		public decimal VerifyFaceQuality
		{
			get
			{
				return this._verifyFaceQuality;
			}
			set
			{
				this.ChangeProperty("VerifyFaceQuality", ref this._verifyFaceQuality, value);
			}
		}

		/// <summary>
		/// Face match score. It is compared with a threshold in IsFaceBiometricsVerified and with
		/// zero in IsVerifiedFaceTemplate.
		/// </summary>
		public decimal VerifyFaceMatchScore
		{
			get
			{
				return this._verifyFaceMatchScore;
			}
			set
			{
				this.ChangeProperty("VerifyFaceMatchScore", ref this._verifyFaceMatchScore, value);
			}
		}

		/// <summary>
		/// Reports only whether a positive face score exists. It ignores the image, the threshold
		/// and the override, so it can be true while IsFaceBiometricsVerified is false.
		/// </summary>
		public bool IsVerifiedFaceTemplate
		{
			get
			{
				// For example, a score of 0.3 makes this true, while
				// IsFaceBiometricsVerified(0.8M) stays false for the same object.
				return this._verifyFaceMatchScore > 0;
			}
		}

		/// <summary>
		/// Face manual override, written by SetFaceVerification and cleared by
		/// ResetFaceVerification.
		/// </summary>
		public bool VerifyFaceManualOverride
		{
			get
			{
				return this._verifyFaceManualOverride;
			}
			set
			{
				this.ChangeProperty("VerifyFaceManualOverride", ref this._verifyFaceManualOverride, value);
			}
		}

		/// <summary>
		/// Enrolment needs both arrays. A template without an image, or an image without a
		/// template, counts as not enrolled.
		/// </summary>
		public bool IsFaceBiometricsEnrolled
		{
			get
			{
				// Only null is tested, so an empty array still counts as present.
				return this.EnrolFaceTemplate != null && this.EnrolFaceImage != null;
			}
		}

		/// <summary>
		/// Face verification passes on the override alone, or on a stored verification image plus a
		/// score at or above the threshold.
		/// </summary>
		public bool IsFaceBiometricsVerified(decimal requiredVerificationMatchScore)
		{
			// Worked example: with the override false, an image present, threshold 0.8 and score
			// 0.8, the result is true because the comparison is >=. With a score of 0.79 it is
			// false, and with the override true it is true even with no image.
			return this.VerifyFaceManualOverride || (this.VerifyFaceImage != null && this.VerifyFaceMatchScore >= requiredVerificationMatchScore);
		}

		/// <summary>
		/// Static message text for a passenger with no face enrolment. A new string joining two
		/// sentences with Environment.NewLine is built on each read.
		/// </summary>
		public static string FaceBiometricsNotEnrolledWarning
		{
			get
			{
				// The line break comes from Environment.NewLine, so its characters depend on the
				// platform the code runs on.
				return "This passenger has not been enrolled for facial recognition!" + System.Environment.NewLine + "Please enroll the passenger and then perform the verification prior to boarding.";
			}
		}

		/// <summary>
		/// Static message text for a face verification that has not passed. It is built the same
		/// way as the enrolment warning.
		/// </summary>
		public static string FaceBiometricsNotVerifiedWarning
		{
			get
			{
				return "Facial recognition for this passenger has not been verified!" + System.Environment.NewLine + "Please perform the verification process prior to boarding.";
			}
		}

		/// <summary>
		/// Right thumb enrolment image. It is returned by GetFingerEnrollmentImage and is a
		/// candidate in FirstAvailableFingerprintEnrollmentImage.
		/// </summary>
		public byte[] EnrolFingerRightThumbImage
		{
			get
			{
				return this._enrolFingerRightThumbImage;
			}
			set
			{
				this.ChangeProperty("EnrolFingerRightThumbImage", ref this._enrolFingerRightThumbImage, value);
			}
		}

		/// <summary>
		/// Right thumb enrolment template. A non-null value adds one to
		/// FingerBiometricsEnrollmentRightHandCount.
		/// </summary>
		public byte[] EnrolFingerRightThumbTemplate
		{
			get
			{
				return this._enrolFingerRightThumbTemplate;
			}
			set
			{
				this.ChangeProperty("EnrolFingerRightThumbTemplate", ref this._enrolFingerRightThumbTemplate, value);
			}
		}

		/// <summary>
		/// Right thumb verification image, written by SetFingerVerification for RightThumb.
		/// </summary>
		public byte[] VerifyFingerRightThumbImage
		{
			get
			{
				return this._verifyFingerRightThumbImage;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightThumbImage", ref this._verifyFingerRightThumbImage, value);
			}
		}

		/// <summary>
		/// Right thumb verification template, stored and returned but not used by the verified
		/// checks.
		/// </summary>
		public byte[] VerifyFingerRightThumbTemplate
		{
			get
			{
				return this._verifyFingerRightThumbTemplate;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightThumbTemplate", ref this._verifyFingerRightThumbTemplate, value);
			}
		}

		/// <summary>
		/// Right thumb match score, written together with the verification image and template.
		/// </summary>
		public int VerifyFingerRightThumbMatchScore
		{
			get
			{
				return this._verifyFingerRightThumbMatchScore;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightThumbMatchScore", ref this._verifyFingerRightThumbMatchScore, value);
			}
		}

		/// <summary>
		/// The finger counts as verified on a positive score alone. The images and templates are
		/// not consulted.
		/// </summary>
		public bool IsVerifiedFingerRightThumb
		{
			get
			{
				// For example, a score of 1 gives true, while 0 or -5 gives false.
				return this._verifyFingerRightThumbMatchScore > 0;
			}
		}

		/// <summary>
		/// Right index enrolment image, the second right-hand candidate in
		/// FirstAvailableFingerprintEnrollmentImage.
		/// </summary>
		public byte[] EnrolFingerRightIndexImage
		{
			get
			{
				return this._enrolFingerRightIndexImage;
			}
			set
			{
				this.ChangeProperty("EnrolFingerRightIndexImage", ref this._enrolFingerRightIndexImage, value);
			}
		}

		/// <summary>
		/// Right index enrolment template, counted in the right-hand enrolment total when non-null.
		/// </summary>
		public byte[] EnrolFingerRightIndexTemplate
		{
			get
			{
				return this._enrolFingerRightIndexTemplate;
			}
			set
			{
				this.ChangeProperty("EnrolFingerRightIndexTemplate", ref this._enrolFingerRightIndexTemplate, value);
			}
		}

		public byte[] VerifyFingerRightIndexImage
		{
			get
			{
				return this._verifyFingerRightIndexImage;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightIndexImage", ref this._verifyFingerRightIndexImage, value);
			}
		}

		public byte[] VerifyFingerRightIndexTemplate
		{
			get
			{
				return this._verifyFingerRightIndexTemplate;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightIndexTemplate", ref this._verifyFingerRightIndexTemplate, value);
			}
		}

		/// <summary>
		/// Right index match score. It feeds IsVerifiedFingerRightIndex.
		/// </summary>
		public int VerifyFingerRightIndexMatchScore
		{
			get
			{
				return this._verifyFingerRightIndexMatchScore;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightIndexMatchScore", ref this._verifyFingerRightIndexMatchScore, value);
			}
		}

		/// <summary>
		/// A positive score marks the right index verified. This is the same rule as every other
		/// finger.
		/// </summary>
		public bool IsVerifiedFingerRightIndex
		{
			get
			{
				return this._verifyFingerRightIndexMatchScore > 0;
			}
		}

		public byte[] EnrolFingerRightMiddleImage
		{
			get
			{
				return this._enrolFingerRightMiddleImage;
			}
			set
			{
				this.ChangeProperty("EnrolFingerRightMiddleImage", ref this._enrolFingerRightMiddleImage, value);
			}
		}

		/// <summary>
		/// Right middle enrolment template, counted when non-null.
		/// </summary>
		public byte[] EnrolFingerRightMiddleTemplate
		{
			get
			{
				return this._enrolFingerRightMiddleTemplate;
			}
			set
			{
				this.ChangeProperty("EnrolFingerRightMiddleTemplate", ref this._enrolFingerRightMiddleTemplate, value);
			}
		}

		public byte[] VerifyFingerRightMiddleImage
		{
			get
			{
				return this._verifyFingerRightMiddleImage;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightMiddleImage", ref this._verifyFingerRightMiddleImage, value);
			}
		}

		public byte[] VerifyFingerRightMiddleTemplate
		{
			get
			{
				return this._verifyFingerRightMiddleTemplate;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightMiddleTemplate", ref this._verifyFingerRightMiddleTemplate, value);
			}
		}

		/// <summary>
		/// Right middle match score. Zero, the reset value, means not verified.
		/// </summary>
		public int VerifyFingerRightMiddleMatchScore
		{
			get
			{
				return this._verifyFingerRightMiddleMatchScore;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightMiddleMatchScore", ref this._verifyFingerRightMiddleMatchScore, value);
			}
		}

		/// <summary>
		/// True only for a strictly positive right middle score.
		/// </summary>
		public bool IsVerifiedFingerRightMiddle
		{
			get
			{
				return this._verifyFingerRightMiddleMatchScore > 0;
			}
		}

		public byte[] EnrolFingerRightRingImage
		{
			get
			{
				return this._enrolFingerRightRingImage;
			}
			set
			{
				this.ChangeProperty("EnrolFingerRightRingImage", ref this._enrolFingerRightRingImage, value);
			}
		}

		/// <summary>
		/// Right ring enrolment template, one of the five right-hand slots.
		/// </summary>
		public byte[] EnrolFingerRightRingTemplate
		{
			get
			{
				return this._enrolFingerRightRingTemplate;
			}
			set
			{
				this.ChangeProperty("EnrolFingerRightRingTemplate", ref this._enrolFingerRightRingTemplate, value);
			}
		}

		public byte[] VerifyFingerRightRingImage
		{
			get
			{
				return this._verifyFingerRightRingImage;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightRingImage", ref this._verifyFingerRightRingImage, value);
			}
		}

		public byte[] VerifyFingerRightRingTemplate
		{
			get
			{
				return this._verifyFingerRightRingTemplate;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightRingTemplate", ref this._verifyFingerRightRingTemplate, value);
			}
		}

		/// <summary>
		/// Right ring match score. A positive value is counted by
		/// FingerBiometricsVerificationRightHandCount.
		/// </summary>
		public int VerifyFingerRightRingMatchScore
		{
			get
			{
				return this._verifyFingerRightRingMatchScore;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightRingMatchScore", ref this._verifyFingerRightRingMatchScore, value);
			}
		}

		/// <summary>
		/// True only for a strictly positive right ring score.
		/// </summary>
		public bool IsVerifiedFingerRightRing
		{
			get
			{
				return this._verifyFingerRightRingMatchScore > 0;
			}
		}

		public byte[] EnrolFingerRightLittleImage
		{
			get
			{
				return this._enrolFingerRightLittleImage;
			}
			set
			{
				this.ChangeProperty("EnrolFingerRightLittleImage", ref this._enrolFingerRightLittleImage, value);
			}
		}

		/// <summary>
		/// Right little enrolment template, the last right-hand enrolment slot counted.
		/// </summary>
		public byte[] EnrolFingerRightLittleTemplate
		{
			get
			{
				return this._enrolFingerRightLittleTemplate;
			}
			set
			{
				this.ChangeProperty("EnrolFingerRightLittleTemplate", ref this._enrolFingerRightLittleTemplate, value);
			}
		}

		public byte[] VerifyFingerRightLittleImage
		{
			get
			{
				return this._verifyFingerRightLittleImage;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightLittleImage", ref this._verifyFingerRightLittleImage, value);
			}
		}

		public byte[] VerifyFingerRightLittleTemplate
		{
			get
			{
				return this._verifyFingerRightLittleTemplate;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightLittleTemplate", ref this._verifyFingerRightLittleTemplate, value);
			}
		}

		/// <summary>
		/// Right little match score.
		/// </summary>
		public int VerifyFingerRightLittleMatchScore
		{
			get
			{
				return this._verifyFingerRightLittleMatchScore;
			}
			set
			{
				this.ChangeProperty("VerifyFingerRightLittleMatchScore", ref this._verifyFingerRightLittleMatchScore, value);
			}
		}

		/// <summary>
		/// The right little finger is checked last in FirstAvailableVerifiedFingerprintPosition, so
		/// it is chosen only when no other finger is verified.
		/// </summary>
		public bool IsVerifiedFingerRightLittle
		{
			get
			{
				return this._verifyFingerRightLittleMatchScore > 0;
			}
		}

		/// <summary>
		/// Left thumb enrolment image, the first candidate FirstAvailableFingerprintEnrollmentImage
		/// returns.
		/// </summary>
		public byte[] EnrolFingerLeftThumbImage
		{
			get
			{
				return this._enrolFingerLeftThumbImage;
			}
			set
			{
				this.ChangeProperty("EnrolFingerLeftThumbImage", ref this._enrolFingerLeftThumbImage, value);
			}
		}

		/// <summary>
		/// Left thumb enrolment template, counted in FingerBiometricsEnrollmentLeftHandCount.
		/// </summary>
		public byte[] EnrolFingerLeftThumbTemplate
		{
			get
			{
				return this._enrolFingerLeftThumbTemplate;
			}
			set
			{
				this.ChangeProperty("EnrolFingerLeftThumbTemplate", ref this._enrolFingerLeftThumbTemplate, value);
			}
		}

		public byte[] VerifyFingerLeftThumbImage
		{
			get
			{
				return this._verifyFingerLeftThumbImage;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftThumbImage", ref this._verifyFingerLeftThumbImage, value);
			}
		}

		public byte[] VerifyFingerLeftThumbTemplate
		{
			get
			{
				return this._verifyFingerLeftThumbTemplate;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftThumbTemplate", ref this._verifyFingerLeftThumbTemplate, value);
			}
		}

		/// <summary>
		/// Left thumb match score.
		/// </summary>
		public int VerifyFingerLeftThumbMatchScore
		{
			get
			{
				return this._verifyFingerLeftThumbMatchScore;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftThumbMatchScore", ref this._verifyFingerLeftThumbMatchScore, value);
			}
		}

		/// <summary>
		/// When true, FirstAvailableVerifiedFingerprintPosition returns LeftThumb without checking
		/// any other finger.
		/// </summary>
		public bool IsVerifiedFingerLeftThumb
		{
			get
			{
				return this._verifyFingerLeftThumbMatchScore > 0;
			}
		}

		public byte[] EnrolFingerLeftIndexImage
		{
			get
			{
				return this._enrolFingerLeftIndexImage;
			}
			set
			{
				this.ChangeProperty("EnrolFingerLeftIndexImage", ref this._enrolFingerLeftIndexImage, value);
			}
		}

		/// <summary>
		/// Left index enrolment template.
		/// </summary>
		public byte[] EnrolFingerLeftIndexTemplate
		{
			get
			{
				return this._enrolFingerLeftIndexTemplate;
			}
			set
			{
				this.ChangeProperty("EnrolFingerLeftIndexTemplate", ref this._enrolFingerLeftIndexTemplate, value);
			}
		}

		public byte[] VerifyFingerLeftIndexImage
		{
			get
			{
				return this._verifyFingerLeftIndexImage;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftIndexImage", ref this._verifyFingerLeftIndexImage, value);
			}
		}

		public byte[] VerifyFingerLeftIndexTemplate
		{
			get
			{
				return this._verifyFingerLeftIndexTemplate;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftIndexTemplate", ref this._verifyFingerLeftIndexTemplate, value);
			}
		}

		/// <summary>
		/// Left index match score.
		/// </summary>
		public int VerifyFingerLeftIndexMatchScore
		{
			get
			{
				return this._verifyFingerLeftIndexMatchScore;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftIndexMatchScore", ref this._verifyFingerLeftIndexMatchScore, value);
			}
		}

		/// <summary>
		/// True only for a strictly positive left index score.
		/// </summary>
		public bool IsVerifiedFingerLeftIndex
		{
			get
			{
				return this._verifyFingerLeftIndexMatchScore > 0;
			}
		}

		public byte[] EnrolFingerLeftMiddleImage
		{
			get
			{
				return this._enrolFingerLeftMiddleImage;
			}
			set
			{
				this.ChangeProperty("EnrolFingerLeftMiddleImage", ref this._enrolFingerLeftMiddleImage, value);
			}
		}

		/// <summary>
		/// Left middle enrolment template.
		/// </summary>
		public byte[] EnrolFingerLeftMiddleTemplate
		{
			get
			{
				return this._enrolFingerLeftMiddleTemplate;
			}
			set
			{
				this.ChangeProperty("EnrolFingerLeftMiddleTemplate", ref this._enrolFingerLeftMiddleTemplate, value);
			}
		}

		public byte[] VerifyFingerLeftMiddleImage
		{
			get
			{
				return this._verifyFingerLeftMiddleImage;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftMiddleImage", ref this._verifyFingerLeftMiddleImage, value);
			}
		}

		public byte[] VerifyFingerLeftMiddleTemplate
		{
			get
			{
				return this._verifyFingerLeftMiddleTemplate;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftMiddleTemplate", ref this._verifyFingerLeftMiddleTemplate, value);
			}
		}

		/// <summary>
		/// Left middle match score.
		/// </summary>
		public int VerifyFingerLeftMiddleMatchScore
		{
			get
			{
				return this._verifyFingerLeftMiddleMatchScore;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftMiddleMatchScore", ref this._verifyFingerLeftMiddleMatchScore, value);
			}
		}

		/// <summary>
		/// True only for a strictly positive left middle score.
		/// </summary>
		public bool IsVerifiedFingerLeftMiddle
		{
			get
			{
				return this._verifyFingerLeftMiddleMatchScore > 0;
			}
		}

		public byte[] EnrolFingerLeftRingImage
		{
			get
			{
				return this._enrolFingerLeftRingImage;
			}
			set
			{
				this.ChangeProperty("EnrolFingerLeftRingImage", ref this._enrolFingerLeftRingImage, value);
			}
		}

		/// <summary>
		/// Left ring enrolment template, written through SetLeftFingerRingEnrollment.
		/// </summary>
		public byte[] EnrolFingerLeftRingTemplate
		{
			get
			{
				return this._enrolFingerLeftRingTemplate;
			}
			set
			{
				this.ChangeProperty("EnrolFingerLeftRingTemplate", ref this._enrolFingerLeftRingTemplate, value);
			}
		}

		public byte[] VerifyFingerLeftRingImage
		{
			get
			{
				return this._verifyFingerLeftRingImage;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftRingImage", ref this._verifyFingerLeftRingImage, value);
			}
		}

		public byte[] VerifyFingerLeftRingTemplate
		{
			get
			{
				return this._verifyFingerLeftRingTemplate;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftRingTemplate", ref this._verifyFingerLeftRingTemplate, value);
			}
		}

		/// <summary>
		/// Left ring match score.
		/// </summary>
		public int VerifyFingerLeftRingMatchScore
		{
			get
			{
				return this._verifyFingerLeftRingMatchScore;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftRingMatchScore", ref this._verifyFingerLeftRingMatchScore, value);
			}
		}

		/// <summary>
		/// True only for a strictly positive left ring score.
		/// </summary>
		public bool IsVerifiedFingerLeftRing
		{
			get
			{
				return this._verifyFingerLeftRingMatchScore > 0;
			}
		}

		public byte[] EnrolFingerLeftLittleImage
		{
			get
			{
				return this._enrolFingerLeftLittleImage;
			}
			set
			{
				this.ChangeProperty("EnrolFingerLeftLittleImage", ref this._enrolFingerLeftLittleImage, value);
			}
		}

		/// <summary>
		/// Left little enrolment template.
		/// </summary>
		public byte[] EnrolFingerLeftLittleTemplate
		{
			get
			{
				return this._enrolFingerLeftLittleTemplate;
			}
			set
			{
				this.ChangeProperty("EnrolFingerLeftLittleTemplate", ref this._enrolFingerLeftLittleTemplate, value);
			}
		}

		public byte[] VerifyFingerLeftLittleImage
		{
			get
			{
				return this._verifyFingerLeftLittleImage;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftLittleImage", ref this._verifyFingerLeftLittleImage, value);
			}
		}

		public byte[] VerifyFingerLeftLittleTemplate
		{
			get
			{
				return this._verifyFingerLeftLittleTemplate;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftLittleTemplate", ref this._verifyFingerLeftLittleTemplate, value);
			}
		}

		/// <summary>
		/// Left little match score.
		/// </summary>
		public int VerifyFingerLeftLittleMatchScore
		{
			get
			{
				return this._verifyFingerLeftLittleMatchScore;
			}
			set
			{
				this.ChangeProperty("VerifyFingerLeftLittleMatchScore", ref this._verifyFingerLeftLittleMatchScore, value);
			}
		}

		/// <summary>
		/// True only for a strictly positive left little score.
		/// </summary>
		public bool IsVerifiedFingerLeftLittle
		{
			get
			{
				return this._verifyFingerLeftLittleMatchScore > 0;
			}
		}

		/// <summary>
		/// The single finger override covers all ten fingers. It is set only through this property,
		/// because SetFingerVerification does not take an override flag.
		/// </summary>
		public bool VerifyFingerManualOverride
		{
			get
			{
				return this._verifyFingerManualOverride;
			}
			set
			{
				this.ChangeProperty("VerifyFingerManualOverride", ref this._verifyFingerManualOverride, value);
			}
		}

		/// <summary>
		/// Compares the number of non-null enrolment templates, 0 to 10, with the required count.
		/// </summary>
		public bool IsFingerBiometricsEnrolled(byte requiredEnrollmentCaptures)
		{
			// For example, with templates on the right thumb, right index and left thumb the count
			// is 3, so IsFingerBiometricsEnrolled(4) is false and (3) is true. A requirement of 0
			// is always met.
			return this.FingerBiometricsEnrollmentCount >= requiredEnrollmentCaptures;
		}

		/// <summary>
		/// Finger verification passes on the shared override, or when at least the required number
		/// of fingers have a positive score.
		/// </summary>
		public bool IsFingerBiometricsVerified(byte requiredVerificationCaptures)
		{
			// For example, with two fingers scoring above zero and the override false, a
			// requirement of 2 passes and 3 fails. A requirement of 0 passes with no captures at
			// all.
			return this.VerifyFingerManualOverride || this.FingerBiometricsVerificationCount >= requiredVerificationCaptures;
		}

		/// <summary>
		/// Static text for a passenger without enough fingerprint enrolment, built on each read
		/// with Environment.NewLine between the sentences.
		/// </summary>
		public static string FingerBiometricsNotEnrolledWarning
		{
			get
			{
				return "This passenger has not been enrolled for fingerprint biometrics!" + System.Environment.NewLine + "Please enroll the passenger and then perform the verification prior to boarding.";
			}
		}

		/// <summary>
		/// Static text for a fingerprint verification that has not passed.
		/// </summary>
		public static string FingerBiometricsNotVerifiedWarning
		{
			get
			{
				return "Fingerprint biometrics for this passenger has not been verified!" + System.Environment.NewLine + "Please perform the verification process prior to boarding.";
			}
		}

		/// <summary>
		/// Total enrolled fingers across both hands. It is the value IsFingerBiometricsEnrolled
		/// compares against.
		/// </summary>
		public byte FingerBiometricsEnrollmentCount
		{
			get
			{
				// Each hand contributes at most 5, so the sum is at most 10 and the cast back to
				// byte cannot overflow.
				return (byte) (this.FingerBiometricsEnrollmentRightHandCount + this.FingerBiometricsEnrollmentLeftHandCount);
			}
		}

		/// <summary>
		/// Counts right-hand fingers whose enrolment template is non-null. Enrolment images are not
		/// looked at.
		/// </summary>
		public byte FingerBiometricsEnrollmentRightHandCount
		{
			get
			{
				// The counter starts at zero and each of the five checks can add one, giving a
				// result from 0 to 5.
				byte c = 0;
				// The check is for null only, so an empty template array still counts as enrolled.
				if (this._enrolFingerRightThumbTemplate != null)
				{
					c++;
				}
				if (this._enrolFingerRightIndexTemplate != null)
				{
					c++;
				}
				if (this._enrolFingerRightMiddleTemplate != null)
				{
					c++;
				}
				if (this._enrolFingerRightRingTemplate != null)
				{
					c++;
				}
				if (this._enrolFingerRightLittleTemplate != null)
				{
					c++;
				}
				return c;
			}
		}

		/// <summary>
		/// Counts left-hand fingers whose enrolment template is non-null, in the same way as the
		/// right hand.
		/// </summary>
		public byte FingerBiometricsEnrollmentLeftHandCount
		{
			get
			{
				// The left-hand counter ranges from 0 to 5.
				byte c = 0;
				if (this._enrolFingerLeftThumbTemplate != null)
				{
					c++;
				}
				if (this._enrolFingerLeftIndexTemplate != null)
				{
					c++;
				}
				if (this._enrolFingerLeftMiddleTemplate != null)
				{
					c++;
				}
				if (this._enrolFingerLeftRingTemplate != null)
				{
					c++;
				}
				if (this._enrolFingerLeftLittleTemplate != null)
				{
					c++;
				}
				return c;
			}
		}

		/// <summary>
		/// Total verified fingers across both hands, the value IsFingerBiometricsVerified compares
		/// against.
		/// </summary>
		public byte FingerBiometricsVerificationCount
		{
			get
			{
				// The sum of two values from 0 to 5 fits in a byte.
				return (byte) (this.FingerBiometricsVerificationRightHandCount + this.FingerBiometricsVerificationLeftHandCount);
			}
		}

		/// <summary>
		/// Counts right-hand fingers whose match score is above zero, using the per-finger
		/// IsVerified properties.
		/// </summary>
		public byte FingerBiometricsVerificationRightHandCount
		{
			get
			{
				byte c = 0;
				// Each check reads only that finger's score. A finger can therefore count as
				// verified with no verification image stored.
				if (this.IsVerifiedFingerRightThumb)
				{
					c++;
				}
				if (this.IsVerifiedFingerRightIndex)
				{
					c++;
				}
				if (this.IsVerifiedFingerRightMiddle)
				{
					c++;
				}
				if (this.IsVerifiedFingerRightRing)
				{
					c++;
				}
				if (this.IsVerifiedFingerRightLittle)
				{
					c++;
				}
				return c;
			}
		}

		/// <summary>
		/// Counts left-hand fingers with a positive match score, from 0 to 5.
		/// </summary>
		public byte FingerBiometricsVerificationLeftHandCount
		{
			get
			{
				byte c = 0;
				// For example, positive scores on the left thumb and left ring only give a count
				// of 2.
				if (this.IsVerifiedFingerLeftThumb)
				{
					c++;
				}
				if (this.IsVerifiedFingerLeftIndex)
				{
					c++;
				}
				if (this.IsVerifiedFingerLeftMiddle)
				{
					c++;
				}
				if (this.IsVerifiedFingerLeftRing)
				{
					c++;
				}
				if (this.IsVerifiedFingerLeftLittle)
				{
					c++;
				}
				return c;
			}
		}

		/// <summary>
		/// Returns the first non-null enrolment image in a fixed order: left thumb through left
		/// little, then right thumb through right little.
		/// </summary>
		public byte[] FirstAvailableFingerprintEnrollmentImage
		{
			get
			{
				// Prioritise enrolled left hand fingerprints.
				if (this._enrolFingerLeftThumbImage != null)
				{
					// The left thumb wins whenever it has an image, even if other fingers were
					// enrolled earlier or later.
					return this._enrolFingerLeftThumbImage;
				}
				else if (this._enrolFingerLeftIndexImage != null)
				{
					return this._enrolFingerLeftIndexImage;
				}
				else if (this._enrolFingerLeftMiddleImage != null)
				{
					return this._enrolFingerLeftMiddleImage;
				}
				else if (this._enrolFingerLeftRingImage != null)
				{
					return this._enrolFingerLeftRingImage;
				}
				else if (this._enrolFingerLeftLittleImage != null)
				{
					return this._enrolFingerLeftLittleImage;
				}
				// Then try the right hand fingerprints.
				else if (this._enrolFingerRightThumbImage != null)
				{
					// The right hand is reached only when all five left-hand images are null.
					return this._enrolFingerRightThumbImage;
				}
				else if (this._enrolFingerRightIndexImage != null)
				{
					return this._enrolFingerRightIndexImage;
				}
				else if (this._enrolFingerRightMiddleImage != null)
				{
					return this._enrolFingerRightMiddleImage;
				}
				else if (this._enrolFingerRightRingImage != null)
				{
					return this._enrolFingerRightRingImage;
				}
				else if (this._enrolFingerRightLittleImage != null)
				{
					return this._enrolFingerRightLittleImage;
				}

				// Null is returned when no finger has an enrolment image. That can happen even
				// when the enrolment count is above zero, because the count looks only at
				// templates.
				return null;
			}
		}

		/// <summary>
		/// Returns the position of the first verified finger, searching left hand before right and
		/// thumb to little within each hand.
		/// </summary>
		public FingerPosition FirstAvailableVerifiedFingerprintPosition
		{
			get
			{
				// Prioritise verified left hand fingerprints.
				if (this.IsVerifiedFingerLeftThumb)
				{
					// For example, with positive scores on the left ring and right thumb, the left
					// thumb and the left index, middle and ring checks run in order and LeftRing
					// is returned.
					return FingerPosition.LeftThumb;
				}
				else if (this.IsVerifiedFingerLeftIndex)
				{
					return FingerPosition.LeftIndex;
				}
				else if (this.IsVerifiedFingerLeftMiddle)
				{
					return FingerPosition.LeftMiddle;
				}
				else if (this.IsVerifiedFingerLeftRing)
				{
					return FingerPosition.LeftRing;
				}
				else if (this.IsVerifiedFingerLeftLittle)
				{
					return FingerPosition.LeftLittle;
				}
				// Then try the right hand verified fingerprints.
				else if (this.IsVerifiedFingerRightThumb)
				{
					// The right hand is checked only when no left-hand finger has a positive
					// score.
					return FingerPosition.RightThumb;
				}
				else if (this.IsVerifiedFingerRightIndex)
				{
					return FingerPosition.RightIndex;
				}
				else if (this.IsVerifiedFingerRightMiddle)
				{
					return FingerPosition.RightMiddle;
				}
				else if (this.IsVerifiedFingerRightRing)
				{
					return FingerPosition.RightRing;
				}
				else if (this.IsVerifiedFingerRightLittle)
				{
					return FingerPosition.RightLittle;
				}

				// NotSet signals that no finger is verified. The shared manual override is not
				// considered here.
				return FingerPosition.NotSet;
			}
		}

		#region Public Biometric Methods (Face) ///////////////////////////////////////////////////////////////////

		/// <summary>
		/// Replaces all three face enrolment values together. Null arrays are accepted and leave
		/// the passenger not enrolled.
		/// </summary>
		public void SetFaceEnrollment(byte[] faceImage, byte[] faceTemplate, decimal quality)
		{
			this.EnrolFaceImage = faceImage;
			this.EnrolFaceTemplate = faceTemplate;
			// Each assignment goes through its property setter, so ChangeProperty runs once per
			// value.
			this.EnrolFaceQuality = quality;
		}

		/// <summary>
		/// Records one face verification attempt. The override is overwritten as well, so passing
		/// false clears an earlier override.
		/// </summary>
		public void SetFaceVerification(byte[] faceImage, decimal quality, decimal matchScore, bool manualOverride)
		{
			this.VerifyFaceImage = faceImage;
			this.VerifyFaceQuality = quality;
			this.VerifyFaceMatchScore = matchScore;
			// The override is assigned last. With true, IsFaceBiometricsVerified holds even when
			// the image is null or the score is zero.
			this.VerifyFaceManualOverride = manualOverride;
		}

		/// <summary>
		/// Clears face enrolment first and then face verification, returning all seven face values
		/// to their constructor defaults.
		/// </summary>
		public void ResetFaceBiometrics()
		{
			this.ResetFaceEnrollment();
			this.ResetFaceVerification();
		}

		/// <summary>
		/// Clears only the enrolment side. Verification values stay, so IsFaceBiometricsVerified
		/// can still be true after this call.
		/// </summary>
		public void ResetFaceEnrollment()
		{
			this.EnrolFaceImage = null;
			this.EnrolFaceTemplate = null;
			this.EnrolFaceQuality = 0M;
		}

		/// <summary>
		/// Clears the verification image, quality, score and override. Enrolment data is kept.
		/// </summary>
		public void ResetFaceVerification()
		{
			this.VerifyFaceImage = null;
			this.VerifyFaceQuality = 0M;
			this.VerifyFaceMatchScore = 0M;
			this.VerifyFaceManualOverride = false;
		}

		#endregion Public Biometric Methods (Face) ////////////////////////////////////////////////////////////////

		#region Public Biometric Methods (Fingerprints) ///////////////////////////////////////////////////////////

		/// <summary>
		/// Routes an enrolment capture to the matching finger. For NotSet, or a value matching none
		/// of the ten branches, nothing is stored.
		/// </summary>
		public void SetFingerEnrollment(TORVODEX.LorneLio.Enums.FingerPosition fingerIndex, byte[] fingerprintImage, byte[] fingerprintTemplate)
		{
			// The branches compare one value at a time, and exactly one helper runs for a matching
			// finger.
			if (fingerIndex == FingerPosition.LeftThumb)
			{
				this.SetFingerLeftThumbEnrollment(fingerprintImage, fingerprintTemplate);
			}
			else if (fingerIndex == FingerPosition.LeftIndex)
			{
				this.SetFingerLeftIndexEnrollment(fingerprintImage, fingerprintTemplate);
			}
			else if (fingerIndex == FingerPosition.LeftMiddle)
			{
				this.SetFingerLeftMiddleEnrollment(fingerprintImage, fingerprintTemplate);
			}
			else if (fingerIndex == FingerPosition.LeftRing)
			{
				// The left ring case calls the helper named SetLeftFingerRingEnrollment, which
				// writes the left ring enrolment image and template.
				this.SetLeftFingerRingEnrollment(fingerprintImage, fingerprintTemplate);
			}
			else if (fingerIndex == FingerPosition.LeftLittle)
			{
				this.SetFingerLeftLittleEnrollment(fingerprintImage, fingerprintTemplate);
			}
			else if (fingerIndex == FingerPosition.RightThumb)
			{
				this.SetFingerRightThumbEnrollment(fingerprintImage, fingerprintTemplate);
			}
			else if (fingerIndex == FingerPosition.RightIndex)
			{
				this.SetFingerRightIndexEnrollment(fingerprintImage, fingerprintTemplate);
			}
			else if (fingerIndex == FingerPosition.RightMiddle)
			{
				this.SetFingerRightMiddleEnrollment(fingerprintImage, fingerprintTemplate);
			}
			else if (fingerIndex == FingerPosition.RightRing)
			{
				this.SetFingerRightRingEnrollment(fingerprintImage, fingerprintTemplate);
			}
			else if (fingerIndex == FingerPosition.RightLittle)
			{
				// There is no final else, so an unmatched position returns without error or
				// change.
				this.SetFingerRightLittleEnrollment(fingerprintImage, fingerprintTemplate);
			}
		}

		/// <summary>
		/// Routes a verification capture and score to one finger. As with enrolment, an unmatched
		/// position changes nothing, and the shared override is left alone.
		/// </summary>
		public void SetFingerVerification(TORVODEX.LorneLio.Enums.FingerPosition fingerIndex, byte[] fingerprintImage, byte[] fingerprintTemplate, int matchScore)
		{
			if (fingerIndex == FingerPosition.LeftThumb)
			{
				this.SetFingerLeftThumbVerification(fingerprintImage, fingerprintTemplate, matchScore);
			}
			else if (fingerIndex == FingerPosition.LeftIndex)
			{
				this.SetFingerLeftIndexVerification(fingerprintImage, fingerprintTemplate, matchScore);
			}
			else if (fingerIndex == FingerPosition.LeftMiddle)
			{
				this.SetFingerLeftMiddleVerification(fingerprintImage, fingerprintTemplate, matchScore);
			}
			else if (fingerIndex == FingerPosition.LeftRing)
			{
				this.SetFingerLeftRingVerification(fingerprintImage, fingerprintTemplate, matchScore);
			}
			else if (fingerIndex == FingerPosition.LeftLittle)
			{
				this.SetFingerLeftLittleVerification(fingerprintImage, fingerprintTemplate, matchScore);
			}
			else if (fingerIndex == FingerPosition.RightThumb)
			{
				this.SetFingerRightThumbVerification(fingerprintImage, fingerprintTemplate, matchScore);
			}
			else if (fingerIndex == FingerPosition.RightIndex)
			{
				this.SetFingerRightIndexVerification(fingerprintImage, fingerprintTemplate, matchScore);
			}
			else if (fingerIndex == FingerPosition.RightMiddle)
			{
				this.SetFingerRightMiddleVerification(fingerprintImage, fingerprintTemplate, matchScore);
			}
			else if (fingerIndex == FingerPosition.RightRing)
			{
				this.SetFingerRightRingVerification(fingerprintImage, fingerprintTemplate, matchScore);
			}
			else if (fingerIndex == FingerPosition.RightLittle)
			{
				this.SetFingerRightLittleVerification(fingerprintImage, fingerprintTemplate, matchScore);
			}
		}

		/// <summary>
		/// With the default NotSet, clears enrolment and verification for all ten fingers and also
		/// the shared override. Naming one finger clears just that finger and keeps the override.
		/// </summary>
		public void ResetFingerBiometrics(TORVODEX.LorneLio.Enums.FingerPosition fingerIndex = FingerPosition.NotSet)
		{
			// NotSet is the "all fingers" signal here, unlike in the Set methods, where it stores
			// nothing.
			if (fingerIndex == FingerPosition.NotSet)
			{
				// Left Hand.
				this.ResetFingerLeftThumbBiometrics();
				this.ResetFingerLeftIndexBiometrics();
				this.ResetFingerLeftMiddleBiometrics();
				this.ResetFingerLeftRingBiometrics();
				this.ResetFingerLeftLittleBiometrics();

				// Right Hand.
				this.ResetFingerRightThumbBiometrics();
				this.ResetFingerRightIndexBiometrics();
				this.ResetFingerRightMiddleBiometrics();
				this.ResetFingerRightRingBiometrics();
				this.ResetFingerRightLittleBiometrics();

				// The override is cleared only in this all-fingers branch. After a single-finger
				// reset a prior override still makes IsFingerBiometricsVerified true.
				this.VerifyFingerManualOverride = false;
			}
			else if (fingerIndex == FingerPosition.LeftThumb)
			{
				this.ResetFingerLeftThumbBiometrics();
			}
			else if (fingerIndex == FingerPosition.LeftIndex)
			{
				this.ResetFingerLeftIndexBiometrics();
			}
			else if (fingerIndex == FingerPosition.LeftMiddle)
			{
				this.ResetFingerLeftMiddleBiometrics();
			}
			else if (fingerIndex == FingerPosition.LeftRing)
			{
				this.ResetFingerLeftRingBiometrics();
			}
			else if (fingerIndex == FingerPosition.LeftLittle)
			{
				this.ResetFingerLeftLittleBiometrics();
			}
			else if (fingerIndex == FingerPosition.RightThumb)
			{
				this.ResetFingerRightThumbBiometrics();
			}
			else if (fingerIndex == FingerPosition.RightIndex)
			{
				this.ResetFingerRightIndexBiometrics();
			}
			else if (fingerIndex == FingerPosition.RightMiddle)
			{
				this.ResetFingerRightMiddleBiometrics();
			}
			else if (fingerIndex == FingerPosition.RightRing)
			{
				this.ResetFingerRightRingBiometrics();
			}
			else if (fingerIndex == FingerPosition.RightLittle)
			{
				this.ResetFingerRightLittleBiometrics();
			}
		}

		/// <summary>
		/// Clears enrolment images and templates for all fingers with NotSet, or for one finger.
		/// Verification data and the override are not touched.
		/// </summary>
		public void ResetFingerEnrollment(TORVODEX.LorneLio.Enums.FingerPosition fingerIndex = FingerPosition.NotSet)
		{
			if (fingerIndex == FingerPosition.NotSet)
			{
				// Left Hand.
				this.ResetFingerLeftThumbEnrollment();
				this.ResetFingerLeftIndexEnrollment();
				this.ResetFingerLeftMiddleEnrollment();
				this.ResetFingerLeftRingEnrollment();
				this.ResetFingerLeftLittleEnrollment();

				// Right Hand.
				this.ResetFingerRightThumbEnrollment();
				this.ResetFingerRightIndexEnrollment();
				this.ResetFingerRightMiddleEnrollment();
				this.ResetFingerRightRingEnrollment();
				// No override reset happens here, because this method clears only enrolment.
				this.ResetFingerRightLittleEnrollment();
			}
			else if (fingerIndex == FingerPosition.LeftThumb)
			{
				this.ResetFingerLeftThumbEnrollment();
			}
			else if (fingerIndex == FingerPosition.LeftIndex)
			{
				this.ResetFingerLeftIndexEnrollment();
			}
			else if (fingerIndex == FingerPosition.LeftMiddle)
			{
				this.ResetFingerLeftMiddleEnrollment();
			}
			else if (fingerIndex == FingerPosition.LeftRing)
			{
				this.ResetFingerLeftRingEnrollment();
			}
			else if (fingerIndex == FingerPosition.LeftLittle)
			{
				this.ResetFingerLeftLittleEnrollment();
			}
			else if (fingerIndex == FingerPosition.RightThumb)
			{
				this.ResetFingerRightThumbEnrollment();
			}
			else if (fingerIndex == FingerPosition.RightIndex)
			{
				this.ResetFingerRightIndexEnrollment();
			}
			else if (fingerIndex == FingerPosition.RightMiddle)
			{
				this.ResetFingerRightMiddleEnrollment();
			}
			else if (fingerIndex == FingerPosition.RightRing)
			{
				this.ResetFingerRightRingEnrollment();
			}
			else if (fingerIndex == FingerPosition.RightLittle)
			{
				this.ResetFingerRightLittleEnrollment();
			}
		}

		/// <summary>
		/// Clears verification images, templates and scores for all fingers with NotSet, or for one
		/// finger. The all-fingers case also turns off the override.
		/// </summary>
		public void ResetFingerVerification(TORVODEX.LorneLio.Enums.FingerPosition fingerIndex = FingerPosition.NotSet)
		{
			if (fingerIndex == FingerPosition.NotSet)
			{
				// Left Hand.
				this.ResetFingerLeftThumbVerification();
				this.ResetFingerLeftIndexVerification();
				this.ResetFingerLeftMiddleVerification();
				this.ResetFingerLeftRingVerification();
				this.ResetFingerLeftLittleVerification();

				// Right Hand.
				this.ResetFingerRightThumbVerification();
				this.ResetFingerRightIndexVerification();
				this.ResetFingerRightMiddleVerification();
				this.ResetFingerRightRingVerification();
				this.ResetFingerRightLittleVerification();

				// After this, FingerBiometricsVerificationCount is 0 and
				// IsFingerBiometricsVerified is true only for a requirement of 0.
				this.VerifyFingerManualOverride = false;
			}
			else if (fingerIndex == FingerPosition.LeftThumb)
			{
				this.ResetFingerLeftThumbVerification();
			}
			else if (fingerIndex == FingerPosition.LeftIndex)
			{
				this.ResetFingerLeftIndexVerification();
			}
			else if (fingerIndex == FingerPosition.LeftMiddle)
			{
				this.ResetFingerLeftMiddleVerification();
			}
			else if (fingerIndex == FingerPosition.LeftRing)
			{
				this.ResetFingerLeftRingVerification();
			}
			else if (fingerIndex == FingerPosition.LeftLittle)
			{
				this.ResetFingerLeftLittleVerification();
			}
			else if (fingerIndex == FingerPosition.RightThumb)
			{
				this.ResetFingerRightThumbVerification();
			}
			else if (fingerIndex == FingerPosition.RightIndex)
			{
				this.ResetFingerRightIndexVerification();
			}
			else if (fingerIndex == FingerPosition.RightMiddle)
			{
				this.ResetFingerRightMiddleVerification();
			}
			else if (fingerIndex == FingerPosition.RightRing)
			{
				this.ResetFingerRightRingVerification();
			}
			else if (fingerIndex == FingerPosition.RightLittle)
			{
				this.ResetFingerRightLittleVerification();
			}
		}

		/// <summary>
		/// Returns the enrolment image for one finger through its property getter. NotSet, or an
		/// unmatched value, yields null.
		/// </summary>
		public byte[] GetFingerEnrollmentImage(TORVODEX.LorneLio.Enums.FingerPosition fingerIndex)
		{
			if (fingerIndex == FingerPosition.LeftThumb)
			{
				return this.EnrolFingerLeftThumbImage;
			}
			else if (fingerIndex == FingerPosition.LeftIndex)
			{
				return this.EnrolFingerLeftIndexImage;
			}
			else if (fingerIndex == FingerPosition.LeftMiddle)
			{
				return this.EnrolFingerLeftMiddleImage;
			}
			else if (fingerIndex == FingerPosition.LeftRing)
			{
				return this.EnrolFingerLeftRingImage;
			}
			else if (fingerIndex == FingerPosition.LeftLittle)
			{
				return this.EnrolFingerLeftLittleImage;
			}
			else if (fingerIndex == FingerPosition.RightThumb)
			{
				return this.EnrolFingerRightThumbImage;
			}
			else if (fingerIndex == FingerPosition.RightIndex)
			{
				return this.EnrolFingerRightIndexImage;
			}
			else if (fingerIndex == FingerPosition.RightMiddle)
			{
				return this.EnrolFingerRightMiddleImage;
			}
			else if (fingerIndex == FingerPosition.RightRing)
			{
				return this.EnrolFingerRightRingImage;
			}
			else if (fingerIndex == FingerPosition.RightLittle)
			{
				return this.EnrolFingerRightLittleImage;
			}

			// A null result does not tell a caller whether the position was unmatched or the
			// finger simply has no image.
			return null;
		}

		/// <summary>
		/// Returns one finger's enrolment template. A non-null result means that finger counts
		/// toward the enrolment total.
		/// </summary>
		public byte[] GetFingerEnrollmentTemplate(TORVODEX.LorneLio.Enums.FingerPosition fingerIndex)
		{
			if (fingerIndex == FingerPosition.LeftThumb)
			{
				return this.EnrolFingerLeftThumbTemplate;
			}
			else if (fingerIndex == FingerPosition.LeftIndex)
			{
				return this.EnrolFingerLeftIndexTemplate;
			}
			else if (fingerIndex == FingerPosition.LeftMiddle)
			{
				return this.EnrolFingerLeftMiddleTemplate;
			}
			else if (fingerIndex == FingerPosition.LeftRing)
			{
				return this.EnrolFingerLeftRingTemplate;
			}
			else if (fingerIndex == FingerPosition.LeftLittle)
			{
				return this.EnrolFingerLeftLittleTemplate;
			}
			else if (fingerIndex == FingerPosition.RightThumb)
			{
				return this.EnrolFingerRightThumbTemplate;
			}
			else if (fingerIndex == FingerPosition.RightIndex)
			{
				return this.EnrolFingerRightIndexTemplate;
			}
			else if (fingerIndex == FingerPosition.RightMiddle)
			{
				return this.EnrolFingerRightMiddleTemplate;
			}
			else if (fingerIndex == FingerPosition.RightRing)
			{
				return this.EnrolFingerRightRingTemplate;
			}
			else if (fingerIndex == FingerPosition.RightLittle)
			{
				return this.EnrolFingerRightLittleTemplate;
			}

			// Null is returned for NotSet, for an unmatched position, and for a finger with no
			// template.
			return null;
		}

		/// <summary>
		/// Returns one finger's verification image, or null.
		/// </summary>
		public byte[] GetFingerVerificationImage(TORVODEX.LorneLio.Enums.FingerPosition fingerIndex)
		{
			if (fingerIndex == FingerPosition.LeftThumb)
			{
				return this.VerifyFingerLeftThumbImage;
			}
			else if (fingerIndex == FingerPosition.LeftIndex)
			{
				return this.VerifyFingerLeftIndexImage;
			}
			else if (fingerIndex == FingerPosition.LeftMiddle)
			{
				return this.VerifyFingerLeftMiddleImage;
			}
			else if (fingerIndex == FingerPosition.LeftRing)
			{
				return this.VerifyFingerLeftRingImage;
			}
			else if (fingerIndex == FingerPosition.LeftLittle)
			{
				return this.VerifyFingerLeftLittleImage;
			}
			else if (fingerIndex == FingerPosition.RightThumb)
			{
				return this.VerifyFingerRightThumbImage;
			}
			else if (fingerIndex == FingerPosition.RightIndex)
			{
				return this.VerifyFingerRightIndexImage;
			}
			else if (fingerIndex == FingerPosition.RightMiddle)
			{
				return this.VerifyFingerRightMiddleImage;
			}
			else if (fingerIndex == FingerPosition.RightRing)
			{
				return this.VerifyFingerRightRingImage;
			}
			else if (fingerIndex == FingerPosition.RightLittle)
			{
				return this.VerifyFingerRightLittleImage;
			}

			// Null is returned for NotSet, for an unmatched position, and for a finger with no
			// verification image.
			return null;
		}

		/// <summary>
		/// Returns one finger's verification template, or null. Scores have no getter by position
		/// and are read through the per-finger properties.
		/// </summary>
		public byte[] GetFingerVerificationTemplate(TORVODEX.LorneLio.Enums.FingerPosition fingerIndex)
		{
			if (fingerIndex == FingerPosition.LeftThumb)
			{
				return this.VerifyFingerLeftThumbTemplate;
			}
			else if (fingerIndex == FingerPosition.LeftIndex)
			{
				return this.VerifyFingerLeftIndexTemplate;
			}
			else if (fingerIndex == FingerPosition.LeftMiddle)
			{
				return this.VerifyFingerLeftMiddleTemplate;
			}
			else if (fingerIndex == FingerPosition.LeftRing)
			{
				return this.VerifyFingerLeftRingTemplate;
			}
			else if (fingerIndex == FingerPosition.LeftLittle)
			{
				return this.VerifyFingerLeftLittleTemplate;
			}
			else if (fingerIndex == FingerPosition.RightThumb)
			{
				return this.VerifyFingerRightThumbTemplate;
			}
			else if (fingerIndex == FingerPosition.RightIndex)
			{
				return this.VerifyFingerRightIndexTemplate;
			}
			else if (fingerIndex == FingerPosition.RightMiddle)
			{
				return this.VerifyFingerRightMiddleTemplate;
			}
			else if (fingerIndex == FingerPosition.RightRing)
			{
				return this.VerifyFingerRightRingTemplate;
			}
			else if (fingerIndex == FingerPosition.RightLittle)
			{
				return this.VerifyFingerRightLittleTemplate;
			}

			// Null is returned for NotSet, for an unmatched position, and for a finger with no
			// verification template.
			return null;
		}

		#endregion Public Biometric Methods (Fingerprints) ////////////////////////////////////////////////////////

		#region Private Biometric Methods (Fingerprints) //////////////////////////////////////////////////////////

		/// <summary>
		/// Stores the right thumb enrolment image and template through their properties. Every
		/// Set*Enrollment helper below follows this pattern for its own finger.
		/// </summary>
		private void SetFingerRightThumbEnrollment(byte[] fingerprintImage, byte[] fingerprintTemplate)
		{
			this.EnrolFingerRightThumbImage = fingerprintImage;
			this.EnrolFingerRightThumbTemplate = fingerprintTemplate;
		}

		/// <summary>
		/// Stores the right thumb verification image, template and score. Only the score affects
		/// the verified checks.
		/// </summary>
		private void SetFingerRightThumbVerification(byte[] fingerprintImage, byte[] fingerprintTemplate, int matchScore)
		{
			this.VerifyFingerRightThumbImage = fingerprintImage;
			this.VerifyFingerRightThumbTemplate = fingerprintTemplate;
			this.VerifyFingerRightThumbMatchScore = matchScore;
		}

		/// <summary>
		/// Clears enrolment and then verification for the right thumb. The shared override is not
		/// touched.
		/// </summary>
		private void ResetFingerRightThumbBiometrics()
		{
			this.ResetFingerRightThumbEnrollment();
			this.ResetFingerRightThumbVerification();
		}

		/// <summary>
		/// Nulls the right thumb enrolment arrays, removing this finger from the enrolment count.
		/// </summary>
		private void ResetFingerRightThumbEnrollment()
		{
			this.EnrolFingerRightThumbImage = null;
			this.EnrolFingerRightThumbTemplate = null;
		}

		/// <summary>
		/// Nulls the right thumb verification arrays and sets the score to 0, which makes
		/// IsVerifiedFingerRightThumb false.
		/// </summary>
		private void ResetFingerRightThumbVerification()
		{
			this.VerifyFingerRightThumbImage = null;
			this.VerifyFingerRightThumbTemplate = null;
			this.VerifyFingerRightThumbMatchScore = 0;
		}

		/// <summary>
		/// Right index enrolment helper, reached from SetFingerEnrollment with RightIndex.
		/// </summary>
		private void SetFingerRightIndexEnrollment(byte[] fingerprintImage, byte[] fingerprintTemplate)
		{
			this.EnrolFingerRightIndexImage = fingerprintImage;
			this.EnrolFingerRightIndexTemplate = fingerprintTemplate;
		}

		/// <summary>
		/// Right index verification helper. A score of 0 passed here leaves the finger unverified.
		/// </summary>
		private void SetFingerRightIndexVerification(byte[] fingerprintImage, byte[] fingerprintTemplate, int matchScore)
		{
			this.VerifyFingerRightIndexImage = fingerprintImage;
			this.VerifyFingerRightIndexTemplate = fingerprintTemplate;
			this.VerifyFingerRightIndexMatchScore = matchScore;
		}

		/// <summary>
		/// Full reset for the right index: enrolment first, then verification.
		/// </summary>
		private void ResetFingerRightIndexBiometrics()
		{
			this.ResetFingerRightIndexEnrollment();
			this.ResetFingerRightIndexVerification();
		}

		private void ResetFingerRightIndexEnrollment()
		{
			this.EnrolFingerRightIndexImage = null;
			this.EnrolFingerRightIndexTemplate = null;
		}

		/// <summary>
		/// Resetting the score to 0 removes the right index from the verified count.
		/// </summary>
		private void ResetFingerRightIndexVerification()
		{
			this.VerifyFingerRightIndexImage = null;
			this.VerifyFingerRightIndexTemplate = null;
			this.VerifyFingerRightIndexMatchScore = 0;
		}

		/// <summary>
		/// Right middle enrolment helper.
		/// </summary>
		private void SetFingerRightMiddleEnrollment(byte[] fingerprintImage, byte[] fingerprintTemplate)
		{
			this.EnrolFingerRightMiddleImage = fingerprintImage;
			this.EnrolFingerRightMiddleTemplate = fingerprintTemplate;
		}

		/// <summary>
		/// Right middle verification helper.
		/// </summary>
		private void SetFingerRightMiddleVerification(byte[] fingerprintImage, byte[] fingerprintTemplate, int matchScore)
		{
			this.VerifyFingerRightMiddleImage = fingerprintImage;
			this.VerifyFingerRightMiddleTemplate = fingerprintTemplate;
			this.VerifyFingerRightMiddleMatchScore = matchScore;
		}

		/// <summary>
		/// Full reset for the right middle finger.
		/// </summary>
		private void ResetFingerRightMiddleBiometrics()
		{
			this.ResetFingerRightMiddleEnrollment();
			this.ResetFingerRightMiddleVerification();
		}

		private void ResetFingerRightMiddleEnrollment()
		{
			this.EnrolFingerRightMiddleImage = null;
			this.EnrolFingerRightMiddleTemplate = null;
		}

		private void ResetFingerRightMiddleVerification()
		{
			this.VerifyFingerRightMiddleImage = null;
			this.VerifyFingerRightMiddleTemplate = null;
			this.VerifyFingerRightMiddleMatchScore = 0;
		}

		/// <summary>
		/// Right ring enrolment helper.
		/// </summary>
		private void SetFingerRightRingEnrollment(byte[] fingerprintImage, byte[] fingerprintTemplate)
		{
			this.EnrolFingerRightRingImage = fingerprintImage;
			this.EnrolFingerRightRingTemplate = fingerprintTemplate;
		}

		/// <summary>
		/// Right ring verification helper.
		/// </summary>
		private void SetFingerRightRingVerification(byte[] fingerprintImage, byte[] fingerprintTemplate, int matchScore)
		{
			this.VerifyFingerRightRingImage = fingerprintImage;
			this.VerifyFingerRightRingTemplate = fingerprintTemplate;
			this.VerifyFingerRightRingMatchScore = matchScore;
		}

		/// <summary>
		/// Full reset for the right ring finger.
		/// </summary>
		private void ResetFingerRightRingBiometrics()
		{
			this.ResetFingerRightRingEnrollment();
			this.ResetFingerRightRingVerification();
		}

		private void ResetFingerRightRingEnrollment()
		{
			this.EnrolFingerRightRingImage = null;
			this.EnrolFingerRightRingTemplate = null;
		}

		private void ResetFingerRightRingVerification()
		{
			this.VerifyFingerRightRingImage = null;
			this.VerifyFingerRightRingTemplate = null;
			this.VerifyFingerRightRingMatchScore = 0;
		}

		/// <summary>
		/// Right little enrolment helper.
		/// </summary>
		private void SetFingerRightLittleEnrollment(byte[] fingerprintImage, byte[] fingerprintTemplate)
		{
			this.EnrolFingerRightLittleImage = fingerprintImage;
			this.EnrolFingerRightLittleTemplate = fingerprintTemplate;
		}

		/// <summary>
		/// Right little verification helper.
		/// </summary>
		private void SetFingerRightLittleVerification(byte[] fingerprintImage, byte[] fingerprintTemplate, int matchScore)
		{
			this.VerifyFingerRightLittleImage = fingerprintImage;
			this.VerifyFingerRightLittleTemplate = fingerprintTemplate;
			this.VerifyFingerRightLittleMatchScore = matchScore;
		}

		/// <summary>
		/// Full reset for the right little finger.
		/// </summary>
		private void ResetFingerRightLittleBiometrics()
		{
			this.ResetFingerRightLittleEnrollment();
			this.ResetFingerRightLittleVerification();
		}

		private void ResetFingerRightLittleEnrollment()
		{
			this.EnrolFingerRightLittleImage = null;
			this.EnrolFingerRightLittleTemplate = null;
		}

		private void ResetFingerRightLittleVerification()
		{
			this.VerifyFingerRightLittleImage = null;
			this.VerifyFingerRightLittleTemplate = null;
			this.VerifyFingerRightLittleMatchScore = 0;
		}

		/// <summary>
		/// Left thumb enrolment helper. Its image is the first one
		/// FirstAvailableFingerprintEnrollmentImage would return.
		/// </summary>
		private void SetFingerLeftThumbEnrollment(byte[] fingerprintImage, byte[] fingerprintTemplate)
		{
			this.EnrolFingerLeftThumbImage = fingerprintImage;
			this.EnrolFingerLeftThumbTemplate = fingerprintTemplate;
		}

		/// <summary>
		/// Left thumb verification helper. A positive score makes LeftThumb the first available
		/// verified position.
		/// </summary>
		private void SetFingerLeftThumbVerification(byte[] fingerprintImage, byte[] fingerprintTemplate, int matchScore)
		{
			this.VerifyFingerLeftThumbImage = fingerprintImage;
			this.VerifyFingerLeftThumbTemplate = fingerprintTemplate;
			this.VerifyFingerLeftThumbMatchScore = matchScore;
		}

		/// <summary>
		/// Full reset for the left thumb.
		/// </summary>
		private void ResetFingerLeftThumbBiometrics()
		{
			this.ResetFingerLeftThumbEnrollment();
			this.ResetFingerLeftThumbVerification();
		}

		private void ResetFingerLeftThumbEnrollment()
		{
			this.EnrolFingerLeftThumbImage = null;
			this.EnrolFingerLeftThumbTemplate = null;
		}

		private void ResetFingerLeftThumbVerification()
		{
			this.VerifyFingerLeftThumbImage = null;
			this.VerifyFingerLeftThumbTemplate = null;
			this.VerifyFingerLeftThumbMatchScore = 0;
		}

		/// <summary>
		/// Left index enrolment helper.
		/// </summary>
		private void SetFingerLeftIndexEnrollment(byte[] fingerprintImage, byte[] fingerprintTemplate)
		{
			this.EnrolFingerLeftIndexImage = fingerprintImage;
			this.EnrolFingerLeftIndexTemplate = fingerprintTemplate;
		}

		/// <summary>
		/// Left index verification helper.
		/// </summary>
		private void SetFingerLeftIndexVerification(byte[] fingerprintImage, byte[] fingerprintTemplate, int matchScore)
		{
			this.VerifyFingerLeftIndexImage = fingerprintImage;
			this.VerifyFingerLeftIndexTemplate = fingerprintTemplate;
			this.VerifyFingerLeftIndexMatchScore = matchScore;
		}

		/// <summary>
		/// Full reset for the left index finger.
		/// </summary>
		private void ResetFingerLeftIndexBiometrics()
		{
			this.ResetFingerLeftIndexEnrollment();
			this.ResetFingerLeftIndexVerification();
		}

		private void ResetFingerLeftIndexEnrollment()
		{
			this.EnrolFingerLeftIndexImage = null;
			this.EnrolFingerLeftIndexTemplate = null;
		}

		private void ResetFingerLeftIndexVerification()
		{
			this.VerifyFingerLeftIndexImage = null;
			this.VerifyFingerLeftIndexTemplate = null;
			this.VerifyFingerLeftIndexMatchScore = 0;
		}

		/// <summary>
		/// Left middle enrolment helper.
		/// </summary>
		private void SetFingerLeftMiddleEnrollment(byte[] fingerprintImage, byte[] fingerprintTemplate)
		{
			this.EnrolFingerLeftMiddleImage = fingerprintImage;
			this.EnrolFingerLeftMiddleTemplate = fingerprintTemplate;
		}

		/// <summary>
		/// Left middle verification helper.
		/// </summary>
		private void SetFingerLeftMiddleVerification(byte[] fingerprintImage, byte[] fingerprintTemplate, int matchScore)
		{
			this.VerifyFingerLeftMiddleImage = fingerprintImage;
			this.VerifyFingerLeftMiddleTemplate = fingerprintTemplate;
			this.VerifyFingerLeftMiddleMatchScore = matchScore;
		}

		/// <summary>
		/// Full reset for the left middle finger.
		/// </summary>
		private void ResetFingerLeftMiddleBiometrics()
		{
			this.ResetFingerLeftMiddleEnrollment();
			this.ResetFingerLeftMiddleVerification();
		}

		private void ResetFingerLeftMiddleEnrollment()
		{
			this.EnrolFingerLeftMiddleImage = null;
			this.EnrolFingerLeftMiddleTemplate = null;
		}

		private void ResetFingerLeftMiddleVerification()
		{
			this.VerifyFingerLeftMiddleImage = null;
			this.VerifyFingerLeftMiddleTemplate = null;
			this.VerifyFingerLeftMiddleMatchScore = 0;
		}

		/// <summary>
		/// Left ring enrolment helper, called from SetFingerEnrollment for LeftRing. It writes the
		/// left ring image and template like its siblings.
		/// </summary>
		private void SetLeftFingerRingEnrollment(byte[] fingerprintImage, byte[] fingerprintTemplate)
		{
			this.EnrolFingerLeftRingImage = fingerprintImage;
			this.EnrolFingerLeftRingTemplate = fingerprintTemplate;
		}

		/// <summary>
		/// Left ring verification helper.
		/// </summary>
		private void SetFingerLeftRingVerification(byte[] fingerprintImage, byte[] fingerprintTemplate, int matchScore)
		{
			this.VerifyFingerLeftRingImage = fingerprintImage;
			this.VerifyFingerLeftRingTemplate = fingerprintTemplate;
			this.VerifyFingerLeftRingMatchScore = matchScore;
		}

		/// <summary>
		/// Full reset for the left ring finger.
		/// </summary>
		private void ResetFingerLeftRingBiometrics()
		{
			this.ResetFingerLeftRingEnrollment();
			this.ResetFingerLeftRingVerification();
		}

		private void ResetFingerLeftRingEnrollment()
		{
			this.EnrolFingerLeftRingImage = null;
			this.EnrolFingerLeftRingTemplate = null;
		}

		private void ResetFingerLeftRingVerification()
		{
			this.VerifyFingerLeftRingImage = null;
			this.VerifyFingerLeftRingTemplate = null;
			this.VerifyFingerLeftRingMatchScore = 0;
		}

		/// <summary>
		/// Left little enrolment helper.
		/// </summary>
		private void SetFingerLeftLittleEnrollment(byte[] fingerprintImage, byte[] fingerprintTemplate)
		{
			this.EnrolFingerLeftLittleImage = fingerprintImage;
			this.EnrolFingerLeftLittleTemplate = fingerprintTemplate;
		}

		/// <summary>
		/// Left little verification helper.
		/// </summary>
		private void SetFingerLeftLittleVerification(byte[] fingerprintImage, byte[] fingerprintTemplate, int matchScore)
		{
			this.VerifyFingerLeftLittleImage = fingerprintImage;
			this.VerifyFingerLeftLittleTemplate = fingerprintTemplate;
			this.VerifyFingerLeftLittleMatchScore = matchScore;
		}

		/// <summary>
		/// Full reset for the left little finger.
		/// </summary>
		private void ResetFingerLeftLittleBiometrics()
		{
			this.ResetFingerLeftLittleEnrollment();
			this.ResetFingerLeftLittleVerification();
		}

		private void ResetFingerLeftLittleEnrollment()
		{
			this.EnrolFingerLeftLittleImage = null;
			this.EnrolFingerLeftLittleTemplate = null;
		}

		/// <summary>
		/// Clears the left little verification arrays and zeroes its score, completing the
		/// per-finger reset set used by the public dispatchers.
		/// </summary>
		private void ResetFingerLeftLittleVerification()
		{
			this.VerifyFingerLeftLittleImage = null;
			this.VerifyFingerLeftLittleTemplate = null;
			this.VerifyFingerLeftLittleMatchScore = 0;
		}

		#endregion Private Biometric Methods (Fingerprints) ///////////////////////////////////////////////////////
	}
}
