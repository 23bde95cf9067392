// Stand-in for Irrlicht's core::map (a red-black tree), written from Module1's callers.
// Map layout (32-bit): root node pointer at 0, size at 4. Node layout: left child at 0, right child
// at 4, parent at 8, key at 12 (a string, 16 bytes, or a 32-bit value), value after the key, then
// the red flag byte (offset shown by each map's SetRed/SetBlack helpers). The engine's code reads
// the root as a full 64-bit pointer (FindDeviceNode and the other finds), and nothing of it reads
// the size, so the size at 4 is left 0.
internal unsafe partial class Module1
{
    // find(key) for maps keyed by stringc.
    internal static irr.core.oq.os* AchievementMapFind(irr.core.oq* map, irr.core.et* key) => (irr.core.oq.os*)IrrMapFind(map, key);

    internal static irr.core.pg.ph* SoundSetMapFind(irr.core.pg* map, irr.core.et* key) => (irr.core.pg.ph*)IrrMapFind(map, key);

    internal static irr.core.pj.pk* CharacterSoundMapFind(irr.core.pj* map, irr.core.et* key) => (irr.core.pj.pk*)IrrMapFind(map, key);

    internal static irr.core.sq.sr* ButtonNameMapFind(irr.core.sq* map, irr.core.et* key) => (irr.core.sq.sr*)IrrMapFind(map, key);

    // insert(key, value).
    internal static bool SoundSetMapInsert(irr.core.pg* map, irr.core.et* key, irr.core.pj** value)
    {
        // Node: key at 12, the 4-byte value at 28, red flag at 32.
        byte* node = IrrMapNewNode(36, key);
        *(int*)(node + 28) = *(int*)value;
        return IrrMapInsertNode(map, node, 32, &IrrMapCompareStringC, true);
    }

    internal static bool CharacterSoundMapInsert(irr.core.pj* map, irr.core.et* key, CharacterSound* value)
    {
        // Node: key at 12, the 64-byte CharacterSound at 28 (copied through CopyCharacterSound), red flag at 92.
        byte* node = IrrMapNewNode(96, key);
        CopyCharacterSound((CharacterSound*)(node + 28), value);
        return IrrMapInsertNode(map, node, 92, &IrrMapCompareStringC, true);
    }

    // clear(): every node is freed with the strings it owns, and the map is left empty.
    internal static void AchievementMapClear(irr.core.oq* map) => IrrMapClear(map, 12);

    internal static void StatMapClear(irr.core.ou* map) => IrrMapClear(map, 12);

    internal static void CharacterMapClear(irr.core.pe* map) => IrrMapClear(map, 12);

    internal static void SoundSetMapClear(irr.core.pg* map) => IrrMapClear(map, 12);

    internal static void DefineMapClearAll(irr.core.wk* map) => IrrMapClear(map, 12, 28);

    internal static void TieDescriptionMapClear(irr.core.tl* map)
    {
        // int key at 12, TieDescription at 16 with narrow strings at 4 and 20 and wide strings at 36 and 52 (see Assign).
        IrrMapClear(map, 20, 36, 52, 68);
    }

    /// <summary>find(key) for maps keyed by stringc: the node whose key equals key, or null.</summary>
    private static byte* IrrMapFind(void* map, irr.core.et* key)
    {
        byte* node = (byte*)(nint)(*(uint*)map);
        while (node != null)
        {
            int order = IrrStringCompare(key, node + 12, 1);
            if (order == 0) return node;
            node = order < 0 ? IrrMapLeft(node) : IrrMapRight(node);
        }
        return null;
    }

    /// <summary>A zeroed node of the given size; a stringc key, when given, is copied in at 12.</summary>
    private static byte* IrrMapNewNode(uint size, irr.core.et* key)
    {
        byte* node = (byte*)@new(size);
        for (uint i = 0; i < size; i++) node[i] = 0;
        if (key != null)
        {
            Assign((irr.core.et*)(node + 12), key);
        }
        return node;
    }

    // Key orders for IrrMapInsertNode (keys at 12 of each node).
    private static int IrrMapCompareStringC(byte* a, byte* b) => IrrStringCompare(a, b, 1);

    private static int IrrMapCompareStringW(byte* a, byte* b) => IrrStringCompare(a, b, 2);

    private static int IrrMapCompareUInt(byte* a, byte* b)
    {
        uint x = *(uint*)a;
        uint y = *(uint*)b;
        return x == y ? 0 : (x < y ? -1 : 1);
    }

    private static byte* IrrMapLeft(byte* node) => (byte*)(nint)(*(uint*)node);
    private static byte* IrrMapRight(byte* node) => (byte*)(nint)(*(uint*)(node + 4));
    private static byte* IrrMapParent(byte* node) => (byte*)(nint)(*(uint*)(node + 8));
    private static void IrrMapSetLeft(byte* node, byte* child) => *(uint*)node = (uint)(nint)child;
    private static void IrrMapSetRight(byte* node, byte* child) => *(uint*)(node + 4) = (uint)(nint)child;
    private static void IrrMapSetParent(byte* node, byte* parent) => *(uint*)(node + 8) = (uint)(nint)parent;

    /// <summary>
    /// Links the node in by its key (compare orders the keys at 12) and rebalances. A key already
    /// present is refused: the node is freed, with its key string when keyIsString, and false returned.
    /// </summary>
    private static bool IrrMapInsertNode(void* map, byte* node, int red, delegate*<byte*, byte*, int> compare, bool keyIsString)
    {
        byte* parent = null;
        byte* current = (byte*)(nint)(*(uint*)map);
        int order = 0;
        while (current != null)
        {
            order = compare(node + 12, current + 12);
            if (order == 0)
            {
                if (keyIsString) IrrStringFree(node + 12);
                delete(node);
                return false;
            }
            parent = current;
            current = order < 0 ? IrrMapLeft(current) : IrrMapRight(current);
        }
        IrrMapSetParent(node, parent);
        if (parent == null) *(uint*)map = (uint)(nint)node;
        else if (order < 0) IrrMapSetLeft(parent, node);
        else IrrMapSetRight(parent, node);

        node[red] = 1;
        while (IrrMapParent(node) != null && IrrMapParent(node)[red] != 0)
        {
            byte* p = IrrMapParent(node);
            byte* g = IrrMapParent(p);
            if (p == IrrMapLeft(g))
            {
                byte* uncle = IrrMapRight(g);
                if (uncle != null && uncle[red] != 0)
                {
                    p[red] = 0; uncle[red] = 0; g[red] = 1;
                    node = g;
                    continue;
                }
                if (node == IrrMapRight(p))
                {
                    node = p;
                    IrrMapRotateLeft(map, node);
                    p = IrrMapParent(node);
                }
                p[red] = 0; g[red] = 1;
                IrrMapRotateRight(map, g);
            }
            else
            {
                byte* uncle = IrrMapLeft(g);
                if (uncle != null && uncle[red] != 0)
                {
                    p[red] = 0; uncle[red] = 0; g[red] = 1;
                    node = g;
                    continue;
                }
                if (node == IrrMapLeft(p))
                {
                    node = p;
                    IrrMapRotateRight(map, node);
                    p = IrrMapParent(node);
                }
                p[red] = 0; g[red] = 1;
                IrrMapRotateLeft(map, g);
            }
        }
        ((byte*)(nint)(*(uint*)map))[red] = 0;
        return true;
    }

    private static void IrrMapRotateLeft(void* map, byte* x)
    {
        byte* y = IrrMapRight(x);
        IrrMapSetRight(x, IrrMapLeft(y));
        if (IrrMapLeft(y) != null) IrrMapSetParent(IrrMapLeft(y), x);
        IrrMapReplaceChild(map, x, y);
        IrrMapSetLeft(y, x);
        IrrMapSetParent(x, y);
    }

    private static void IrrMapRotateRight(void* map, byte* x)
    {
        byte* y = IrrMapLeft(x);
        IrrMapSetLeft(x, IrrMapRight(y));
        if (IrrMapRight(y) != null) IrrMapSetParent(IrrMapRight(y), x);
        IrrMapReplaceChild(map, x, y);
        IrrMapSetRight(y, x);
        IrrMapSetParent(x, y);
    }

    private static void IrrMapReplaceChild(void* map, byte* x, byte* y)
    {
        byte* parent = IrrMapParent(x);
        IrrMapSetParent(y, parent);
        if (parent == null) *(uint*)map = (uint)(nint)y;
        else if (x == IrrMapLeft(parent)) IrrMapSetLeft(parent, y);
        else IrrMapSetRight(parent, y);
    }

    /// <summary>clear(): frees every node with the strings it holds at the given node offsets.</summary>
    private static void IrrMapClear(void* map, params int[] stringOffsets)
    {
        IrrMapFreeNodes((byte*)(nint)(*(uint*)map), stringOffsets);
        *(uint*)map = 0;
        *(uint*)((byte*)map + 4) = 0;
    }

    private static void IrrMapFreeNodes(byte* node, int[] stringOffsets)
    {
        if (node == null) return;
        IrrMapFreeNodes(IrrMapLeft(node), stringOffsets);
        IrrMapFreeNodes(IrrMapRight(node), stringOffsets);
        foreach (int offset in stringOffsets) IrrStringFree(node + offset);
        delete(node);
    }
}
