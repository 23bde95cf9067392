// Stand-in for cpgf's callbacks and connection chains used by the physics objects, the game's
// managers and the player's body, written from Module1's callers; the layouts and helpers are those
// of Module1.Cpgf.cs.
internal unsafe partial class Module1
{
    /// <summary>Calls the PhysicsObject's callback (at +272) with the object as its argument.</summary>
    internal static void CallbackInvoke(DynamicNodeCallback* callback, IDynamicNode* node)
    {
        CpgfInvoke(callback, node, true);
    }

    /// <summary>Destroying a connection chain (Destruct): every node, linked through 8, is freed.</summary>
    internal static void ConnectionChainDestroy(cpgf._internal.fs* self)
    {
        CpgfFreeChain(self);
    }

    /// <summary>Copies the callback into a list node's value slot (CreateNode).</summary>
    internal static void CallbackCopy(cpgf.zx* self, cpgf.zx* other)
    {
        CpgfCopy(self, other);
    }

    /// <summary>Copies the value into a list node's value slot (ListCreateNode).</summary>
    internal static void ListValueAssign(cpgf.ListValue* self, cpgf.ListValue* other)
    {
        CpgfCopy(self, other);
    }

    /// <summary>The callback base's teardown that EffectHandler's destructor (EffectHandlerDestruct) ends with; the base holds nothing.</summary>
    internal static void otu(cpgf.callback_internal.bs* self)
    {
    }
}
