/*
 * Event kinds numbered implicitly: EXE_EOM is 0, and EXE_LAST_XML_EVENT, the final entry, is 12.
 */
namespace com.privilio.CxF3ZenviraLiveV1 {
public enum elxp_xml_event {
	EXE_EOM,
	EXE_UNKNOWN,
	EXE_FATAL_ERROR,
	EXE_BADLY_FORMED,
	EXE_START_TAG_END,
	EXE_CDATA,
	EXE_ELEMENT_END,
	EXE_TOKEN,
	EXE_XSI_TYPE,
	EXE_XSI_NIL,
	EXE_XSI_SCHEMALOCATION,
	EXE_XSI_NONAMESPACESCHEMALOCATION,
	EXE_LAST_XML_EVENT
}

}
