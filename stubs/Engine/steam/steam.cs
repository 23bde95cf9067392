// Stand-in for the Steamworks API's types: only the members that Module1 uses.

internal struct ISteamApps { }

internal struct ISteamClient { }

internal struct ISteamFriends { }

internal struct ISteamRemoteStorage { }

internal struct ISteamUser { }

internal struct ISteamUserStats { }

internal struct ISteamUtils { }

internal struct CCallbackBase { }

