// Stand-in for cpgf's callbacks and callback lists, written from Module1's callers.
// A callback holds at 0 a pointer (32-bit slot) to a 12-byte block: slot 0 unused, the bound object at 4
// (the slot the AccessPointer helpers read and write) and the member function's code address at 8.
// A callback list holds its first node at 0 and its count at 4; nodes are 24 bytes, next link at 0,
// previous link at 4 and the callback at 8 (see CreateNode). Connection chains link their nodes through 8.
using irr;
using irr.core;
using irr.scene;
using irr.gui;
using cpgf;
using cpgf.callback_internal;
using cpgf._internal;

internal unsafe partial class Module1
{
    private static void* CpgfBind(void* callback, void* obj, void* func)
    {
        uint* block = (uint*)@new(12);
        block[0] = 0;
        block[1] = (uint)(nint)obj;
        // A member function pointer's first word is the code address.
        block[2] = func == null ? 0 : *(uint*)func;
        *(uint*)callback = (uint)(nint)block;
        return callback;
    }

    // Binding a member function of an object.
    internal static cpgf.ic* CallbackBindMember(cpgf.callback_internal.ib* self, CGUIListButton* obj, f.la* func, int unused) => (cpgf.ic*)CpgfBind(self, obj, func);

    internal static cpgf.ic* CallbackBindMember(cpgf.callback_internal.ib* self, CGUIOptionRemapHeader* obj, f.lx* func, int unused) => (cpgf.ic*)CpgfBind(self, obj, func);

    internal static cpgf.ic* CallbackBindMember(cpgf.callback_internal.ib* self, CGUISettingsControls* obj, f.mo* func, int unused) => (cpgf.ic*)CpgfBind(self, obj, func);

    internal static cpgf.kh* CallbackBindMember(cpgf.callback_internal.kg* self, CGUISettingsControls* obj, f.mp* func, int unused) => (cpgf.kh*)CpgfBind(self, obj, func);

    internal static cpgf.kh* CallbackBindMember(cpgf.callback_internal.kg* self, CGUISettingsAudio* obj, f.SettingsAudioValueMethod* func, int unused) => (cpgf.kh*)CpgfBind(self, obj, func);

    internal static cpgf.ic* CallbackBindMember(cpgf.callback_internal.ib* self, CGUISettingsGame* obj, f.SettingsGameMethod* func, int unused) => (cpgf.ic*)CpgfBind(self, obj, func);

    internal static cpgf.kh* CallbackBindMember(cpgf.callback_internal.kg* self, CGUISettingsGame* obj, f.SettingsGameValueMethod* func, int unused) => (cpgf.kh*)CpgfBind(self, obj, func);

    internal static cpgf.kh* CallbackBindMember(cpgf.callback_internal.kg* self, CGUISettingsGraphics* obj, f.SettingsGraphicsValueMethod* func, int unused) => (cpgf.kh*)CpgfBind(self, obj, func);

    // Copying a callback: the copy gets a block of its own.
    private static void CpgfCopy(void* target, void* source)
    {
        uint* block = (uint*)(nint)(*(uint*)source);
        if (block == null)
        {
            *(uint*)target = 0;
            return;
        }
        uint* copy = (uint*)@new(12);
        copy[0] = block[0];
        copy[1] = block[1];
        copy[2] = block[2];
        *(uint*)target = (uint)(nint)copy;
    }

    internal static cpgf.ic* CallbackCopy(cpgf.ic* self, cpgf.ic* other) { CpgfCopy(self, other); return self; }

    internal static cpgf.kh* CallbackCopy(cpgf.kh* self, cpgf.kh* other) { CpgfCopy(self, other); return self; }

    internal static cpgf.cf* CallbackCopy(cpgf.cf* self, cpgf.cf* other) { CpgfCopy(self, other); return self; }

    // Destroying a callback frees its block.
    private static void CpgfRelease(void* callback)
    {
        void* block = (void*)(nint)(*(uint*)callback);
        if (block != null) delete(block);
        *(uint*)callback = 0;
    }

    internal static void CallbackDestroy(cpgf.callback_internal.ib* self) => CpgfRelease(self);

    internal static void CallbackDestroy(cpgf.callback_internal.bs* self) => CpgfRelease(self);

    internal static void CallbackDestroy(sa* self) => CpgfRelease(self);

    internal static void CallbackDestroy(cpgf.callback_internal.zr* self) => CpgfRelease(self);

    // Destroying a connection chain: every node, linked through 8, is freed.
    private static void CpgfFreeChain(void* self)
    {
        byte* node = (byte*)(nint)(*(uint*)self);
        while (node != null)
        {
            byte* next = (byte*)(nint)(*(uint*)(node + 8));
            delete(node);
            node = next;
        }
        *(uint*)self = 0;
    }

    internal static void ConnectionChainDestroy(cpgf._internal.im* self) => CpgfFreeChain(self);

    internal static void ConnectionChainDestroy(cpgf._internal.dv* self) => CpgfFreeChain(self);

    internal static void ConnectionChainDestroy(cpgf._internal.kq* self) => CpgfFreeChain(self);

    internal static void ConnectionChainDestroy(cpgf._internal.dq* self) => CpgfFreeChain(self);

    internal static void ConnectionChainDestroy(cpgf._internal.ck* self) => CpgfFreeChain(self);

    internal static void ConnectionChainDestroy(cpgf._internal.aac* self) => CpgfFreeChain(self);

    internal static void ConnectionChainDestroy(sn* self) => CpgfFreeChain(self);

    // Invoking: the bound member function is called on its object with the arguments.
    private static void CpgfInvoke(void* callback, void* argument, bool hasArgument)
    {
        uint* block = (uint*)(nint)(*(uint*)callback);
        if (block == null || block[2] == 0) return;
        void* obj = (void*)(nint)block[1];
        if (hasArgument)
        {
            ((delegate* unmanaged[Thiscall]<void*, void*, void>)(nint)block[2])(obj, argument);
        }
        else
        {
            ((delegate* unmanaged[Thiscall]<void*, void>)(nint)block[2])(obj);
        }
    }

    private static void CpgfInvokeList(void* list, void* argument, bool hasArgument)
    {
        byte* node = (byte*)(nint)(*(uint*)list);
        while (node != null)
        {
            CpgfInvoke(node + 8, argument, hasArgument);
            node = (byte*)(nint)(*(uint*)node);
        }
    }

    internal static void CallbackInvoke(cpgf.callback_internal.lt* callback, irr.gui.IGUIElement* element) => CpgfInvoke(callback, element, true);

    internal static void CallbackListInvoke(cpgf.callback_internal.VoidCallbackList* list) => CpgfInvokeList(list, null, false);

    internal static void CallbackListInvoke(rz* list, LevelCallbackEvent* p0) => CpgfInvokeList(list, p0, true);
}
