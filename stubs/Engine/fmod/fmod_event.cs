// Stand-in for FMOD Designer's event API types (namespace FMOD): only the members that Module1 uses.
namespace FMOD;

internal struct Event { }

internal struct EventSystem { }

internal struct EventProject { }

internal struct EventParameter { }

internal struct EventGroup { }

internal struct EventCategory { }

