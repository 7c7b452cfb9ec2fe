/*
 * Severity levels numbered implicitly from zero: EET_FATAL 0 through EET_NONE 4.
 */
namespace com.privilio.CxF3ZenviraLiveV1 {
public enum elmx_error_type {
	EET_FATAL,
	EET_ERROR,
	EET_WARNING,
	EET_NOTE,
	EET_NONE
}

}
