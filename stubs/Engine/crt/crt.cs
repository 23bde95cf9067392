// Stand-in for the C runtime's and Windows' types: only the members that Module1 uses.

internal struct _iobuf { }

internal struct _s__ThrowInfo { }

internal struct _stat64i32 { }

internal struct _EXCEPTION_POINTERS { }

internal struct HINSTANCE__ { }

internal struct HWND__ { }

internal struct tagMSG { }

internal struct tagRECT { }

internal struct _LARGE_INTEGER { }

internal struct _OSVERSIONINFOA { }

internal struct _RTL_CRITICAL_SECTION { }

internal struct _SECURITY_ATTRIBUTES { }

internal struct _XINPUT_STATE { }

internal struct _XINPUT_VIBRATION { }

