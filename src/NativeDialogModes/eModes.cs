/*
 * Two dialog modes, with WEBVIEW_DIALOG_MODE pinned to 0.
 */
namespace NativeDialogModes
{
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE=0,
		FAST_APP_SWITCH_SHARE_DIALOG,
	}
}
