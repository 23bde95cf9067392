// Stand-in for cpgf's member-function binding that the Game's manager callbacks use
// (BindCameraManagerCallback … BindInputManagerCallback), written from Module1's callers; CpgfBind (Module1.Cpgf.cs) stores the object and the function.
internal unsafe partial class Module1
{
    internal static cpgf.cf* CallbackBindMember(cpgf.callback_internal.bs* self, CameraManager* obj, f.CameraManagerMethod* func, int unused) => (cpgf.cf*)CpgfBind(self, obj, func);

    internal static cpgf.cf* CallbackBindMember(cpgf.callback_internal.bs* self, ScreenManager* obj, f.ScreenManagerMethod* func, int unused) => (cpgf.cf*)CpgfBind(self, obj, func);

    internal static cpgf.cf* CallbackBindMember(cpgf.callback_internal.bs* self, PhysicsManager* obj, f.PhysicsManagerMethod* func, int unused) => (cpgf.cf*)CpgfBind(self, obj, func);

    internal static cpgf.cf* CallbackBindMember(cpgf.callback_internal.bs* self, EffectHandler* obj, f.EffectHandlerMethod* func, int unused) => (cpgf.cf*)CpgfBind(self, obj, func);

    internal static cpgf.cf* CallbackBindMember(cpgf.callback_internal.bs* self, LogManager* obj, f.LogManagerMethod* func, int unused) => (cpgf.cf*)CpgfBind(self, obj, func);

    internal static cpgf.cf* CallbackBindMember(cpgf.callback_internal.bs* self, LightManager* obj, f.LightManagerMethod* func, int unused) => (cpgf.cf*)CpgfBind(self, obj, func);

    internal static cpgf.cf* CallbackBindMember(cpgf.callback_internal.bs* self, SoundManager* obj, f.SoundManagerMethod* func, int unused) => (cpgf.cf*)CpgfBind(self, obj, func);

    internal static cpgf.cf* CallbackBindMember(cpgf.callback_internal.bs* self, InputManager* obj, f.InputManagerMethod* func, int unused) => (cpgf.cf*)CpgfBind(self, obj, func);
}
