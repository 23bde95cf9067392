/*
 * Gives pointer-level access to raw memory layouts: light records, colours, projection matrices,
 * small strings, C file stream buffers, map trees and effect-handler fields. Each method reads or
 * writes at fixed byte offsets and relies on the layout its caller passes in. A light record is 20
 * floats (80 bytes); LightInfo_SetDefaults, LightInfo_FromLight, LightInfo_Equals and
 * LightInfoArray_At all keep that size. The FileBuf_ methods share one stream-buffer layout: the
 * FILE pointer at 84, the converter at 68, a one-byte put-back slot at 72 and a saved get area at
 * 60 and 64. FileBuf_SetBack and FileBuf_ResetBack must be used as a pair around that slot.
 */
using System;

internal partial class Module1
{
	internal static unsafe void ParticleShader_OnSetMaterial(ParticleShader* shader, irr.video.SMaterial* material)
	{
		*(irr.video.SMaterial**)((byte*)shader + 8) = material;
		// The scene node pointer is read from byte 172 of the material; a null node skips the type
		// check.
		irr.scene.ISceneNode* node = *(irr.scene.ISceneNode**)((byte*)material + 172);
		if (node != null)
		{
			isOfType(node, PARTICLE_OBJECT_ID);
		}
	}

	internal static unsafe bool LightInfo_Equals(LightInfo* light, LightInfo* other)
	{
		// Both records are compared as 20 raw floats, the same count LightInfo_SetDefaults writes.
		// They are equal only if every float matches.
		float* left = (float*)light;
		float* right = (float*)other;
		for (int i = 0; i < 20; i++)
		{
			if (left[i] != right[i])
			{
				return false;
			}
		}
		return true;
	}

	internal static unsafe void LightInfo_SetDefaults(LightInfo* light)
	{
		float* values = (float*)light;
		// Defaults: position (0,0,0,1), floats 4 to 6 set to 10000, float 7 set to 1, a unit
		// vector in 8 to 11, then 0.5, 0, 0, 1 in 12 to 15. The rest are 0, 0, 5 and 1.
		values[0] = 0f;
		values[1] = 0f;
		values[2] = 0f;
		values[3] = 1f;
		values[4] = 10000f;
		values[5] = 10000f;
		values[6] = 10000f;
		values[7] = 1f;
		values[8] = 0f;
		values[9] = 0f;
		values[10] = 1f;
		values[11] = 1f;
		values[12] = 0.5f;
		values[13] = 0f;
		values[14] = 0f;
		values[15] = 1f;
		values[16] = 0f;
		values[17] = 0f;
		values[18] = 5f;
		values[19] = 1f;
	}

	internal static unsafe void LightInfo_FromLight(LightInfo* lightInfo, irr.video.SLight* currentLight)
	{
		float* target = (float*)lightInfo;
		float* source = (float*)currentLight;
		// Floats are copied from the light by float index, not by field name, so the source layout
		// must match these indices.
		target[0] = source[4];
		target[1] = source[5];
		target[2] = source[6];
		target[3] = source[7];
		target[4] = source[18];
		target[5] = source[19];
		target[6] = source[20];
		// The int at byte 100 picks the marker in float 7: 0 gives 1, 1 gives -1, any other value
		// gives 0.
		int lightType = *(int*)((byte*)currentLight + 100);
		if (lightType == 0)
		{
			target[7] = 1f;
		}
		else if (lightType == 1)
		{
			target[7] = -1f;
		}
		else
		{
			target[7] = 0f;
		}
		target[8] = source[21];
		target[9] = source[22];
		target[10] = source[23];
		target[11] = 1f;
		target[12] = source[12];
		target[13] = source[13];
		target[14] = source[14];
		target[15] = 1f;
		// Floats 16 and 17 are written only when the type at byte 100 is 1. For other types they
		// keep whatever the record held before.
		if (*(int*)((byte*)currentLight + 100) == 1)
		{
			// Each value is scaled by dkr, halved and passed to cosine. For example, a product of
			// 0 becomes a half-value of 0 and a stored value of 1.
			target[16] = (float)Math.Cos((float)(source[16] * (double)dkr * 0.5));
			target[17] = (float)Math.Cos((float)(source[15] * (double)dkr * 0.5));
		}
		target[18] = source[17];
		// Float 24 of the light is stored multiplied by 1.5, so 2 becomes 3.
		target[19] = source[24] * 1.5f;
	}

	internal static unsafe LightInfo* LightInfoArray_At(irr.core.tg* array, uint index)
	{
		// The element stride is 80 bytes, one 20-float light record; the index is not
		// bounds-checked.
		return (LightInfo*)(*(byte**)array + index * 80u);
	}

	internal static unsafe void LightNodeArray_SetUsed(irr.core.th* array, uint usedNow)
	{
		// Capacity sits at byte 4 and the used count at byte 8; storage is reallocated only when
		// the new count exceeds capacity.
		if (*(uint*)((byte*)array + 4) < usedNow)
		{
			LightNodeArrayReallocate(array, usedNow, true);
		}
		*(uint*)((byte*)array + 8) = usedNow;
	}

	internal static unsafe irr.scene.ILightSceneNode** LightNodeArray_At(irr.core.th* array, uint index)
	{
		// Elements are 4-byte node pointers read from the array's data pointer, with no bounds
		// check.
		return (irr.scene.ILightSceneNode**)(*(byte**)array + index * 4u);
	}

	internal static unsafe uint Color_GetRed(irr.video.SColor* color)
	{
		// The colour channels are bytes of one 32-bit value: blue at byte 0, green at 1, red at 2,
		// alpha at 3. ColorF_ToColor packs them in the same order.
		return *((byte*)color + 2);
	}

	internal static unsafe uint Color_GetGreen(irr.video.SColor* color)
	{
		return *((byte*)color + 1);
	}

	internal static unsafe uint Color_GetBlue(irr.video.SColor* color)
	{
		// Masking the whole word with 255 keeps its lowest byte, the blue channel.
		return *(uint*)color & 255u;
	}

	internal static unsafe uint Color_GetAlpha(irr.video.SColor* color)
	{
		return *((byte*)color + 3);
	}

	internal static unsafe irr.video.SColorf* ColorF_Construct(irr.video.SColorf* color, float r, float g, float b, float a)
	{
		float* values = (float*)color;
		values[0] = r;
		values[1] = g;
		values[2] = b;
		values[3] = a;
		return color;
	}

	internal static unsafe void GetPickedObjects(irr.scene.ISceneNode* node, irr.scene.IAnimatedMeshSceneNode** outAniMeshNode, PhysicsObject** outPhysicsObject)
	{
		if (node == null)
		{
			return;
		}
		// A physics object is reported as itself. A node of the other type fills the mesh output
		// and the nearest physics-object parent. For any other node, neither output is written.
		if (isOfType(node, PHYSICS_OBJECT_ID) != null)
		{
			*outPhysicsObject = (PhysicsObject*)node;
		}
		else if (isOfType(node, 1752395105) != null)
		{
			*outAniMeshNode = (irr.scene.IAnimatedMeshSceneNode*)node;
			*outPhysicsObject = (PhysicsObject*)FindFirstParentOfType(node, PHYSICS_OBJECT_ID);
		}
	}

	internal static unsafe irr.scene.ISkinnedMesh.SJoint** JointArray_At(irr.core.wc* array, uint index)
	{
		return (irr.scene.ISkinnedMesh.SJoint**)(*(byte**)array + index * 4u);
	}

	internal static unsafe irr.scene.ISkinnedMesh.SWeight* WeightArray_At(irr.core.wd* array, uint index)
	{
		// Weight elements are 40 bytes apart.
		return (irr.scene.ISkinnedMesh.SWeight*)(*(byte**)array + index * 40u);
	}

	internal static unsafe sbyte* String_CharAt(irr.core.et* text, uint index)
	{
		// Returns a pointer into the character buffer, not a copy of the character.
		return *(sbyte**)text + index;
	}

	internal static unsafe void DefineMap_Clear(irr.core.wk* map)
	{
		DefineMapClearAll(map);
	}

	internal static unsafe void DefineArray_PushBack(irr.core.wi* array, SDefineExp* element)
	{
		// Inserting at the used count (byte 8) appends the element after the last one.
		DefineArrayInsert(array, element, *(uint*)((byte*)array + 8));
	}

	internal static unsafe void* DefineAllocator_New(irr.core.wm* allocator, uint cnt)
	{
		return @new(cnt);
	}

	internal static unsafe void DefineAllocator_Delete(irr.core.wm* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe irr.core.wk.wl* DefineMapIterator_GetNode(irr.core.wk.ParentFirstIterator* iterator)
	{
		return *(irr.core.wk.wl**)((byte*)iterator + 4);
	}

	internal static unsafe irr.core.et* DefineMapNode_GetKey(irr.core.wk.wl* node)
	{
		return (irr.core.et*)((byte*)node + 28);
	}

	internal static unsafe void FileBuf_Lock(std.wn* buffer)
	{
		// The FILE pointer is read from byte 84; lock and unlock do nothing while no file is
		// attached.
		_iobuf* file = *(_iobuf**)((byte*)buffer + 84);
		if (file != null)
		{
			_lock_file(file);
		}
	}

	internal static unsafe void FileBuf_Unlock(std.wn* buffer)
	{
		_iobuf* file = *(_iobuf**)((byte*)buffer + 84);
		if (file != null)
		{
			_unlock_file(file);
		}
	}

	internal static unsafe int FileBuf_PutBackFail(std.wn* buffer, int _Meta)
	{
		sbyte* current = StreambufGetCurrent((std.uf*)buffer);
		// First choice: step back in the current get buffer. This works only if there is room
		// before the current position and the previous byte equals _Meta, or if _Meta is -1 (a
		// plain back-up).
		if (current != null && StreambufGetBegin((std.uf*)buffer) < current && (_Meta == -1 || (byte)current[-1] == _Meta))
		{
			StreambufGetStepBack((std.uf*)buffer);
			// A plain back-up reports 0, not -1, so callers see success.
			return _Meta == -1 ? 0 : _Meta;
		}
		_iobuf* file = *(_iobuf**)((byte*)buffer + 84);
		if (file == null || _Meta == -1)
		{
			return -1;
		}
		// With no converter at byte 68, the byte goes back into the C file through ungetc.
		if (*(void**)((byte*)buffer + 68) == null && ungetc((byte)_Meta, file) != -1)
		{
			return _Meta;
		}
		sbyte* putBack = (sbyte*)((byte*)buffer + 72);
		// Last choice: the one-byte slot at 72. It can be used only if the get pointer is not
		// already on it, so there is a single level of put-back.
		if (StreambufGetCurrent((std.uf*)buffer) != putBack)
		{
			*putBack = (sbyte)_Meta;
			FileBuf_SetBack(buffer);
			return _Meta;
		}
		return -1;
	}

	internal static unsafe std.uf* FileBuf_SetBuffer(std.wn* buffer, sbyte* _Buffer, long _Count)
	{
		_iobuf* file = *(_iobuf**)((byte*)buffer + 84);
		if (file != null)
		{
			// Mode 4 is passed only when both the buffer and the count are null or zero; otherwise
			// 0. After a successful setvbuf, the stream pointers are rebuilt over the file's new
			// buffer.
			int mode = _Buffer == null && _Count == 0L ? 4 : 0;
			if (setvbuf(file, _Buffer, mode, (uint)_Count) == 0)
			{
				FileBuf_Init(buffer, *(_iobuf**)((byte*)buffer + 84), std.wn._Initfl._Openfl);
				return (std.uf*)buffer;
			}
		}
		return null;
	}

	internal static unsafe void FileBuf_Imbue(std.wn* buffer, std.locale* _Loc)
	{
		// A converter that does no conversion is cleared, so later reads and put-backs use the C
		// file directly.
		std.wp* converter = LocaleGetCodecvt(_Loc);
		if (CodecvtHasNoConversion((std.codecvt_base*)converter))
		{
			*(std.wp**)((byte*)buffer + 68) = null;
		}
		else
		{
			*(std.wp**)((byte*)buffer + 68) = converter;
			// With a converter, the streambuf pointers are reset, so later input goes through it.
			StreambufInitPointers((std.uf*)buffer);
		}
	}

	internal static unsafe std.wn* FileBuf_Close(std.wn* buffer)
	{
		std.wn* result = buffer;
		_iobuf* file = *(_iobuf**)((byte*)buffer + 84);
		if (file == null)
		{
			result = null;
		}
		else
		{
			// The pending output is ended before fclose while the file is still open. Either
			// failure makes the result null, but closing still goes ahead.
			if (!FileBufEndWrite(buffer))
			{
				result = null;
			}
			if (fclose(file) != 0)
			{
				result = null;
			}
		}
		*((sbyte*)buffer + 80) = 0;
		*((sbyte*)buffer + 73) = 0;
		// The state is reset whether or not closing failed, leaving the buffer detached and
		// reusable.
		StreambufInitPointers((std.uf*)buffer);
		*(_iobuf**)((byte*)buffer + 84) = null;
		*(int*)((byte*)buffer + 76) = dnq;
		*(void**)((byte*)buffer + 68) = null;
		return result;
	}

	internal static unsafe void FileBuf_Init(std.wn* buffer, _iobuf* _File, std.wn._Initfl _Which)
	{
		*((sbyte*)buffer + 80) = (sbyte)(_Which == std.wn._Initfl._Openfl ? 1 : 0);
		*((sbyte*)buffer + 73) = 0;
		// Starts with empty pointers, which stay in place when no file is given.
		StreambufInitPointers((std.uf*)buffer);
		if (_File != null)
		{
			// With a file, the get and put areas point at the FILE's own base, pointer and count
			// fields (offsets 8, 0 and 4), so the stream reads and writes in place in the C
			// runtime buffer.
			sbyte** fileBase = (sbyte**)((byte*)_File + 8);
			sbyte** filePtr = (sbyte**)_File;
			int* fileCount = (int*)((byte*)_File + 4);
			StreambufInitPointers((std.uf*)buffer, fileBase, filePtr, fileCount, fileBase, filePtr, fileCount);
		}
		*(_iobuf**)((byte*)buffer + 84) = _File;
		*(int*)((byte*)buffer + 76) = dnq;
		*(void**)((byte*)buffer + 68) = null;
	}

	internal static unsafe void FileBuf_ResetBack(std.wn* buffer)
	{
		// The saved area is restored only while the get area begins at the put-back slot, so
		// calling this without FileBuf_SetBack first changes nothing.
		if (StreambufGetBegin((std.uf*)buffer) == (sbyte*)((byte*)buffer + 72))
		{
			sbyte* savedStart = *(sbyte**)((byte*)buffer + 60);
			sbyte* savedEnd = *(sbyte**)((byte*)buffer + 64);
			StreambufSetGetArea((std.uf*)buffer, savedStart, savedStart, savedEnd);
		}
	}

	internal static unsafe void FileBuf_SetBack(std.wn* buffer)
	{
		sbyte* putBack = (sbyte*)((byte*)buffer + 72);
		// The current get area is saved unless it is already the slot, so a second call does not
		// overwrite the saved range with the slot itself.
		if (StreambufGetBegin((std.uf*)buffer) != putBack)
		{
			*(sbyte**)((byte*)buffer + 60) = StreambufGetBegin((std.uf*)buffer);
			*(sbyte**)((byte*)buffer + 64) = StreambufGetEnd((std.uf*)buffer);
		}
		// The get area becomes the single byte from 72 to 73.
		StreambufSetGetArea((std.uf*)buffer, putBack, putBack, (sbyte*)((byte*)buffer + 73));
	}

	internal static unsafe void DefineAllocator_Construct(irr.core.wm* allocator, SDefineExp* ptr, SDefineExp* e)
	{
		if (ptr == null)
		{
			return;
		}
		// If Construct throws, the finally block passes ptr to the two-argument delete before the
		// exception continues; after success, nothing is freed.
		bool constructed = false;
		try
		{
			Construct(ptr, e);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr, (void*)ptr);
			}
		}
	}

	internal static unsafe irr.core.wk.wl* DefineMapNode_GetParent(irr.core.wk.wl* node)
	{
		return *(irr.core.wk.wl**)((byte*)node + 8);
	}

	internal static unsafe void DefineMapNode_SetRed(irr.core.wk.wl* node)
	{
		*((sbyte*)node + 44) = 1;
	}

	internal static unsafe void DefineMapNode_SetBlack(irr.core.wk.wl* node)
	{
		*((sbyte*)node + 44) = 0;
	}

	internal static unsafe std.ul* String_AppendChar(std.ul* text, sbyte _Ch)
	{
		return StdStringAppend(text, 1u, _Ch);
	}

	internal static unsafe void LocaleFacet_Release(std.locale.facet* facet)
	{
		FacetDecrementRef(facet);
	}

	internal static unsafe bool String_IsInside(std.ul* text, sbyte* _Ptr)
	{
		if (_Ptr == null)
		{
			return false;
		}
		// A capacity (byte 20) of 16 or more means the characters are on the heap through the
		// pointer at offset 0; below that they sit inline in the object.
		sbyte* data = *(uint*)((byte*)text + 20) >= 16u ? *(sbyte**)text : (sbyte*)text;
		// Size is at byte 16; a pointer counts as inside only if it lies in the range from the
		// first character up to, but not including, the terminator.
		return _Ptr >= data && data + *(uint*)((byte*)text + 16) > _Ptr;
	}

	internal static unsafe std.ul* String_Construct(std.ul* text, sbyte* _Ptr)
	{
		*(int*)((byte*)text + 20) = 15;
		*(int*)((byte*)text + 16) = 0;
		*(sbyte*)text = 0;
		sbyte* end = _Ptr;
		// The source length is found by scanning to its zero terminator.
		while (*end != 0)
		{
			end++;
		}
		StdStringAppend(text, _Ptr, (uint)(end - _Ptr));
		return text;
	}

	internal static unsafe std.ul* String_MoveAssign(std.ul* text, std.ul* _Right)
	{
		if (text == _Right)
		{
			return text;
		}
		// Any heap buffer of the target is freed before reuse.
		if (*(uint*)((byte*)text + 20) >= 16u)
		{
			delete(*(void**)text);
		}
		*(int*)((byte*)text + 20) = 15;
		*(int*)((byte*)text + 16) = 0;
		*(sbyte*)text = 0;
		// A short source is copied inline, size plus 1 bytes so the terminator comes along. A long
		// source hands over its heap pointer and loses it.
		if (*(uint*)((byte*)_Right + 20) < 16u)
		{
			memmove((void*)text, (void*)_Right, *(uint*)((byte*)_Right + 16) + 1u);
		}
		else
		{
			*(sbyte**)text = *(sbyte**)_Right;
			*(sbyte**)_Right = null;
		}
		*(int*)((byte*)text + 16) = *(int*)((byte*)_Right + 16);
		*(int*)((byte*)text + 20) = *(int*)((byte*)_Right + 20);
		*(int*)((byte*)_Right + 20) = 15;
		*(int*)((byte*)_Right + 16) = 0;
		*(sbyte*)_Right = 0;
		return text;
	}

	internal static unsafe void String_Tidy(std.ul* text)
	{
		if (*(uint*)((byte*)text + 20) >= 16u)
		{
			delete(*(void**)text);
		}
		*(int*)((byte*)text + 20) = 15;
		*(int*)((byte*)text + 16) = 0;
		*(sbyte*)text = 0;
	}

	internal static unsafe void BoolStruct_Construct(std._Bool_struct* value)
	{
	}

	internal static unsafe irr.core.matrix4* ShadowLight_GetProjectionMatrix(SShadowLight* light)
	{
		// Returns the same matrix at byte 120 that ShadowLight_UpdateProjectionMatrix fills.
		return (irr.core.matrix4*)((byte*)light + 120);
	}

	internal static unsafe void ShadowLight_UpdateProjectionMatrix(SShadowLight* light)
	{
		irr.core.matrix4* projection = (irr.core.matrix4*)((byte*)light + 120);
		float size = *(float*)((byte*)light + 52);
		float nearValue = *(float*)((byte*)light + 44);
		float farValue = *(float*)((byte*)light + 48);
		// The flag at byte 188 picks an orthographic projection of size by size; otherwise a
		// perspective one gets the size value and an aspect ratio of 1.
		if (*((byte*)light + 188) != 0)
		{
			Matrix_BuildProjectionOrthoLH(projection, size, size, nearValue, farValue);
		}
		else
		{
			MatrixBuildProjectionPerspectiveFovLH(projection, size, 1f, nearValue, farValue);
		}
	}

	internal static unsafe void DepthShaderCB_OnSetMaterial(DepthShaderCB* callback, irr.video.SMaterial* material)
	{
		*(irr.video.SMaterial**)((byte*)callback + 144) = material;
	}

	internal static unsafe void ShadowShaderCB_OnSetMaterial(ShadowShaderCB* callback, irr.video.SMaterial* material)
	{
	}

	internal static unsafe irr.core.rh* VectorPair_Assign(irr.core.rh* target, irr.core.rh* source)
	{
		float* to = (float*)target;
		float* from = (float*)source;
		// Copies six consecutive floats.
		for (int i = 0; i < 6; i++)
		{
			to[i] = from[i];
		}
		return target;
	}

	internal static void ComputeScaledValue()
	{
		// The result is duh times 4500; for example, 2 gives 9000.
		due = duh * 4500f;
	}

	internal static unsafe void ShaderPreprocessor_ClearDefines(CShaderPreprocessor* preprocessor)
	{
		// The define map sits at byte 4 of the preprocessor.
		DefineMapClearAll((irr.core.wk*)((byte*)preprocessor + 4));
	}

	internal static unsafe void EffectHandler_Update(EffectHandler* handler, irr.video.ITexture* outputTarget)
	{
		// Four steps run in this fixed order; the output target is passed to the first and last.
		qjk(handler, outputTarget);
		qjs(handler);
		qji(handler);
		qjl(handler, outputTarget);
	}

	internal static unsafe void EffectHandler_MarkDirty(EffectHandler* handler)
	{
		*((sbyte*)handler + 1032) = 1;
	}

	internal static unsafe irr.video.ITexture* EffectHandler_GetSplitTexture(EffectHandler* handler, int splitIndex)
	{
		// The flag at byte 1025, set by EffectHandler_SetSplitsEnabled, gates access. When it is
		// clear, the result is null whatever the index.
		if (*((byte*)handler + 1025) != 0)
		{
			// Split textures are 4-byte pointers from byte 216, with no bounds check on
			// splitIndex.
			return *(irr.video.ITexture**)((byte*)handler + 216 + splitIndex * 4);
		}
		return null;
	}

	internal static unsafe void EffectHandler_SetSplitsEnabled(EffectHandler* handler, bool enable)
	{
		*(bool*)((byte*)handler + 1025) = enable;
	}

	internal static unsafe float EffectHandler_GetSplitDistance(EffectHandler* handler, int splitIndex)
	{
		CPSSMUtils* splits = *(CPSSMUtils**)((byte*)handler + 428);
		if (splits != null)
		{
			// The index is shifted by one before the lookup, so index 0 asks for split distance 1.
			// Without split data, the result is 0.
			return PSSMUtilsGetSplitDistance(splits, splitIndex + 1);
		}
		return 0f;
	}

	internal static unsafe void EffectHandler_SetOctoLimbsTextures(EffectHandler* handler, irr.video.ITexture* OctoLimbsTex1, irr.video.ITexture* OctoLimbsTex2, irr.video.ITexture* OctoLimbsTex3, irr.video.ITexture* OctoLimbsTex4)
	{
		// Four slots at bytes 180 to 195; the secondary set follows straight after at 196.
		irr.video.ITexture** textures = (irr.video.ITexture**)((byte*)handler + 180);
		textures[0] = OctoLimbsTex1;
		textures[1] = OctoLimbsTex2;
		textures[2] = OctoLimbsTex3;
		textures[3] = OctoLimbsTex4;
	}

	internal static unsafe void EffectHandler_SetOctoLimbsSecondaryTextures(EffectHandler* handler, irr.video.ITexture* OctoLimbsTex1, irr.video.ITexture* OctoLimbsTex2, irr.video.ITexture* OctoLimbsTex3, irr.video.ITexture* OctoLimbsTex4)
	{
		irr.video.ITexture** textures = (irr.video.ITexture**)((byte*)handler + 196);
		textures[0] = OctoLimbsTex1;
		textures[1] = OctoLimbsTex2;
		textures[2] = OctoLimbsTex3;
		textures[3] = OctoLimbsTex4;
	}

	internal static unsafe void SSAORenderCallback_Attach(SSAORenderCallback* callback, EffectHandler* handler)
	{
	}

	internal static unsafe void EffectHandler_ResetCounter(EffectHandler* handler)
	{
		*(int*)((byte*)handler + 972) = 0;
	}

	internal static unsafe void EffectHandler_SetDistance(EffectHandler* handler, int distance)
	{
		*(int*)((byte*)handler + 1016) = distance;
	}

	internal static unsafe uint Dimension_GetArea(irr.core.bm* dimension)
	{
		// Width times height as ints, then made unsigned; 800 by 600 gives 480000.
		return (uint)(*(int*)((byte*)dimension + 4) * *(int*)dimension);
	}

	internal static unsafe void* AllocatorBv_New(irr.core.bv* allocator, uint cnt)
	{
		return @new(cnt);
	}

	internal static unsafe void AllocatorBv_Delete(irr.core.bv* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe void* ShadowLightAllocator_New(irr.core.bx* allocator, uint cnt)
	{
		return @new(cnt);
	}

	internal static unsafe void ShadowLightAllocator_Delete(irr.core.bx* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe void* AllocatorCa_New(irr.core.ca* allocator, uint cnt)
	{
		return @new(cnt);
	}

	internal static unsafe void AllocatorCa_Delete(irr.core.ca* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe int SceneNodeArray_BinarySearch(irr.core.ex* array, irr.scene.ISceneNode** element)
	{
		byte* flags = (byte*)array + 20;
		// Bit 2 of the byte at offset 20 marks the array as sorted. It is sorted only when the bit
		// is clear and there are at least two elements.
		if ((*flags & 2) == 0)
		{
			uint used = *(uint*)((byte*)array + 8);
			if (used > 1u)
			{
				SceneNodeArray_HeapSort(*(irr.scene.ISceneNode***)array, (int)used);
			}
		}
		*flags = (byte)(*flags | 2);
		// The range is 0 to used minus 1; an empty array gives the range 0 to -1.
		return SceneNodeArray_BinarySearch(array, element, 0, *(int*)((byte*)array + 8) - 1);
	}

	internal static unsafe void ShadowLightAllocator_Construct(irr.core.bx* allocator, SShadowLight* ptr, SShadowLight* e)
	{
		if (ptr == null)
		{
			return;
		}
		bool constructed = false;
		try
		{
			Construct(ptr, e);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr, (void*)ptr);
			}
		}
	}

	internal static unsafe void MapIterator_Reset(irr.core.xq.Iterator* iterator, bool atLowest)
	{
		// Starts from the node stored at offset 0 of the iterator. It follows the offset-0 links
		// for the lowest node, or the offset-4 links for the highest, and stores the result as the
		// current node at offset 4.
		irr.core.xq.xr* node = *(irr.core.xq.xr**)iterator;
		if (atLowest)
		{
			while (node != null && *(irr.core.xq.xr**)node != null)
			{
				node = *(irr.core.xq.xr**)node;
			}
		}
		else
		{
			while (node != null && *(irr.core.xq.xr**)((byte*)node + 4) != null)
			{
				node = *(irr.core.xq.xr**)((byte*)node + 4);
			}
		}
		*(irr.core.xq.xr**)((byte*)iterator + 4) = node;
	}

	internal static unsafe irr.core.xq.xr* MapNode_GetParent(irr.core.xq.xr* node)
	{
		return *(irr.core.xq.xr**)((byte*)node + 8);
	}

	internal static unsafe void MapNode_SetRed(irr.core.xq.xr* node)
	{
		*((sbyte*)node + 36) = 1;
	}

	internal static unsafe void MapNode_SetBlack(irr.core.xq.xr* node)
	{
		*((sbyte*)node + 36) = 0;
	}

	internal static unsafe irr.core.matrix4* Matrix_BuildProjectionOrthoLH(irr.core.matrix4* matrix, float widthOfViewVolume, float heightOfViewVolume, float zNear, float zFar)
	{
		float* m = (float*)matrix;
		m[0] = (float)(2d / widthOfViewVolume);
		m[1] = 0f;
		m[2] = 0f;
		m[3] = 0f;
		m[4] = 0f;
		m[5] = (float)(2d / heightOfViewVolume);
		m[6] = 0f;
		m[7] = 0f;
		m[8] = 0f;
		m[9] = 0f;
		// Depth maps linearly onto 0 to 1. With near 1 and far 101, the scale is 0.01 and the
		// offset -0.01, so z = 1 gives 0 and z = 101 gives 1.
		m[10] = (float)(1d / ((double)zFar - zNear));
		m[11] = 0f;
		m[12] = 0f;
		m[13] = 0f;
		m[14] = (float)((double)zNear / ((double)zNear - zFar));
		m[15] = 1f;
		return matrix;
	}

	internal static unsafe void RiftInterface_Delete(CIrrRiftInterface** x)
	{
		// The pointed-to object is destroyed and freed; the caller's pointer is always nulled, so
		// a second call does nothing.
		CIrrRiftInterface* rift = *x;
		if (rift != null)
		{
			RiftInterfaceDestruct(rift);
			delete((void*)rift);
		}
		*x = null;
	}

	internal static unsafe void SceneNodeArray_HeapSort(irr.scene.ISceneNode** array_, int size)
	{
		// Shifting the base back by one lets the heap use 1-based indexes, where the children of
		// node k are 2k and 2k+1.
		irr.scene.ISceneNode** heap = array_ - 1;
		int heapSize = size + 1;
		// First phase: sift down every parent to build a max-heap ordered by pointer address.
		for (int start = (size - 1) / 2; start >= 0; start--)
		{
			int element = start + 1;
			while (element << 1 < heapSize)
			{
				int child = element << 1;
				if (child + 1 < heapSize && heap[child] < heap[child + 1])
				{
					child++;
				}
				if (heap[element] >= heap[child])
				{
					break;
				}
				irr.scene.ISceneNode* swap = heap[child];
				heap[child] = heap[element];
				heap[element] = swap;
				element = child;
			}
		}
		// Second phase: swap the largest to the end and sift the new root down in the shrunken
		// heap. The result is ascending address order, which the binary search needs. For example,
		// addresses 30, 10, 20 end as 10, 20, 30.
		for (int last = size - 1; last > 0; last--)
		{
			irr.scene.ISceneNode* first = array_[0];
			array_[0] = array_[last];
			array_[last] = first;
			int limit = last + 1;
			int element = 1;
			while (element << 1 < limit)
			{
				int child = element << 1;
				if (child + 1 < limit && heap[child] < heap[child + 1])
				{
					child++;
				}
				if (heap[element] >= heap[child])
				{
					break;
				}
				irr.scene.ISceneNode* swap = heap[child];
				heap[child] = heap[element];
				heap[element] = swap;
				element = child;
			}
		}
	}

	internal static unsafe irr.video.SColor* ColorF_ToColor(irr.video.SColorf* color, irr.video.SColor* result)
	{
		float* values = (float*)color;
		// Each channel is rounded to the nearest step: 0.5 × 255 = 127.5, plus 0.5 is 128.
		uint alpha = (uint)(float)Math.Floor((float)(values[3] * 255d) + 0.5f);
		uint red = (uint)(float)Math.Floor((float)(values[0] * 255d) + 0.5f);
		uint green = (uint)(float)Math.Floor((float)(values[1] * 255d) + 0.5f);
		uint blue = (uint)(float)Math.Floor((float)(values[2] * 255d) + 0.5f);
		*(uint*)result = ((alpha << 8 | red & 255u) << 8 | green & 255u) << 8 | blue & 255u;
		return result;
	}

	internal static unsafe void PSSMUtils_Release(CPSSMUtils* utils)
	{
		// The held object at byte 12 is dropped once and the field nulled, so repeated calls do
		// nothing.
		irr.IReferenceCounted** held = (irr.IReferenceCounted**)((byte*)utils + 12);
		if (*held != null)
		{
			ReferenceCountedDrop(*held);
			*held = null;
		}
	}

	internal static unsafe irr.core.matrix4* PSSMUtils_GetViewMatrix(CPSSMUtils* utils, int vCurrent)
	{
		// Matrices are 64 bytes apart. The view block starts at 112 and the projection block 256
		// bytes (four matrices) later, at 368.
		return (irr.core.matrix4*)((byte*)utils + vCurrent * 64 + 112);
	}

	internal static unsafe irr.core.matrix4* PSSMUtils_GetProjectionMatrix(CPSSMUtils* utils, int vCurrent)
	{
		return (irr.core.matrix4*)((byte*)utils + vCurrent * 64 + 368);
	}

	internal static unsafe int PSSMUtils_GetSplitCount(CPSSMUtils* utils)
	{
		return *(int*)((byte*)utils + 4);
	}

	internal static unsafe irr.core.matrix4* Matrix_AssignScalar(irr.core.matrix4* matrix, float* scalar)
	{
		float* m = (float*)matrix;
		for (int i = 0; i < 16; i++)
		{
			// Every one of the 16 elements gets the same scalar.
			m[i] = *scalar;
		}
		return matrix;
	}

	internal static unsafe void CalibrationScreen_SerializeAttributes(CGUICalibrationScreen* screen, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
	{
		// Subtracting 116 bytes reaches the CGUIScreen object that the shared serializer expects.
		ScreenSerializeAttributes((CGUIScreen*)((byte*)screen - 116), @out, options);
	}

	internal static unsafe void CalibrationScreen_DeserializeAttributes(CGUICalibrationScreen* screen, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
	{
		ScreenDeserializeAttributes((CGUIScreen*)((byte*)screen - 116), @in, options);
	}

	internal static unsafe void CalibrationScreen_OnUpdate(CGUICalibrationScreen* screen)
	{
		// Runs the update step and draws only while the byte at 140 is set.
		if (*((byte*)screen + 140) != 0)
		{
			qnq(screen);
			ScreenDraw((CGUIScreen*)screen);
		}
	}

	internal static unsafe void CalibrationScreen_OnActivate(CGUICalibrationScreen* screen)
	{
	}

	internal static unsafe void CalibrationScreen_OnDeactivate(CGUICalibrationScreen* screen)
	{
	}

	internal static unsafe void FirstHandler_Release(void* self)
	{
	}

	internal static unsafe void* FirstHandler_AccessTarget(void* self, void* o, bool @set)
	{
		// One entry point does both jobs: with set, it stores o at byte 4 and returns null;
		// otherwise it returns the stored pointer.
		if (@set)
		{
			*(void**)((byte*)self + 4) = o;
			return null;
		}
		return *(void**)((byte*)self + 4);
	}

	internal static unsafe void SecondHandler_Release(void* self)
	{
	}

	internal static unsafe void* SecondHandler_AccessTarget(void* self, void* o, bool @set)
	{
		if (@set)
		{
			*(void**)((byte*)self + 4) = o;
			return null;
		}
		return *(void**)((byte*)self + 4);
	}

	internal static unsafe void MainScreen_SerializeAttributes(CGUIMainScreen* screen, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
	{
		// Here the CGUIScreen object is 24 bytes before the pointer passed in.
		ScreenSerializeAttributes((CGUIScreen*)((byte*)screen - 24), @out, options);
	}
}
