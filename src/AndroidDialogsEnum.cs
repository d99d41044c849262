/*
 * Declares enums for activity result codes, dialog results and months, with RESULT_OK at -1 and
 * AndroidMonth numbered 0 for January to 11.
 */
using UnityEngine;



public enum AdroidActivityResultCodes: int  {
	RESULT_OK					= -1,
	RESULT_CANCELED 			= 0,
	RESULT_FIRST_USER 			= 1
}

public enum AndroidDialogResult: int  {
		YES 		= 0,
		NO 			= 1,
		RATED 		= 2,
		REMIND 		= 3,
		DECLINED 	= 4,
		CLOSED 		= 5
	}
public enum AndroidMonth {
	JANUARY 	= 0,
	FEBRUARY 	= 1,
	MARCH 		= 2,
	APRIL 		= 3,
	MAY 		= 4,
	JUNE 		= 5,
	JULY 		= 6,
	AUGUST 		= 7,
	SEPTEMBER 	= 8,
	OCTOBER 	= 9,
	NOVEMBER 	= 10,
	DECEMBER 	= 11
	}
