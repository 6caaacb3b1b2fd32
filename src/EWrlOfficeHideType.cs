/*
 * Zero is the default; the other values are single bits that can be OR'd together.
 */
namespace BrineNex
{
	public enum EWrlOfficeHideType
	{
		
		OFFICEHIDETYPE_DEFAULT = 0,
		
		OFFICEHIDETYPE_MAINMENU = 1,
		
		OFFICEHIDETYPE_NORMAILTOOLBAR = 2,
		
		OFFICEHIDETYPE_FORMATTOOLBAR = 4,
		
		OFFICEHIDETYPE_STATUS = 8,
		
		OFFICEHIDETYPE_RIGHTMENU = 16,
	}
}
