// Copy constructors of the engine's records, used when arrays build elements in place: each record
// is built as a copy of another. Records that hold strings start zeroed and are then filled through
// their assignment helper, so every string gets a buffer of its own; plain records are copied whole.
internal unsafe partial class Module1
{
    private static void ZeroRecord(void* record, int size)
    {
        for (int i = 0; i < size; i++) ((byte*)record)[i] = 0;
    }

    internal static CGUILevelSelectScreen.LevelDetails* Construct(CGUILevelSelectScreen.LevelDetails* self, CGUILevelSelectScreen.LevelDetails* other)
    {
        // Four strings, an int, a float and a byte at 72 (see Assign).
        ZeroRecord(self, 76);
        return Assign(self, other);
    }

    internal static CGUIWorkshopScreen.LevelDetails* Construct(CGUIWorkshopScreen.LevelDetails* self, CGUIWorkshopScreen.LevelDetails* other)
    {
        // Seven strings and two ints, 120 bytes (see CopyLevelDetails).
        ZeroRecord(self, 120);
        return CopyLevelDetails(self, other);
    }

    internal static LanguageManager.LanguageDescription* Construct(LanguageManager.LanguageDescription* self, LanguageManager.LanguageDescription* other)
    {
        // 156 bytes (see Assign).
        ZeroRecord(self, 156);
        return Assign(self, other);
    }

    internal static TieDescription* Construct(TieDescription* self, TieDescription* other)
    {
        // Strings at 4, 20, 36 and 52 (see Assign); the node layout of TieManager's map gives 68 bytes.
        ZeroRecord(self, 68);
        return Assign(self, other);
    }

    internal static InputInfo* Construct(InputInfo* self, InputInfo* other)
    {
        *self = *other;
        return self;
    }

    internal static irr.scene.SParticle* Construct(irr.scene.SParticle* self, irr.scene.SParticle* other)
    {
        *self = *other;
        return self;
    }

    internal static SShadowLight* Construct(SShadowLight* self, SShadowLight* other)
    {
        *self = *other;
        return self;
    }

    internal static SDefineExp* Construct(SDefineExp* self, SDefineExp* other)
    {
        *self = *other;
        return self;
    }

    internal static SpriteInfo* Construct(SpriteInfo* self, SpriteInfo* other)
    {
        *self = *other;
        return self;
    }
}
