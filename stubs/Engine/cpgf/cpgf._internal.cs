// Stand-in for cpgf's _internal types: only the members that Module1 uses.
namespace cpgf._internal;

internal struct im { }

internal struct fs { }

internal struct aac { }

internal struct kq { }

internal struct dq { }

internal struct zz { }

internal struct zy { }

internal struct kp { }

internal struct ko { }

internal struct jk { }

internal struct il { }

internal struct ik { }

internal struct fr { }

internal struct fq { }

internal struct dv { }

internal struct ds { }

internal struct dr { }

internal struct ck { }

internal struct ci { }

