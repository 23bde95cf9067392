/*
 * Declares the static state and the native entry points through which managed code reaches the C
 * and C++ runtimes, Win32, and the PhysX, FMOD event, Irrlicht, FreeType, XInput and Steam
 * libraries. A method with a DllImport names its library and calling convention, and the runtime
 * binds it by that entry point, or by the method name when none is given, on first call. A method
 * marked MethodImpl Unmanaged with no DllImport has its body in unmanaged code, and no library is
 * named for it here. Most libraries follow a create or init, use, then release or shutdown order,
 * and the comments below give those orders. Objects built in caller storage through a constructor
 * entry need the matching destructor entry on the same address.
 */
using System;
internal unsafe partial class Module1
{
/// <summary>
/// FixedAddressValueType keeps this static at one address for the life of the app domain, so a
/// pointer taken with &amp; stays valid while the garbage collector compacts the heap; every field
/// below carries the same attribute for the same reason.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static int globalInt1;
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static h.Progress.State progressState1;
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static bool globalFlag;
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static h.Progress.State progressState2;
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static int globalInt2;
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static h.Progress.State progressState3;
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static h.Progress.State progressState4;
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static uint __exit_list_size_app_domain;
/// <summary>
/// Each slot this pointer reaches holds a managed function pointer taking no arguments, so stepping
/// it by one moves one pointer width, 4 bytes in a 32-bit process; with __onexitend_app_domain it
/// can bound a run of slots, for example begin 0x1000 and end 0x1010 span 4 slots.
/// </summary>
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static unsafe delegate*<void>* __onexitbegin_app_domain;
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static unsafe delegate*<void>* __onexitend_app_domain;
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static unsafe void* globalPointer;
[System.Runtime.CompilerServices.FixedAddressValueType]
internal static int globalInt3;
/// <summary>
/// Reverses EncodePointer within the same process, so DecodePointer(EncodePointer(p)) gives back p;
/// the ReliabilityContract promises no state corruption and success, which allows a call from a
/// constrained execution region.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
[System.Security.SecurityCritical]
[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
[System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe  void* DecodePointer(void* Ptr);
/// <summary>
/// Gives the encoded form of null, so a stored encoded value can be tested for empty by comparing
/// it with this result, without decoding it first.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
[System.Security.SecurityCritical]
[System.Security.SuppressUnmanagedCodeSecurity]
public static extern unsafe  void* _encoded_null();
/// <summary>
/// Encoding mixes in a per-process value, so an encoded pointer means something only in the process
/// that made it and must pass through DecodePointer before it is called or dereferenced.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
[System.Security.SecurityCritical]
[System.Security.SuppressUnmanagedCodeSecurity]
[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
public static extern unsafe  void* EncodePointer(void* Ptr);
/// <summary>
/// No library is named: MethodImpl Unmanaged marks the body as unmanaged code, and PreserveSig
/// passes the uint result back as returned, with no HRESULT-to-exception translation.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
[System.STAThread]
internal static extern  uint _mainCRTStartup() ;
/// <summary>
/// Cdecl has the caller pop the arguments, as C functions expect; SetLastError makes the runtime
/// save the thread's Win32 error code right after the call so Marshal.GetLastWin32Error reads the
/// right value, and every DllImport below that sets it behaves the same way.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void DeleteArray(void* p0) ;
/// <summary>
/// The @ prefix lets the C# keyword new serve as the method name; p0 is a 32-bit unsigned size, so
/// the largest request it can express is 4,294,967,295 bytes.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void* @new(uint p0) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void delete(void* p0) ;
/// <summary>
/// Returns a block to this runtime's heap and does nothing for null; a string from _strdup further
/// down comes back here, while blocks from _aligned_malloc must go to _aligned_free instead.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void free(void* p0) ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void* NewArray(uint p0) ;
/// <summary>
/// Constructs in place: p0 is storage the caller supplies and owns, and p1 with p2 give the source
/// bytes and their count.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxDefaultMemoryInputData* PxDefaultMemoryInputDataCtor(physx.PxDefaultMemoryInputData* p0,byte* p1,uint p2) ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void PxDefaultMemoryOutputStreamDtor(physx.PxDefaultMemoryOutputStream* p0) ;
/// <summary>
/// Returns the foundation made by PxCreateFoundation; physics, cooking and the controller manager
/// each take that pointer, so the foundation must exist before them and outlive them.
/// </summary>
[System.Runtime.InteropServices.DllImport("PhysX3Common_x86.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxFoundation* PxGetFoundation() ;
/// <summary>
/// Constructs in place over caller storage with p1 as the allocator callback;
/// PxDefaultMemoryOutputStreamDtor must later run on the same address before that storage is
/// released, so the stream can give back what it allocated.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxDefaultMemoryOutputStream* PxDefaultMemoryOutputStreamCtor(physx.PxDefaultMemoryOutputStream* p0,physx.PxAllocatorCallback* p1) ;
/// <summary>
/// ThisCall passes the first argument as the C++ this pointer, in ECX on 32-bit x86, so p0 must
/// point at a live object of the expected layout; each ThisCall import below follows the same rule.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void FacetRegister(std.locale.facet* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void ExceptionDtor(std.exception* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.exception* ExceptionCtor(std.exception* p0,std.exception* p1) ;
/// <summary>
/// Every joint creator here takes the same arguments: physics, then for each side an actor and a
/// local frame giving the joint's position and orientation relative to that actor; a null actor
/// pins that side to the world, and PxInitExtensions must have succeeded first.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxD6Joint* PxD6JointCreate(physx.PxPhysics* p0,physx.PxRigidActor* p1,physx.PxTransform* p2,physx.PxRigidActor* p3,physx.PxTransform* p4) ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxFixedJoint* PxFixedJointCreate(physx.PxPhysics* p0,physx.PxRigidActor* p1,physx.PxTransform* p2,physx.PxRigidActor* p3,physx.PxTransform* p4) ;
/// <summary>
/// Derives mass and inertia from the body's shapes at density p1, with p2 optionally giving the
/// centre of mass in the body frame; a single 1 by 1 by 1 box at density 10 gives mass 10.
/// MarshalAs U1 reads the result as one byte, as C++ bool returns it, while the default 4-byte BOOL
/// could read stray upper register bits as true.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe  bool UpdateMassAndInertia(physx.PxRigidBody* p0,float p1,physx.PxVec3* p2) ;
/// <summary>
/// Takes the total mass p1 directly and fits inertia to the shapes, so mass 10 on the unit box
/// above gives the same result as density 10 there.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe  bool SetMassAndUpdateInertia(physx.PxRigidBody* p0,float p1,physx.PxVec3* p2) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void _aligned_free(void* p0) ;
/// <summary>
/// p0 is the size and p1 the alignment, which must be a power of two; (64, 16) returns an address
/// divisible by 16. The returned address can lie past the start of the underlying allocation, which
/// is why only _aligned_free above can release it.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void* _aligned_malloc(uint p0,uint p1) ;
/// <summary>
/// Undoes PxInitExtensions and belongs in shutdown, after joints are released and before the
/// physics object is.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  void PxCloseExtensions() ;
/// <summary>
/// Force p1 and position p2 are in world space, and a position away from the centre of mass also
/// adds torque; p3 picks how the force is applied over time, and p4, sent as one byte, wakes a
/// sleeping body.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void AddForceAtPos(physx.PxRigidBody* p0,physx.PxVec3* p1,physx.PxVec3* p2,physx.PxForceMode.Enum p3,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4) ;
/// <summary>
/// p0 is the worker thread count and p1 an optional array of p0 affinity masks, one per thread; 2
/// threads need 2 masks, or null for none.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxDefaultCpuDispatcher* PxDefaultCpuDispatcherCreate(uint p0,uint* p1) ;
/// <summary>
/// Connects to the visual debugger at the null-terminated host p1 and port p2, waiting up to p3
/// milliseconds; the result is null when no connection forms.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.debugger.comm.PvdConnection* PvdCreateConnection(physx.debugger.comm.PvdConnectionManager* p0,sbyte* p1,int p2,uint p3,physx.uv* p4) ;
[System.Runtime.InteropServices.DllImport("PhysX3CharacterKinematic_x86.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxControllerManager* PxCreateControllerManager(physx.PxFoundation* p0) ;
/// <summary>
/// p0 must equal the version constant the PhysX libraries were built with, or creation fails with
/// null; PxCreateBasePhysics and PxCreateFoundation check their first argument the same way.
/// </summary>
[System.Runtime.InteropServices.DllImport("PhysX3Cooking_x86.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxCooking* PxCreateCooking(uint p0,physx.PxFoundation* p1,physx.PxCookingParams* p2) ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe  bool PxInitExtensions(physx.PxPhysics* p0) ;
/// <summary>
/// Creates physics without articulations and height fields; PxRegisterArticulations and
/// PxRegisterHeightFields below add those back and belong right after creation, before any scene
/// uses them. p3 switches on tracking of outstanding allocations.
/// </summary>
[System.Runtime.InteropServices.DllImport("PhysX3_x86.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxPhysics* PxCreateBasePhysics(uint p0,physx.PxFoundation* p1,physx.PxTolerancesScale* p2,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3,physx.PxProfileZoneManager* p4) ;
[System.Runtime.InteropServices.DllImport("PhysX3_x86.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void PxRegisterArticulations(physx.PxPhysics* p0) ;
[System.Runtime.InteropServices.DllImport("PhysX3_x86.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void PxRegisterHeightFields(physx.PxPhysics* p0) ;
/// <summary>
/// The first PhysX call: allocator p1 and error callback p2 receive every later allocation and
/// error report, so both must outlive the foundation, and only one foundation may exist at a time.
/// </summary>
[System.Runtime.InteropServices.DllImport("PhysX3Common_x86.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxFoundation* PxCreateFoundation(uint p0,physx.PxAllocatorCallback* p1,physx.PxErrorCallback* p2) ;
/// <summary>
/// Converts external bytes [p2, p3) into internal chars [p5, p6), storing in p4 and p7 how far each
/// side got; p1 carries the conversion state between calls. Results are 0 ok, 1 partial, 2 error, 3
/// noconv, so 10 bytes into room for 4 gives partial with p4 at p2 + 4 for a one-to-one encoding.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int CodecvtIn(std.wp* p0,int* p1,sbyte* p2,sbyte* p3,sbyte** p4,sbyte* p5,sbyte* p6,sbyte** p7) ;
/// <summary>
/// Same contract as CodecvtIn in the other direction, from internal chars to external bytes.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int CodecvtOut(std.wp* p0,int* p1,sbyte* p2,sbyte* p3,sbyte** p4,sbyte* p5,sbyte* p6,sbyte** p7) ;
/// <summary>
/// The get area is three pointers with eback &lt;= gptr &lt;= egptr: eback to gptr is already
/// consumed, gptr to egptr still unread; eback = buf, gptr = buf + 3 and egptr = buf + 10 leave 7
/// bytes.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* StreambufEback(std.uf* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* StreambufGptr(std.uf* p0) ;
/// <summary>
/// The put area mirrors it with pbase &lt;= pptr &lt;= epptr: pbase to pptr is written but not yet
/// flushed, and pptr to epptr is free room.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* StreambufPptr(std.uf* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* StreambufEgptr(std.uf* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.ue* BasicIosCtor(std.ue* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.wq* BasicIstreamCtor(std.wq* p0,std.uf* p1,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2,int p3) ;
/// <summary>
/// Writes into [p2, p3) the bytes that return state p1 to its initial shift state and stores the
/// end in p4; encodings without shift states give noconv (3) and write nothing.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int CodecvtUnshift(std.wp* p0,int* p1,sbyte* p2,sbyte* p3,sbyte** p4) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.uf* BasicStreambufCtor(std.uf* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.locale* BasicStreambufGetloc(std.uf* p0,std.locale* p1) ;
/// <summary>
/// Sets eback, gptr and egptr in that order; making gptr equal to egptr marks the get area empty,
/// so the next read goes to underflow.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicStreambufSetg(std.uf* p0,sbyte* p1,sbyte* p2,sbyte* p3) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicStreambufInit(std.uf* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicStreambufInit(std.uf* p0,sbyte** p1,sbyte** p2,int* p3,sbyte** p4,sbyte** p5,int* p6) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte BasicIosWiden(std.ue* p0,sbyte p1) ;
/// <summary>
/// Cdecl, so no this pointer is passed; p0 receives a new facet when it is not null, and the result
/// is the locale category the facet belongs to.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  uint CodecvtGetcat(std.locale.facet** p0,std.locale* p1) ;
/// <summary>
/// Copies up to p2 chars into p1 and returns how many it got, fewer than p2 only when the source
/// runs dry; count and result are both 64-bit.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  long BasicStreambufXsgetn(std.uf* p0,sbyte* p1,long p2) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte BasicIosFill(std.ue* p0) ;
/// <summary>
/// Returns 0 when pending output was written through and -1 when it could not be.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int BasicStreambufSync(std.uf* p0) ;
/// <summary>
/// Returns the next char as an int without consuming it, or EOF (-1) when input is exhausted; the
/// int return keeps byte 0xFF, read as 255, apart from EOF.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int BasicStreambufUnderflow(std.uf* p0) ;
/// <summary>
/// Like underflow, but also moves past the char it returns.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int BasicStreambufUflow(std.uf* p0) ;
/// <summary>
/// Prepares for input by flushing the tied stream and, when p1 is false, skipping leading
/// whitespace; returns whether the stream is still good.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe  bool BasicIstreamIpfx(std.wq* p0,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1) ;
/// <summary>
/// Sets the field width to p1 and returns the previous one; formatted output resets width to 0
/// after each item, so width 5 before writing 42 gives '   42' and the next number is unpadded.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  long IosBaseWidth(std.ios_base* p0,long p1) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  long IosBaseWidth(std.ios_base* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  uint LocaleIdToIndex(std.locale.id* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.bad_cast* BadCastCtor(std.bad_cast* p0,sbyte* p1) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.locale._Locimp* LocaleInit() ;
/// <summary>
/// True when the facet never changes the bytes, letting a stream copy data straight through without
/// CodecvtIn or CodecvtOut.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe  bool CodecvtAlwaysNoconv(std.codecvt_base* p0) ;
/// <summary>
/// Flushes and closes, returning 0 or EOF on failure; the FILE pointer must not be used afterwards
/// in either case.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int fclose(_iobuf* p0) ;
/// <summary>
/// Opens file p0 with stream open mode p1 and sharing protection p2, returning a FILE pointer or
/// null.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  _iobuf* Fiopen(sbyte* p0,int p1,int p2) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int fflush(_iobuf* p0) ;
/// <summary>
/// Must run after opening and before any other operation on the stream; with p1 null the runtime
/// allocates a p3-byte buffer itself.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int setvbuf(_iobuf* p0,sbyte* p1,int p2,uint p3) ;
/// <summary>
/// Positions are opaque 64-bit values, so restore only one that fgetpos produced for the same
/// stream; both calls return 0 on success.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int fsetpos(_iobuf* p0,long* p1) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int fgetpos(_iobuf* p0,long* p1) ;
/// <summary>
/// The 64-bit offset p1 reaches beyond 2 GB; origin p2 is 0 for start, 1 for the current position,
/// 2 for end, so (f, -4, 2) lands 4 bytes before the end.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int _fseeki64(_iobuf* p0,long p1,int p2) ;
/// <summary>
/// Copies p3 bytes from p2 into p0, whose capacity is p1; when p3 exceeds p1 it returns a nonzero
/// error rather than overrunning, so capacity 16 with count 20 fails while count 16 returns 0.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int memcpy_s(void* p0,uint p1,void* p2,uint p3) ;
/// <summary>
/// Returns the byte as 0 to 255 or EOF (-1), which is why the result is int and not a byte.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int fgetc(_iobuf* p0) ;
/// <summary>
/// Returns gptr and then moves it forward one, the step for reading one char; StreambufGndec below
/// moves back first and then returns, for putting a char back.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* StreambufGninc(std.uf* p0) ;
/// <summary>
/// Only one pushed-back char is guaranteed to fit, and pushing EOF fails, leaving the stream
/// unchanged.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int ungetc(int p0,_iobuf* p1) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* StreambufGndec(std.uf* p0) ;
/// <summary>
/// Returns the number of whole items written, p2 on full success; with p1 = 4 and p2 = 10 a return
/// of 7 means 28 bytes went out before an error.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  uint fwrite(void* p0,uint p1,uint p2,_iobuf* p3) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int fputc(int p0,_iobuf* p1) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* StreambufPninc(std.uf* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void _unlock_file(_iobuf* p0) ;
/// <summary>
/// Each _lock_file needs one _unlock_file on the same FILE from the same thread, or every other
/// thread using that stream waits forever.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void _lock_file(_iobuf* p0) ;
/// <summary>
/// Takes the global lock chosen by p0; LockitDtor with the same p0 must follow, or every later user
/// of that lock blocks.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  void LockitCtor(int p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  void LockitDtor(int p0) ;
/// <summary>
/// Drops one reference and returns the facet when that was the last one, telling the caller to
/// delete it, and null otherwise.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.locale.facet* FacetDecref(std.locale.facet* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicStreambufDtor(std.uf* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicIstreamDtor(std.wq* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicIosDtor(std.ue* p0) ;
/// <summary>
/// Copes with overlapping ranges, unlike memcpy at the end: shifting bytes 0..9 of a buffer to
/// 2..11 is correct here, while memcpy may repeat bytes.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void* memmove(void* p0,void* p1,uint p2) ;
/// <summary>
/// Raises a native C++ exception carrying message p0 and does not return normally; ThrowOutOfRange
/// below does the same with its own exception type.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void ThrowLengthError(sbyte* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void ThrowOutOfRange(sbyte* p0) ;
/// <summary>
/// Gives non-null until failbit or badbit is set and null afterwards, the value tested when a
/// stream is used as a condition.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void* IosBaseToPointer(std.ios_base* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.ty* BasicIosTie(std.ue* p0) ;
/// <summary>
/// True only when the stream's error bits are all 0.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe  bool IosBaseGood(std.ios_base* p0) ;
/// <summary>
/// True while an exception is propagating and not yet caught, so output cleanup can check it and
/// skip flushing during unwinding.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern  bool UncaughtException() ;
/// <summary>
/// Returns the error bits, eofbit 1, failbit 2 and badbit 4 in this runtime, combined with OR;
/// hitting end of input during a failed read gives 3.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int IosBaseRdstate(std.ios_base* p0) ;
/// <summary>
/// Runs after output and flushes the stream when unitbuf is set.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicOstreamOsfx(std.ty* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* StreambufEpptr(std.uf* p0) ;
/// <summary>
/// Stores p1 at pptr and advances when there is room, otherwise goes to overflow; returns the char
/// written or EOF.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int BasicStreambufSputc(std.uf* p0,sbyte p1) ;
/// <summary>
/// These runtime hooks let a managed catch handle a native C++ exception: __CxxExceptionFilter
/// decides whether it matches, __CxxRegisterExceptionObject records it in a buffer of
/// __CxxQueryExceptionSize bytes as the handler starts, __CxxDetectRethrow spots a rethrow, and
/// this call drops the record as the handler ends, so register and unregister must stay paired.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void __CxxUnregisterExceptionObject(void* p0,int p1) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  int __CxxQueryExceptionSize() ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int __CxxDetectRethrow(void* p0) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int __CxxRegisterExceptionObject(void* p0,void* p1) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int __CxxExceptionFilter(void* p0,void* p1,int p2,void* p3) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.uf* BasicIosRdbuf(std.ue* p0) ;
/// <summary>
/// p1 is the address of a pointer to a null-terminated message, a reference to a constant char
/// pointer, unlike the overload above, which takes another exception object to copy.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.exception* ExceptionCtor(std.exception* p0,sbyte** p1) ;
/// <summary>
/// StdCall, unlike the runtime's other exports here; p0 is the thrown object and p1 describes its
/// type for catch matching, and control does not come back normally.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void _CxxThrowException(void* p0,_s__ThrowInfo* p1) ;
/// <summary>
/// ORs p1 into the current bits and throws if a newly set bit is in the exceptions mask; state 1
/// with p1 = 2 leaves 3.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicIosSetstate(std.ue* p0,int p1,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.ty* BasicOstreamFlush(std.ty* p0) ;
/// <summary>
/// Returns 0 to 32767 from a sequence fixed by srand, seeded with 1 when srand was never called;
/// rand() % 6 gives 0 to 5, with 0 and 1 slightly more likely because 32768 leaves remainder 2 when
/// divided by 6.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  int rand() ;
/// <summary>
/// The same seed repeats the same sequence, so a seed taken from _time64 is equal for two runs
/// started within the same second.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  void srand(uint p0) ;
/// <summary>
/// '42abc' gives 42 and 'abc' gives 0, with no error reported, so a 0 result cannot tell bad input
/// from a real zero.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int atoi(sbyte* p0) ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxSphericalJoint* PxSphericalJointCreate(physx.PxPhysics* p0,physx.PxRigidActor* p1,physx.PxTransform* p2,physx.PxRigidActor* p3,physx.PxTransform* p4) ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxRevoluteJoint* PxRevoluteJointCreate(physx.PxPhysics* p0,physx.PxRigidActor* p1,physx.PxTransform* p2,physx.PxRigidActor* p3,physx.PxTransform* p4) ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxPrismaticJoint* PxPrismaticJointCreate(physx.PxPhysics* p0,physx.PxRigidActor* p1,physx.PxTransform* p2,physx.PxRigidActor* p3,physx.PxTransform* p4) ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  physx.PxDistanceJoint* PxDistanceJointCreate(physx.PxPhysics* p0,physx.PxRigidActor* p1,physx.PxTransform* p2,physx.PxRigidActor* p3,physx.PxTransform* p4) ;
/// <summary>
/// Classifies a double as NaN, infinity, zero, denormal or normal, each with its sign, as one bit
/// flag in the result.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  int _fpclass(double p0) ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe  bool ClothAttachShape(physx.PxCloth* p0,physx.PxShape* p1,float p2) ;
/// <summary>
/// p0 triangles and p1 vertices with positions p2; indices come from p3 as 32-bit or p4 as 16-bit,
/// three per triangle, p5 receives one normal per vertex and p6 flips the winding, so 2 triangles
/// over 4 vertices read 6 indices and write 4 normals.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern unsafe  bool PxBuildSmoothNormals(uint p0,uint p1,physx.PxVec3* p2,uint* p3,ushort* p4,physx.PxVec3* p5,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p6) ;
/// <summary>
/// StdCall has the callee remove its own arguments; every FMOD event import below is declared the
/// same way.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSetPropertyByIndex(FMOD.Event* p0,int p1,void* p2,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);
/// <summary>
/// Volume is linear, 0 silent to 1 full.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSetVolume(FMOD.Event* p0,float p1);
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventGetInfo(FMOD.Event* p0,int* p1,sbyte** p2,FMOD_EVENT_INFO* p3);
/// <summary>
/// Writes a set of state bit flags through p1, several of which can be on together, so test single
/// bits rather than compare with one value.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventGetState(FMOD.Event* p0,uint* p1);
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSetPaused(FMOD.Event* p0,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSetMute(FMOD.Event* p0,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);
/// <summary>
/// p1 points at a managed bool, which is one byte in memory, so the library's one-byte write fills
/// it exactly without any marshaling attribute.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventGetPaused(FMOD.Event* p0,bool* p1);
/// <summary>
/// p2 is the colour depth in bits, then fullscreen, stencil buffer and vsync go as one byte each,
/// and the optional event receiver p6 must outlive the device; the result is null when the driver
/// cannot start.
/// </summary>
[System.Runtime.InteropServices.DllImport("Irrlicht.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  irr.IrrlichtDevice* createDevice(irr.video.E_DRIVER_TYPE p0,irr.core.bm* p1,uint p2,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p5,irr.IEventReceiver* p6) ;
/// <summary>
/// Creates one directory level only, so each parent in p0 must already exist; returns 0 on failure,
/// including when the directory is already there, with the reason in the saved last error.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int CreateDirectoryW(char* p0,_SECURITY_ATTRIBUTES* p1) ;
/// <summary>
/// Joins p1 onto p0 in place with one backslash between them; p0 needs room for 260 chars, and the
/// call returns 0 when the result would not fit.
/// </summary>
[System.Runtime.InteropServices.DllImport("SHLWAPI.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int PathAppendW(char* p0,char* p1) ;
/// <summary>
/// p1 picks the folder by its numeric CSIDL, p2 is an optional access token and p3 flags; p4
/// receives the path and needs room for 260 chars, and the HRESULT result is 0 on success.
/// </summary>
[System.Runtime.InteropServices.DllImport("SHELL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int SHGetFolderPathW(HWND__* p0,int p1,void* p2,uint p3,char* p4) ;
/// <summary>
/// Takes every setting in one parameter struct, reaching options createDevice has no argument for;
/// the result is null on failure as with createDevice.
/// </summary>
[System.Runtime.InteropServices.DllImport("Irrlicht.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  irr.IrrlichtDevice* createDeviceEx(irr.SIrrlichtCreationParameters* p0) ;
/// <summary>
/// Frees the section's resources; no thread may hold or wait on it at that moment, and it must be
/// initialized again before reuse.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0) ;
/// <summary>
/// p1 also frees the event's loaded data, and p2 waits until pending loading finishes before
/// releasing.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventRelease(FMOD.Event* p0,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventGetParentGroup(FMOD.Event* p0,FMOD.EventGroup** p1);
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventGetVolume(FMOD.Event* p0,float* p1);
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSystemGetProject(FMOD.EventSystem* p0,sbyte* p1,FMOD.EventProject** p2);
/// <summary>
/// p1 is position, p2 velocity per second, which drives the Doppler shift, and p3 orientation, all
/// in the same units as the listener attributes.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSet3DAttributes(FMOD.Event* p0,FMOD_VECTOR* p1,FMOD_VECTOR* p2,FMOD_VECTOR* p3);
/// <summary>
/// Looks up an event by its slash-separated path p1 among the loaded projects, with p2 as mode
/// flags, and writes the event through p3.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSystemGetEvent(FMOD.EventSystem* p0,sbyte* p1,uint p2,FMOD.Event** p3);
/// <summary>
/// Must run regularly, typically each frame, since the event system does its per-frame state and 3D
/// work only inside this call.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSystemUpdate(FMOD.EventSystem* p0);
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventParameterSetValue(FMOD.EventParameter* p0,float p1);
/// <summary>
/// Fetches a named parameter handle into p2, which EventParameterSetValue above then sets.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventGetParameter(FMOD.Event* p0,sbyte* p1,FMOD.EventParameter** p2);
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventStart(FMOD.Event* p0);
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSystemGetCategory(FMOD.EventSystem* p0,sbyte* p1,FMOD.EventCategory** p2);
/// <summary>
/// p1 is the listener index from 0, followed by position, velocity, forward and up; forward and up
/// must be unit length and at right angles, such as (0,0,1) with (0,1,0).
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSystemSet3DListenerAttributes(FMOD.EventSystem* p0,int p1,FMOD_VECTOR* p2,FMOD_VECTOR* p3,FMOD_VECTOR* p4,FMOD_VECTOR* p5);
/// <summary>
/// Sets the listener count, so indices given to the call above must stay below it.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSystemSet3DNumListeners(FMOD.EventSystem* p0,int p1);
/// <summary>
/// Looks for project file p1 under the path from EventSystemSetMediaPath, so that path must be set
/// first; p3 receives the loaded project.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSystemLoad(FMOD.EventSystem* p0,sbyte* p1,FMOD_EVENT_LOADINFO* p2,FMOD.EventProject** p3);
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSystemSetMediaPath(FMOD.EventSystem* p0,sbyte* p1);
/// <summary>
/// p1 is the channel limit, p2 and p4 init flags and p3 driver data; it must succeed after
/// FMOD_EventSystem_Create and before any load or lookup.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSystemInit(FMOD.EventSystem* p0,int p1,uint p2,void* p3,uint p4);
/// <summary>
/// Allocates the system and writes it through p0. The order is create, init, set media path, load,
/// get events, update each frame, then EventSystemRelease last.
/// </summary>
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT FMOD_EventSystem_Create(FMOD_EVENTSYSTEM** p0) ;
[System.Runtime.InteropServices.DllImport("fmod_event.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  FMOD_RESULT EventSystemRelease(FMOD.EventSystem* p0);
/// <summary>
/// Must run before the object p0 is destroyed, because the library calls registered objects during
/// SteamAPI_RunCallbacks.
/// </summary>
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void SteamAPI_UnregisterCallback(CCallbackBase* p0) ;
/// <summary>
/// p1 is the numeric callback type the object listens for; each object registered here needs a
/// matching SteamAPI_UnregisterCallback.
/// </summary>
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void SteamAPI_RegisterCallback(CCallbackBase* p0,int p1) ;
/// <summary>
/// p1 is the 64-bit handle of an asynchronous request, passed as ulong; the object gets that one
/// result during SteamAPI_RunCallbacks.
/// </summary>
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void SteamAPI_RegisterCallResult(CCallbackBase* p0,ulong p1) ;
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void SteamAPI_UnregisterCallResult(CCallbackBase* p0,ulong p1) ;
/// <summary>
/// This accessor and the others below return usable interfaces only after SteamAPI_Init returned
/// true, and null before then.
/// </summary>
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  ISteamApps* SteamApps() ;
/// <summary>
/// Deletes the file at the UTF-16 path p0, C# char being 16 bits like Windows wchar_t; returns 0,
/// or -1 with errno set.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int _wremove( char* p0) ;
/// <summary>
/// Returns a pointer into the process environment, or null when the name is unset; later edits to
/// the environment can change that text, so copy it before keeping it.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* getenv(sbyte* p0) ;
/// <summary>
/// Suspends the thread for at least p0 milliseconds, rounded to the system timer tick; 0 only gives
/// up the rest of the time slice.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  void Sleep(uint p0) ;
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  ISteamFriends* SteamFriends() ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int remove( sbyte* p0) ;
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  ISteamRemoteStorage* SteamRemoteStorage() ;
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  ISteamClient* SteamClient() ;
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  ISteamUserStats* SteamUserStats() ;
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  ISteamUser* SteamUser() ;
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  ISteamUtils* SteamUtils() ;
/// <summary>
/// Returns false when the library cannot connect, and then no other Steam call here should be used;
/// the one-byte bool is marshaled like C++ bool.
/// </summary>
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static extern  bool SteamAPI_Init() ;
/// <summary>
/// Delivers queued callbacks and call results on the calling thread, so nothing is delivered unless
/// it is called regularly, such as once per frame.
/// </summary>
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  void SteamAPI_RunCallbacks() ;
/// <summary>
/// The last Steam call; callbacks and call results should be unregistered before it.
/// </summary>
[System.Runtime.InteropServices.DllImport("steam_api.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  void SteamAPI_Shutdown() ;
/// <summary>
/// Fills p1 with size and times for the UTF-16 path p0, times as 64-bit and size as 32-bit, so
/// sizes above 2 GB minus 1 cannot be shown; returns 0, or -1 when the file is absent.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int _wstat64i32( char* p0,_stat64i32* p1) ;
/// <summary>
/// Ticks advance at the rate QueryPerformanceFrequency reports: seconds = (t2 - t1) / frequency, so
/// frequency 3,000,000 and a gap of 1,500,000 ticks is 0.5 s; both return nonzero on success.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int QueryPerformanceCounter(_LARGE_INTEGER* p0) ;
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int QueryPerformanceFrequency(_LARGE_INTEGER* p0) ;
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  uint GetCurrentProcessId() ;
/// <summary>
/// Returns a pseudo-handle meaning the calling process; it needs no closing and means nothing to
/// other processes.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void* GetCurrentProcess() ;
/// <summary>
/// Replaces each %NAME% in p0 with its value, writing into p1 of p2 chars; the result counts chars
/// needed with the terminator, so p2 = 10 returning 25 means retry with 25, and 0 means failure.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  uint ExpandEnvironmentStringsW( char* p0,char* p1,uint p2) ;
/// <summary>
/// p0 is the controller index 0 to 3, and the struct gives the two motor speeds from 0 off to 65535
/// full; returns 0 on success and an error code when nothing is connected there.
/// </summary>
[System.Runtime.InteropServices.DllImport("XINPUT1_3.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  uint XInputSetState(uint p0,_XINPUT_VIBRATION* p1) ;
/// <summary>
/// Returns 0 and fills p1 for a connected controller; the packet number inside changes only when
/// input changes, so an equal number means no new input.
/// </summary>
[System.Runtime.InteropServices.DllImport("XINPUT1_3.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  uint XInputGetState(uint p0,_XINPUT_STATE* p1) ;
/// <summary>
/// Confines the mouse to p0 in screen coordinates, and null lifts the limit; GetWindowRect below
/// gives such a rectangle for a window, frame included.
/// </summary>
[System.Runtime.InteropServices.DllImport("USER32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int ClipCursor(tagRECT* p0) ;
[System.Runtime.InteropServices.DllImport("USER32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int GetWindowRect(HWND__* p0,tagRECT* p1) ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int memmove_s(void* p0,uint p1,void* p2,uint p3) ;
/// <summary>
/// Atomically subtracts one and returns the new value, so exactly one thread sees the count reach
/// 0; two threads on a count of 2 get 1 and 0 in some order.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int InterlockedDecrement(int* p0) ;
/// <summary>
/// 'a' (97) becomes 'A' (65), and anything else comes back unchanged; the argument must be EOF or
/// fit in an unsigned char.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  int toupper(int p0) ;
/// <summary>
/// Turns seconds from _time64 into local calendar fields in a buffer the runtime reuses, so the
/// next call overwrites it; null for negative times.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  tm* _localtime64(long* p0) ;
/// <summary>
/// Returns seconds since the Unix epoch as 64 bits and also stores them through p0 when it is not
/// null.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  long _time64(long* p0) ;
/// <summary>
/// Formats p1 using the stream's base and width, then returns the stream, which lets writes chain.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.ty* BasicOstreamWriteInt(std.ty* p0,int p1) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* StreambufPbase(std.uf* p0) ;
/// <summary>
/// The two-pointer form makes pbase and pptr both p1 with epptr p2, an empty put area; the
/// three-pointer form below places pptr at p2, between p1 and p3.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicStreambufSetp(std.uf* p0,sbyte* p1,sbyte* p2) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicStreambufSetp(std.uf* p0,sbyte* p1,sbyte* p2,sbyte* p3) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  std.acw* BasicIostreamCtor(std.acw* p0,std.uf* p1,int p2) ;
/// <summary>
/// Finds the first byte equal to p1 taken as unsigned char within p2 bytes, or null, and does not
/// stop at a zero byte.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void* memchr(void* p0,int p1,uint p2) ;
/// <summary>
/// Moves gptr by p1, which may be negative, and the result must stay between eback and egptr; gptr
/// at buf + 3 with 4 ends at buf + 7.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicStreambufGbump(std.uf* p0,int p1) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicStreambufPbump(std.uf* p0,int p1) ;
[System.Runtime.InteropServices.DllImport("MSVCP100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void BasicIostreamDtor(std.acw* p0) ;
/// <summary>
/// '3.5x' gives 3.5 and 'x' gives 0.0, with no error reported; the decimal point follows the
/// current locale.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  double atof( sbyte* p0) ;
/// <summary>
/// Formats a tm as 26 bytes ending in a newline and null, in a buffer later calls overwrite, so
/// copy the text before the next call.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* asctime(tm* p0) ;
/// <summary>
/// p1 is the capacity of p0 counting the terminator, so 'abc' needs 4; when p2 does not fit it
/// reports an error rather than writing past p0.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int strcpy_s(sbyte* p0,uint p1,sbyte* p2) ;
/// <summary>
/// The struct's size field must hold the struct's size before the call, or it fails.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int GetVersionExA(_OSVERSIONINFOA* p0) ;
/// <summary>
/// Returns a heap copy of the string, to be released with free above, or null when memory runs out.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  sbyte* _strdup( sbyte* p0) ;
/// <summary>
/// Null p0 means the executable; the result counts chars copied without terminator, and a result
/// equal to p2 means the path was cut short.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  uint GetModuleFileNameW(HINSTANCE__* p0,char* p1,uint p2) ;
/// <summary>
/// Lowers the module's load count; it unloads only at 0, and any pointer into it is invalid from
/// then on.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int FreeLibrary(HINSTANCE__* p0) ;
/// <summary>
/// Writes the spacing adjustment between glyph indices p1 and p2 to p4; with mode p3 = 0 values are
/// 26.6 fixed point, so x = -128 means 2 pixels left, and fonts without kerning give 0.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int FT_Get_Kerning(FT_FaceRec_* p0,uint p1,uint p2,uint p3,FT_Vector_* p4) ;
/// <summary>
/// Maps code point p1 to a glyph index, where 0 means the font has no glyph for it and loads as the
/// missing-glyph box.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  uint FT_Get_Char_Index(FT_FaceRec_* p0,uint p1) ;
/// <summary>
/// Frees the library together with any faces still open on it, so none may be used afterwards.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int FT_Done_FreeType(FT_LibraryRec_* p0) ;
/// <summary>
/// Opens the font file at p1, face p2 (0 for the first), writing the face through p3; 0 means
/// success.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int FT_New_Face(FT_LibraryRec_* p0,sbyte* p1,int p2,FT_FaceRec_** p3) ;
/// <summary>
/// p1 and p2 give the font bytes and their count; the buffer must stay unchanged and alive until
/// FT_Done_Face because the face reads from it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int FT_New_Memory_Face(FT_LibraryRec_* p0,byte* p1,int p2,int p3,FT_FaceRec_** p4) ;
/// <summary>
/// The first FreeType call, writing the library through p0; then open a face, set a size, map
/// chars, load glyphs, and finish with FT_Done_Face and this library's FT_Done_FreeType.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int FT_Init_FreeType(FT_LibraryRec_** p0) ;
/// <summary>
/// Loads glyph index p1 into the face's one glyph slot with flags p2, replacing the glyph before
/// it; a size must be set first.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int FT_Load_Glyph(FT_FaceRec_* p0,uint p1,int p2) ;
/// <summary>
/// A zero in p1 or p2 takes the other's value, so (0, 16) asks for 16 by 16 pixels.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int FT_Set_Pixel_Sizes(FT_FaceRec_* p0,uint p1,uint p2) ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int FT_Done_Face(FT_FaceRec_* p0) ;
[System.Runtime.InteropServices.DllImport("USER32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int DispatchMessageW(tagMSG* p0) ;
[System.Runtime.InteropServices.DllImport("USER32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int TranslateMessage(tagMSG* p0) ;
/// <summary>
/// Takes one pending message without blocking, and removes it from the queue when p4 is PM_REMOVE
/// (1); null p1 means all the thread's windows. Each message then goes to TranslateMessage, which
/// adds character messages for key presses, and DispatchMessageW, which runs the window procedure,
/// and translating first is what lets text input arrive.
/// </summary>
[System.Runtime.InteropServices.DllImport("USER32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int PeekMessageW(tagMSG* p0,HWND__* p1,uint p2,uint p3,uint p4) ;
/// <summary>
/// Null p0 gives the executable's handle; the handle carries no reference count, so it must not go
/// to FreeLibrary.
/// </summary>
[System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  HINSTANCE__* GetModuleHandleW( char* p0) ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void* _getFiberPtrId() ;
/// <summary>
/// Ends the process with the runtime error selected by p0 and does not return.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  void _amsg_exit(int p0) ;
/// <summary>
/// Sets the stack-protection cookie; it must run before any function compiled with stack checks
/// returns, since a cookie changed in between fails that function's check.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  void __security_init_cookie() ;
/// <summary>
/// Runs exit-time cleanup such as atexit handlers and stream flushing, but leaves the process
/// running.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  void _cexit() ;
/// <summary>
/// Ends the program abnormally and does not return.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern  void terminate() ;
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0) ;
/// <summary>
/// Copies p2 bytes; overlapping ranges give undefined results, which memmove above handles.
/// </summary>
[System.Runtime.InteropServices.DllImport("MSVCR100.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,SetLastError = true)]
[System.Security.SuppressUnmanagedCodeSecurity]
internal static extern unsafe  void* memcpy(void* p0,void* p1,uint p2) ;
}
