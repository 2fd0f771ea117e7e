/*
 * Byte-backed button-set and icon codes, numbered up from 0x00; the button sets run to 0x05 and
 * the icons to 0x08.
 */
namespace Utility
{
	public enum EnumBtnType : byte
	{
		BTN_OKONLY		= 0x00,
		BTN_OK_CAN		= 0x01,
		BTN_ABORT		= 0x02,
		BTN_YESNO_CAN	= 0x03,
		BTN_YESNO		= 0x04,
		BTN_RETRY_CAN	= 0x05,
	}

	public enum EnumIconType : byte
	{
		ICON_ASTERISK		= 0x00,
		ICON_ERROR			= 0x01,
		ICON_EXCLAMATION	= 0x02,
		ICON_HAND			= 0x03,
		ICON_INFOMATION		= 0x04,
		ICON_QUESTION		= 0x05,
		ICON_WARNING		= 0x06,
		ICON_WINLOGO		= 0x07,
		ICON_APPLICATION	= 0x08,
	}
}
