// Stand-in for the member-function types (namespace f) that cpgf callbacks bind: only the members that Module1 uses.
namespace f;

internal struct yx { }

internal struct ys { }

internal struct yr { }

internal struct yn { }

internal struct mp { }

internal struct mo { }

internal struct lx { }

internal struct la { }

internal struct anh { }

internal struct acn { }

internal struct acm { }

internal struct acl { }

internal struct ack { }

internal struct acj { }

internal struct aci { }

internal struct ach { }

internal struct acg { }

