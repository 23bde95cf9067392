// Stand-in for cpgf's callback_internal types: only the members that Module1 uses.
namespace cpgf.callback_internal;

internal struct bs { }

internal struct kg { }

internal struct ib { }

internal struct lt { }

internal struct ValueCallback { }

internal struct zr { }

internal struct VoidCallbackList { }

