/*
 * Helpers that read and write fields of engine and game objects through raw pointers at fixed byte
 * offsets, alongside small maths routines for vectors, quaternions, integer rectangles and packed
 * colours. Most take the object as the first pointer and return it, so calls can be chained.
 * Accessors for the same type share offsets: the GUI element's visibility byte at 140 is written
 * by SetVisible, read by IsVisible and tested by both screens' HandleVisible. The allocator
 * overloads all forward to @new and delete. No method checks its pointers beyond the null tests
 * shown, so callers must pass memory laid out as these offsets expect.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

internal static partial class Module1
{

	internal static unsafe void* Allocate(irr.core.fe* allocator, uint count)
	{
		return @new(count);
	}

	internal static unsafe void Deallocate(irr.core.fe* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe void* Allocate(irr.core.fl* allocator, uint count)
	{
		return @new(count);
	}

	internal static unsafe void Deallocate(irr.core.fl* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe void* Allocate(irr.core.fn* allocator, uint count)
	{
		return @new(count);
	}

	internal static unsafe void Deallocate(irr.core.fn* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe void ConstructElement(irr.core.fl* allocator, NodeDistanceElement* ptr, NodeDistanceElement* element)
	{
		// A null target means there is no storage to construct into, so nothing is written.
		if (ptr == null)
		{
			return;
		}
		*(int*)ptr = *(int*)element;
		*(float*)((byte*)ptr + 4) = *(float*)((byte*)element + 4);
	}

	internal static unsafe irr.core.vector3df* Multiply(irr.core.vector3df* result, double scalar, irr.core.vector3df* vector)
	{
		// The double scalar is narrowed to float once, so every component is multiplied in float
		// precision.
		float factor = (float)scalar;
		float* source = (float*)vector;
		float* target = (float*)result;
		target[0] = source[0] * factor;
		target[1] = source[1] * factor;
		target[2] = source[2] * factor;
		return result;
	}

	internal static unsafe irr.core.vector3df* Multiply(irr.core.vector3df* result, float scalar, irr.core.vector3df* vector)
	{
		float* source = (float*)vector;
		float* target = (float*)result;
		target[0] = source[0] * scalar;
		target[1] = source[1] * scalar;
		target[2] = source[2] * scalar;
		return result;
	}

	internal static unsafe void QuickSort(irr.core.fk* array, int left, int right)
	{
		// Recurses only on the left range (left..pivot-1) and loops on the right one by moving
		// left past the pivot. A range with left >= right, empty or one element, ends at once.
		while (left < right)
		{
			int pivot = QuickSortPartition(array, left, right);
			QuickSort(array, left, pivot - 1);
			left = pivot + 1;
		}
	}

	internal static unsafe irr.core.vector3df* GetScale(irr.core.matrix4* matrix, irr.core.vector3df* scale)
	{
		float* m = (float*)matrix;
		float* s = (float*)scale;
		// Fast path: when the six off-diagonal entries are within 1e-6 of zero (three through
		// Math.Abs, three through FloatIsZero) and the diagonal is positive, the diagonal is the
		// scale. For example a matrix with 2, 3, 4 on the diagonal gives (2, 3, 4).
		if (Math.Abs(m[1]) <= 1e-06f && Math.Abs(m[2]) <= 1e-06f && Math.Abs(m[4]) <= 1e-06f
			&& FloatIsZero(m[6], 1e-06f) && FloatIsZero(m[8], 1e-06f) && FloatIsZero(m[9], 1e-06f)
			&& m[0] > 0f && m[5] > 0f && m[10] > 0f)
		{
			s[0] = m[0];
			s[1] = m[5];
			s[2] = m[10];
			return scale;
		}
		// Otherwise each scale is the length of a three-float group: s[0] from m[0..2], s[1] from
		// m[4..6], s[2] from m[8..10]. Sums of squares are taken in double before the square root.
		float z = (float)Math.Sqrt((float)((double)m[8] * m[8] + (double)m[9] * m[9] + (double)m[10] * m[10]));
		float y = (float)Math.Sqrt((float)((double)m[4] * m[4] + (double)m[5] * m[5] + (double)m[6] * m[6]));
		s[0] = (float)Math.Sqrt((float)((double)m[0] * m[0] + (double)m[1] * m[1] + (double)m[2] * m[2]));
		s[1] = y;
		s[2] = z;
		return scale;
	}

	internal static unsafe irr.core.gs* Assign(irr.core.gs* self, irr.core.gs* other)
	{
		float* target = (float*)self;
		float* source = (float*)other;
		// Copies six consecutive floats from other into self.
		for (int i = 0; i < 6; i++)
		{
			target[i] = source[i];
		}
		return self;
	}

	internal static unsafe float* ElementAt(irr.core.matrix4* matrix, uint index)
	{
		// Indexes the matrix as a flat float array, so index 5 reaches the sixth float; the index
		// is not range checked.
		return (float*)matrix + index;
	}

	/// <summary>
	/// Does nothing; neither pointer is used.
	/// </summary>
	internal static unsafe void delete(void* ptr, void* place)
	{
	}

	internal static unsafe float GetLengthSquared(irr.core.vector3df* vector)
	{
		float* v = (float*)vector;
		double x = v[0];
		double y = v[1];
		double z = v[2];
		// Squares are summed in double and narrowed once, so no square root is taken.
		return (float)(x * x + y * y + z * z);
	}

	internal static unsafe void* Allocate(irr.core.eo* allocator, uint count)
	{
		return @new(count);
	}

	internal static unsafe void Deallocate(irr.core.eo* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe irr.video.SColor* Construct(irr.video.SColor* color, uint alpha, uint red, uint green, uint blue)
	{
		*(uint*)color = (((red & 255 | alpha << 8) << 8 | green & 255) << 8) | blue & 255;
		return color;
	}

	internal static unsafe irr.core.eb* Construct(irr.core.eb* self, float x, float y)
	{
		*(float*)self = x;
		*(float*)((byte*)self + 4) = y;
		return self;
	}

	internal static unsafe float DotProduct(irr.core.quaternion* self, irr.core.quaternion* other)
	{
		float* q = (float*)self;
		float* o = (float*)other;
		// Sum of the four component products, computed in double and narrowed to float.
		return (float)((double)o[1] * q[1] + (double)o[0] * q[0] + (double)o[2] * q[2] + (double)o[3] * q[3]);
	}

	internal static unsafe irr.core.quaternion* Construct(irr.core.quaternion* self)
	{
		float* q = (float*)self;
		// Sets the identity rotation (0, 0, 0, 1), with the w component stored last at index 3.
		q[0] = 0f;
		q[1] = 0f;
		q[2] = 0f;
		q[3] = 1f;
		return self;
	}

	internal static unsafe irr.core.quaternion* Scale(irr.core.quaternion* self, float factor)
	{
		float* q = (float*)self;
		// Multiplies all four components in place, w included.
		q[0] *= factor;
		q[1] *= factor;
		q[2] *= factor;
		q[3] *= factor;
		return self;
	}

	internal static unsafe irr.core.quaternion* Normalize(irr.core.quaternion* self)
	{
		float* q = (float*)self;
		double x = q[0];
		double y = q[1];
		double z = q[2];
		double w = q[3];
		float lengthSquared = (float)(x * x + y * y + z * z + w * w);
		// An exact squared length of 1 skips the square root and leaves the values untouched.
		if (lengthSquared == 1f)
		{
			return self;
		}
		// Multiplies by 1 / length, so the quaternion must be non-zero for the result to be
		// finite.
		float inverse = (float)(1d / (float)Math.Sqrt(lengthSquared));
		q[0] *= inverse;
		q[1] *= inverse;
		q[2] *= inverse;
		q[3] *= inverse;
		return self;
	}

	internal static unsafe irr.core.quaternion* SetFromEuler(irr.core.quaternion* self, float x, float y, float z)
	{
		// Angles are in radians, because Math.Sin and Math.Cos use radians, and each one is
		// halved. Example: x = pi, y = z = 0 gives sinX = 1, cosX = 0 and the result (1, 0, 0, 1 *
		// 0) = (1, 0, 0, 0).
		double half = x * 0.5;
		double sinX = Math.Sin(half);
		double cosX = Math.Cos(half);
		half = y * 0.5;
		double sinY = Math.Sin(half);
		double cosY = Math.Cos(half);
		half = z * 0.5;
		double sinZ = Math.Sin(half);
		double cosZ = Math.Cos(half);
		// Products of the y and z half-angle terms are formed once and reused in all four
		// components.
		double cosZcosY = cosZ * cosY;
		double cosZsinY = cosZ * sinY;
		double sinZcosY = sinZ * cosY;
		double sinZsinY = sinZ * sinY;
		float* q = (float*)self;
		q[0] = (float)(cosZcosY * sinX - sinZsinY * cosX);
		q[1] = (float)(cosZsinY * cosX + sinZcosY * sinX);
		q[2] = (float)(sinZcosY * cosX - cosZsinY * sinX);
		q[3] = (float)(sinZsinY * sinX + cosZcosY * cosX);
		// The result is normalised before it is returned, which removes small rounding drift.
		return Normalize(self);
	}

	internal static unsafe bool IsEqual(irr.core.vector3df* self, irr.core.vector3df* other, float tolerance)
	{
		float* v = (float*)self;
		float* o = (float*)other;
		// Each component must lie in [o - tolerance, o + tolerance], bounds included, with the
		// sums formed in double. A tolerance of 0 demands exact equality.
		return (double)v[0] + tolerance >= o[0] && (double)v[0] - tolerance <= o[0]
			&& (double)v[1] + tolerance >= o[1] && (double)v[1] - tolerance <= o[1]
			&& (double)v[2] + tolerance >= o[2] && (double)v[2] - tolerance <= o[2];
	}

	internal static unsafe irr.core.vector3df* Interpolate(irr.core.vector3df* self, irr.core.vector3df* result, irr.core.vector3df* other, double d)
	{
		// Weights are d for self and 1 - d for other, so d = 1 returns self and d = 0 returns
		// other. Example: self.x = 4, other.x = 0, d = 0.25 gives 1.
		double inverse = 1d - d;
		float* v = (float*)self;
		float* o = (float*)other;
		float* r = (float*)result;
		r[0] = (float)(o[0] * inverse + v[0] * d);
		r[1] = (float)(o[1] * inverse + v[1] * d);
		r[2] = (float)(o[2] * inverse + v[2] * d);
		return result;
	}

	internal static unsafe float* Min(float* a, float* b)
	{
		// On a tie, b's pointer is returned.
		return *a < *b ? a : b;
	}

	internal static unsafe float Clamp(float* value, float* low, float* high)
	{
		// First raises value to low, then caps it at high. Example: value 5, low 0, high 3 gives
		// 3. If high is below low, high wins.
		float* atLeastLow = *value < *low ? low : value;
		float* clamped = *atLeastLow < *high ? atLeastLow : high;
		return *clamped;
	}

	internal static unsafe irr.core.vector3df* Scale(irr.core.vector3df* self, float factor)
	{
		float* v = (float*)self;
		v[0] *= factor;
		v[1] *= factor;
		v[2] *= factor;
		return self;
	}

	internal static unsafe LevelManager* GetLevelManager(Game* game)
	{
		// Each Game getter returns the pointer stored at one fixed offset of the Game object: 24
		// here, then 84, 76, 28, 96 and 8 below.
		return *(LevelManager**)((byte*)game + 24);
	}

	internal static unsafe irr.core.vector3df* Add(irr.core.vector3df* self, irr.core.vector3df* result, irr.core.vector3df* other)
	{
		float* v = (float*)self;
		float* o = (float*)other;
		float* r = (float*)result;
		r[0] = o[0] + v[0];
		r[1] = o[1] + v[1];
		r[2] = o[2] + v[2];
		return result;
	}

	internal static unsafe sbyte* GetCString(irr.core.et* self)
	{
		// The string's first field is its character buffer pointer, so this returns it without
		// copying.
		return *(sbyte**)self;
	}

	internal static unsafe char* GetCString(irr.core.hb* self)
	{
		return *(char**)self;
	}

	internal static unsafe void Deallocate(irr.core.he* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe void* Allocate(irr.core.he* allocator, uint count)
	{
		return @new(count);
	}

	internal static unsafe void* Allocate(irr.core.hf* allocator, uint count)
	{
		return @new(count);
	}

	internal static unsafe void Deallocate(irr.core.hf* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe bool GetUpdate3D(CGUIScreen* self)
	{
		// Any non-zero byte reads as true; SetUpdate3D below writes the same offset.
		return *((byte*)self + 274) != 0;
	}

	internal static unsafe void SetUpdate3D(CGUIScreen* self, bool update3D)
	{
		*(bool*)((byte*)self + 274) = update3D;
	}

	internal static unsafe bool GetScreenFlag(CGUIScreen* self)
	{
		return *((byte*)self + 273) != 0;
	}

	internal static unsafe bool GetOptionsListFlag(CGUIOptionsList* self)
	{
		return *((byte*)self + 477) != 0;
	}

	internal static unsafe LimbControl* Assign(LimbControl* self, LimbControl* control)
	{
		*(byte*)self = *(byte*)control;
		*((byte*)self + 1) = *((byte*)control + 1);
		*((byte*)self + 2) = *((byte*)control + 2);
		*((byte*)self + 3) = *((byte*)control + 3);
		return self;
	}

	internal static unsafe void SerializeAttributes(CGUIExtrasScreen* self, irr.io.IAttributes* output, irr.io.SAttributeReadWriteOptions* options)
	{
		// The pointer is moved back 116 bytes before the base screen routine sees it, so that
		// routine works on the object starting 116 bytes earlier than self.
		ScreenSerializeAttributes((CGUIScreen*)((byte*)self - 116), output, options);
	}

	internal static unsafe void DeserializeAttributes(CGUIExtrasScreen* self, irr.io.IAttributes* input, irr.io.SAttributeReadWriteOptions* options)
	{
		ScreenDeserializeAttributes((CGUIScreen*)((byte*)self - 116), input, options);
	}

	internal static unsafe void Update(CGUIExtrasScreen* self, uint timeMs)
	{
		// The options-list update runs before wwg, both on the same object.
		OptionsListUpdate((CGUIOptionsList*)self, timeMs);
		wwg((CGUIOptionsList*)self);
	}

	internal static unsafe void HandleVisible(CGUIExtrasScreen* self)
	{
		// Byte 140 is the same visibility flag that IsVisible reads, so drawing happens only for
		// visible screens.
		if (*((byte*)self + 140) != 0)
		{
			ScreenDraw((CGUIScreen*)self);
		}
	}

	internal static unsafe void PreDraw(CGUIExtrasScreen* self)
	{
	}

	internal static unsafe void Customise(CGUIExtrasScreen* self)
	{
	}

	internal static unsafe cpgf.ij.GListNode* CreateNode(cpgf.ij* list, cpgf.ic* value)
	{
		// The 24-byte node holds two ints at offsets 0 and 4, zeroed below, followed by the
		// callback copy at offset 8.
		var node = (cpgf.ij.GListNode*)@new(24u);
		cpgf.ij.GListNode* result = null;
		if (node != null)
		{
			bool constructed = false;
			// If CallbackCopy throws, constructed stays false and the finally block frees the node
			// before the exception leaves the method.
			try
			{
				*(int*)node = 0;
				*(int*)((byte*)node + 4) = 0;
				CallbackCopy((cpgf.ic*)((byte*)node + 8), value);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(node);
				}
			}
			result = node;
		}
		*(int*)((byte*)list + 4) += 1;
		return result;
	}

	internal static unsafe void Destruct(cpgf._internal.ik* self)
	{
		ConnectionChainDestroy((cpgf._internal.im*)self);
	}

	internal static unsafe void EmptyCallback1(void* self)
	{
	}

	internal static unsafe void* AccessPointer1(void* self, void* value, bool @set)
	{
		// Works as a setter or a getter for the pointer at offset 4. Setting stores value and
		// returns null, while getting returns the stored pointer.
		if (@set)
		{
			*(void**)((byte*)self + 4) = value;
			return null;
		}
		return *(void**)((byte*)self + 4);
	}

	internal static unsafe void SetName(irr.gui.IGUIElement* self, sbyte* name)
	{
		// The element's name is a narrow string at offset 176; GetName returns that string's first
		// field, its buffer pointer.
		Assign((irr.core.et*)((byte*)self + 176), name);
	}

	internal static unsafe void SetName(irr.gui.IGUIElement* self, irr.core.et* name)
	{
		Assign((irr.core.et*)((byte*)self + 176), name);
	}

	internal static unsafe sbyte* GetName(irr.gui.IGUIElement* self)
	{
		return *(sbyte**)((byte*)self + 176);
	}

	internal static unsafe bool HasType(irr.gui.IGUIElement* self, irr.gui.EGUI_ELEMENT_TYPE type)
	{
		// Compares the requested type with the int at offset 228.
		return (int)type == *(int*)((byte*)self + 228);
	}

	internal static unsafe irr.core.jf* GetChildren(irr.gui.IGUIElement* self)
	{
		// Returns the address of the child list inside the element at offset 8, not a copy of it.
		return (irr.core.jf*)((byte*)self + 8);
	}

	internal static unsafe void SetID(irr.gui.IGUIElement* self, int id)
	{
		*(int*)((byte*)self + 192) = id;
	}

	internal static unsafe int GetID(irr.gui.IGUIElement* self)
	{
		return *(int*)((byte*)self + 192);
	}

	internal static unsafe irr.core.hb* GetToolTipText(irr.gui.IGUIElement* self)
	{
		// The tooltip string is at offset 160 and the text string at 144; the getters below return
		// the text's buffer pointer.
		return (irr.core.hb*)((byte*)self + 160);
	}

	internal static unsafe void SetToolTipText(irr.gui.IGUIElement* self, char* text)
	{
		Assign((irr.core.hb*)((byte*)self + 160), text);
	}

	internal static unsafe char* GetText(irr.gui.IGUIElement* self)
	{
		return *(char**)((byte*)self + 144);
	}

	internal static unsafe void SetText(irr.gui.IGUIElement* self, char* text)
	{
		Assign((irr.core.hb*)((byte*)self + 144), text);
	}

	/// <summary>
	/// Byte flags sit side by side: visible at 140, enabled at 141, sub-element at 142.
	/// </summary>
	internal static unsafe void SetEnabled(irr.gui.IGUIElement* self, bool enabled)
	{
		*(bool*)((byte*)self + 141) = enabled;
	}

	internal static unsafe void SetSubElement(irr.gui.IGUIElement* self, bool subElement)
	{
		*(bool*)((byte*)self + 142) = subElement;
	}

	internal static unsafe bool IsSubElement(irr.gui.IGUIElement* self)
	{
		return *((byte*)self + 142) != 0;
	}

	internal static unsafe bool IsVisible(irr.gui.IGUIElement* self)
	{
		return *((byte*)self + 140) != 0;
	}

	internal static unsafe irr.core.jg* Construct(irr.core.jg* self, float* width, float* height)
	{
		*(float*)self = *width;
		*(float*)((byte*)self + 4) = *height;
		return self;
	}

	internal static unsafe irr.core.ji* GetAbsolutePosition(irr.gui.IGUIElement* self, irr.core.ji* result)
	{
		// Copies the four ints of the rectangle at offset 44 into result; GetRelativePosition does
		// the same from offset 28.
		int* source = (int*)((byte*)self + 44);
		int* target = (int*)result;
		target[0] = source[0];
		target[1] = source[1];
		target[2] = source[2];
		target[3] = source[3];
		return result;
	}

	internal static unsafe bool IsPointInside(irr.gui.IGUIElement* self, irr.core.ea* point)
	{
		int x = *(int*)point;
		int y = *(int*)((byte*)point + 4);
		int* rect = (int*)((byte*)self + 60);
		// Tests against the rectangle at offset 60 with both edges included. Example: rectangle
		// (10, 10, 20, 20) contains point (20, 15).
		return rect[0] <= x && rect[1] <= y && rect[2] >= x && rect[3] >= y;
	}

	internal static unsafe void Destruct(cpgf._internal.jk* self)
	{
		ConnectionChainDestroy((cpgf._internal.dv*)self);
	}

	internal static unsafe void ClearEntries(cpgf._internal.dr* self)
	{
		// Follows the next pointer at offset 8 of each node until null, setting the int at offset
		// 12 of every node to 0. The nodes themselves stay in place.
		for (var node = *(cpgf._internal.dq**)self; node != null; node = *(cpgf._internal.dq**)((byte*)node + 8))
		{
			*(int*)((byte*)node + 12) = 0;
		}
	}

	internal static unsafe irr.core.ji* Construct(irr.core.ji* self, int x, int y, int x2, int y2)
	{
		int* rect = (int*)self;
		// Order is x, y of the upper-left corner, then x2, y2 of the lower-right.
		rect[0] = x;
		rect[1] = y;
		rect[2] = x2;
		rect[3] = y2;
		return self;
	}

	internal static unsafe irr.core.ji* Construct(irr.core.ji* self)
	{
		int* rect = (int*)self;
		rect[0] = 0;
		rect[1] = 0;
		rect[2] = 0;
		rect[3] = 0;
		return self;
	}

	internal static unsafe int GetWidth(irr.core.ji* self)
	{
		// x2 - x; negative when the corners are reversed.
		return *(int*)((byte*)self + 8) - *(int*)self;
	}

	internal static unsafe int GetHeight(irr.core.ji* self)
	{
		return *(int*)((byte*)self + 12) - *(int*)((byte*)self + 4);
	}

	internal static unsafe irr.core.ea* Assign(irr.core.ea* self, irr.core.ea* other)
	{
		*(int*)self = *(int*)other;
		*(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
		return self;
	}

	internal static unsafe irr.core.ji* Assign(irr.core.ji* self, irr.core.ji* other)
	{
		int* target = (int*)self;
		int* source = (int*)other;
		target[0] = source[0];
		target[1] = source[1];
		target[2] = source[2];
		target[3] = source[3];
		return self;
	}

	internal static unsafe irr.core.ji* Translate(irr.core.ji* self, irr.core.ea* position)
	{
		int* rect = (int*)self;
		int* offset = (int*)position;
		// Shifts both corners by the same offset, so width and height are unchanged.
		rect[0] += offset[0];
		rect[1] += offset[1];
		rect[2] += offset[0];
		rect[3] += offset[1];
		return self;
	}

	internal static unsafe void ClipAgainst(irr.core.ji* self, irr.core.ji* other)
	{
		int* rect = (int*)self;
		int* clip = (int*)other;
		// Shrinks each edge to the clip rectangle, then clamps the upper-left corner to the
		// lower-right corner so the result never inverts. Example: (0, 0, 100, 100) clipped by
		// (50, 120, 200, 300) first becomes (50, 120, 100, 100), and its top is then clamped to
		// give (50, 100, 100, 100), which has zero height.
		if (clip[2] < rect[2])
		{
			rect[2] = clip[2];
		}
		if (clip[3] < rect[3])
		{
			rect[3] = clip[3];
		}
		if (clip[0] > rect[0])
		{
			rect[0] = clip[0];
		}
		if (clip[1] > rect[1])
		{
			rect[1] = clip[1];
		}
		if (rect[1] > rect[3])
		{
			rect[1] = rect[3];
		}
		if (rect[0] > rect[2])
		{
			rect[0] = rect[2];
		}
	}

	internal static unsafe irr.core.ea* Construct(irr.core.ea* self, irr.core.ea* other)
	{
		*(int*)self = *(int*)other;
		*(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
		return self;
	}

	internal static unsafe irr.core.ji* Construct(irr.core.ji* self, irr.core.ji* other)
	{
		int* target = (int*)self;
		int* source = (int*)other;
		target[0] = source[0];
		target[1] = source[1];
		target[2] = source[2];
		target[3] = source[3];
		return self;
	}

	internal static unsafe irr.core.jf.Iterator* GetEnd(irr.core.jf* self, irr.core.jf.Iterator* result)
	{
		*(int*)result = 0;
		return result;
	}

	internal static unsafe LanguageManager* GetLanguageManager(Game* game)
	{
		return *(LanguageManager**)((byte*)game + 84);
	}

	internal static unsafe Config* GetConfig(Game* game)
	{
		return *(Config**)((byte*)game + 76);
	}

	internal static unsafe ScreenManager* GetScreenManager(Game* game)
	{
		return *(ScreenManager**)((byte*)game + 28);
	}

	internal static unsafe void SetVisible(irr.gui.IGUIElement* self, bool visible)
	{
		*(bool*)((byte*)self + 140) = visible;
	}

	internal static unsafe irr.core.ea* Construct(irr.core.ea* self, int x, int y)
	{
		*(int*)self = x;
		*(int*)((byte*)self + 4) = y;
		return self;
	}

	internal static unsafe void SerializeAttributes(CGUILevelSelectScreen* self, irr.io.IAttributes* output, irr.io.SAttributeReadWriteOptions* options)
	{
		// Same 116-byte-style adjustment as the extras screen, here going back 144 bytes before
		// calling the base screen routine.
		ScreenSerializeAttributes((CGUIScreen*)((byte*)self - 144), output, options);
	}

	internal static unsafe void DeserializeAttributes(CGUILevelSelectScreen* self, irr.io.IAttributes* input, irr.io.SAttributeReadWriteOptions* options)
	{
		ScreenDeserializeAttributes((CGUIScreen*)((byte*)self - 144), input, options);
	}

	internal static unsafe void HandleVisible(CGUILevelSelectScreen* self)
	{
		if (*((byte*)self + 140) != 0)
		{
			ScreenDraw((CGUIScreen*)self);
		}
	}

	internal static unsafe void PreDraw(CGUILevelSelectScreen* self)
	{
	}

	internal static unsafe void Customise(CGUILevelSelectScreen* self)
	{
	}

	internal static unsafe void* Allocate(irr.core.hm* allocator, uint count)
	{
		return @new(count);
	}

	internal static unsafe void Deallocate(irr.core.hm* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe void* Allocate(irr.core.hx* allocator, uint count)
	{
		return @new(count);
	}

	internal static unsafe void Deallocate(irr.core.hx* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe void* Allocate(irr.core.hy* allocator, uint count)
	{
		return @new(count);
	}

	internal static unsafe void Deallocate(irr.core.hy* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe void PushBack(irr.core.js* self, irr.core.hb* element)
	{
		// Inserts at the index equal to the element count held at offset 8, which appends the
		// element at the end.
		WideStringArrayInsert(self, element, *(uint*)((byte*)self + 8));
	}

	internal static unsafe void* Allocate(irr.core.hv* allocator, uint count)
	{
		return @new(count);
	}

	internal static unsafe void Deallocate(irr.core.hv* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe void* Allocate(irr.core.jt* allocator, uint count)
	{
		return @new(count);
	}

	internal static unsafe void Deallocate(irr.core.jt* allocator, void* ptr)
	{
		delete(ptr);
	}

	internal static unsafe CGUILevelSelectScreen.LevelDetails* Assign(CGUILevelSelectScreen.LevelDetails* self, CGUILevelSelectScreen.LevelDetails* other)
	{
		// Copies field by field: narrow strings at 0 and 16, wide strings at 32 and 48 through
		// their own assignment, then an int at 64, a float at 68 and a byte at 72.
		Assign((irr.core.et*)self, (irr.core.et*)other);
		Assign((irr.core.et*)((byte*)self + 16), (irr.core.et*)((byte*)other + 16));
		Assign((irr.core.hb*)((byte*)self + 32), (irr.core.hb*)((byte*)other + 32));
		Assign((irr.core.hb*)((byte*)self + 48), (irr.core.hb*)((byte*)other + 48));
		*(int*)((byte*)self + 64) = *(int*)((byte*)other + 64);
		*(float*)((byte*)self + 68) = *(float*)((byte*)other + 68);
		*((byte*)self + 72) = *((byte*)other + 72);
		return self;
	}

	internal static unsafe void ConstructElement(irr.core.hx* allocator, CGUILevelSelectScreen.LevelDetails* ptr, CGUILevelSelectScreen.LevelDetails* element)
	{
		if (ptr == null)
		{
			return;
		}
		// Copy-constructs the details in place at ptr, skipped when there is no storage.
		Construct(ptr, element);
	}

	internal static unsafe cpgf.kn.GListNode* CreateNode(cpgf.kn* list, cpgf.kh* value)
	{
		var node = (cpgf.kn.GListNode*)@new(24u);
		cpgf.kn.GListNode* result = null;
		if (node != null)
		{
			bool constructed = false;
			try
			{
				*(int*)node = 0;
				*(int*)((byte*)node + 4) = 0;
				CallbackCopy((cpgf.kh*)((byte*)node + 8), value);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(node);
				}
			}
			result = node;
		}
		*(int*)((byte*)list + 4) += 1;
		return result;
	}

	internal static unsafe void Destruct(cpgf._internal.ko* self)
	{
		ConnectionChainDestroy((cpgf._internal.kq*)self);
	}

	internal static unsafe void EmptyCallback2(void* self)
	{
	}

	internal static unsafe void* AccessPointer2(void* self, void* value, bool @set)
	{
		if (@set)
		{
			*(void**)((byte*)self + 4) = value;
			return null;
		}
		return *(void**)((byte*)self + 4);
	}

	internal static unsafe void EmptyCallback3(void* self)
	{
	}

	internal static unsafe void* AccessPointer3(void* self, void* value, bool @set)
	{
		if (@set)
		{
			*(void**)((byte*)self + 4) = value;
			return null;
		}
		return *(void**)((byte*)self + 4);
	}

	internal static unsafe SaveManager* GetSaveManager(Game* game)
	{
		return *(SaveManager**)((byte*)game + 96);
	}

	internal static unsafe irr.core.ji* GetRelativePosition(irr.gui.IGUIElement* self, irr.core.ji* result)
	{
		int* source = (int*)((byte*)self + 28);
		int* target = (int*)result;
		target[0] = source[0];
		target[1] = source[1];
		target[2] = source[2];
		target[3] = source[3];
		return result;
	}

	internal static unsafe irr.core.hb* Assign(irr.core.hb* self, irr.core.et* other)
	{
		// Hands the narrow string's buffer pointer to the wide string assignment taking an sbyte
		// pointer.
		Assign(self, *(sbyte**)other);
		return self;
	}

	internal static unsafe InputManager* GetInputManager(Game* game)
	{
		return *(InputManager**)((byte*)game + 8);
	}

	internal static unsafe irr.video.ITexture* GetTexture(CGUIImage* self)
	{
		// Reads the texture pointer stored at offset 256; nothing is copied.
		return *(irr.video.ITexture**)((byte*)self + 256);
	}

	internal static unsafe char* GetLabel(CGUIButton* self)
	{
		return *(char**)((byte*)self + 360);
	}

	internal static unsafe void SetAggregate(CGUIButton* self, bool aggregate)
	{
		*(bool*)((byte*)self + 380) = aggregate;
	}
}
