/*
 * Zero means no code; every other value is a distinct single bit, so codes can be combined with
 * bitwise OR and tested by masking.
 */
namespace BrineNex
{
	public enum EWrlControlCode
	{
		
		CONTROLCODE_UNKNOWN = 0,
		
		CONTROLCODE_CLOSE = 1,
		
		CONTROLCODE_FULLSCREEN = 2,
		
		CONTROLCODE_AUTOHIDE = 4,
		
		CONTROLCODE_SHOWRESTORE = 8,
		
		CONTROLCODE_FITCLIENT = 16,
		
		CONTROLCODE_FORCEHIDE = 32,
		
		CONTROLCODE_TRANSPARENT = 64,
		
		CONTROLCODE_KILLAPP = 128,
	}
}
