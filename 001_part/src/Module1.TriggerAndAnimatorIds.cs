// Scene node type ids (four ASCII letters packed low byte first, as WidgetGetObjectType packs
// 'urln') and custom animator type ids (the factory's types run from 1000 to 1014, see uxl) that
// Module1.18 to Module1.22 use first.
internal unsafe partial class Module1
{
	internal const int GUIDE_OBJECT_ID = 'g' | ('u' << 8) | ('i' << 16) | ('d' << 24);
	internal const int OBJECTIVE_ID = 'o' | ('b' << 8) | ('j' << 16) | ('v' << 24);
	internal const int TRIGGER_EVENT_OBJECT_ID = 't' | ('r' << 8) | ('e' << 16) | ('v' << 24);
	internal const int WAYPOINT_OBJECT_ID = 'w' | ('a' << 8) | ('y' << 16) | ('p' << 24);

	internal const int ESNAT_ROTATE_TOWARDS = 1007;
	internal const int ESNAT_ANIMATE_TEXTURE = 1008;
	internal const int ESNAT_ANIMATE_COLOR = 1009;
	internal const int ESNAT_ANIMATE_FRAME = 1010;
	internal const int ESNAT_PARENT_TO_OBJECT = 1011;
	internal const int ESNAT_PHYSICS_FORCE = 1012;
	internal const int ESNAT_SWIM_SPLINE = 1013;
	internal const int ESNAT_ANIMATE_UV = 1014;

	// At-exit cleanups registered by xfl and xft; the statics they would release are not shown.
	internal static void xfm()
	{
	}

	internal static void xfu()
	{
	}
}
