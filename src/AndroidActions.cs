/// <summary>
/// Declares four Android enums: camera capture type, license check result, and the
/// AN_PlusBtnAnnotation and AN_PlusBtnSize options, each member with an explicit integer value.
/// </summary>
public enum AN_CameraCaptureType
{
	Thumbnail									= 0,
	FullSizePhoto						 	= 1
}

public enum AN_LicenseRequestResult
{
	/// <summary>
	/// Results run from 0 to 9 with no gaps, and only RESULT_LICENSED is 0.
	/// </summary>
	RESULT_LICENSED							    = 0,
	RESULT_RETRY									= 1,
	RESULT_NOT_LICENSED							= 2,
	ERROR_CHECK_IN_PROGRESS						= 3,
	ERROR_INVALID_PACKAGE_NAME					= 4,
	ERROR_INVALID_PUBLIC_KEY					= 5,
	ERROR_MISSING_PERMISSION					= 6,
	ERROR_NON_MATCHING_UID						= 7,
	ERROR_NOT_MARKET_MANAGED					= 8,
	ERROR_UNKNOWN								= 9
}

public enum AN_PlusBtnAnnotation
{
	ANNOTATION_NONE								 = 0,
	ANNOTATION_BUBBLE							 = 1,
	ANNOTATION_INLINE							 = 2
}

public enum AN_PlusBtnSize
{
	SIZE_SMALL								= 0,
	SIZE_MEDIUM								= 1,
	SIZE_TALL								= 2,
	SIZE_STANDARD							= 3
}
