/*
 * Reads player input from gamepads, joysticks, keyboard and mouse through ButtonMap records. Each
 * record holds a device pointer, a device index and a button id, and each device manager reads
 * that id in its own ranges. Keyboard and mouse buttons use per-frame states: the OnEvent handlers
 * move a slot to 2 (pressed this frame) or 3 (released this frame). KeyboardManagerUpdateKeyStates
 * must then run once per frame to age 2 into 1 (held) and 3 into 0 (up). Joystick presses are
 * edges found by comparing the current and previous samples kept in each device record. Button
 * names map to ids through a red-black tree map, and small helpers handle a four-flag LimbControl
 * and an array of them.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualC;
using irr;
using irr.core;
using std;

internal partial class Module1
{
	/// <summary>
	/// Fills a ButtonMap in 4-byte slots: device pointer at 0, device index at 4, button id at 8,
	/// and a word at 12 that starts at 0. The keyboard reads that word as a modifier key slot, and
	/// when it is nonzero joystick button ids read as 0. The byte at 40 starts at 1, and the
	/// joystick value reader takes it as "apply the dead zone", so new mappings get it by default.
	/// </summary>
	internal unsafe static ButtonMap* Construct(ButtonMap* self, IInputDevice* inputDevice, int deviceIndex, int buttonIndex)
	{
		*(int*)self = (int)inputDevice;
		*(int*)((byte*)self + 4) = deviceIndex;
		*(int*)((byte*)self + 8) = buttonIndex;
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(float*)((byte*)self + 20) = 1f;
		*(float*)((byte*)self + 24) = 0f;
		*(float*)((byte*)self + 28) = 0f;
		*(float*)((byte*)self + 32) = 0f;
		*(float*)((byte*)self + 36) = 0f;
		*(sbyte*)((byte*)self + 40) = 1;
		*(sbyte*)((byte*)self + 41) = 0;
		*(sbyte*)((byte*)self + 42) = 1;
		return self;
	}

	/// <summary>
	/// Destroying the map only clears all of its entries.
	/// </summary>
	internal unsafe static void ButtonNameMapDestroy(sq* self)
	{
		ButtonNameMapClear(self);
	}

	/// <summary>
	/// These allocator hooks pass the byte count straight to the global new and the pointer to
	/// delete.
	/// </summary>
	internal unsafe static void* Allocate(ky* self, uint cnt)
	{
		return @new(cnt);
	}

	internal unsafe static void Deallocate(ky* self, void* ptr)
	{
		delete(ptr);
	}

	/// <summary>
	/// The accessor holds the map pointer at 0 and the key at 4. An existing key has its value at
	/// node offset 28 overwritten, so a repeated key never adds a second node. Only a missing key
	/// is inserted.
	/// </summary>
	internal unsafe static void ButtonNameMapSetEntry(sq.AccessClass* self, int* value)
	{
		sq.sr* _Ptr2;
		sq* _Ptr;
		et* _Strtmp = (et*)*(int*)((byte*)self + 4);
		_Ptr = (sq*)*(int*)self;
		_Ptr2 = ButtonNameMapFind(_Ptr, _Strtmp);
		if (_Ptr2 != null)
		{
			*(int*)((byte*)_Ptr2 + 28) = *value;
			return;
		}
		ButtonNameMapInsert(_Ptr, _Strtmp, value);
	}

	/// <summary>
	/// Tree nodes keep the parent pointer at offset 8, the value at 28 and the colour byte at 32 (1
	/// red, 0 black), as the setters below write it.
	/// </summary>
	internal unsafe static sq.sr* ButtonNameMapNodeGetParent(sq.sr* self)
	{
		return (sq.sr*)*(int*)((byte*)self + 8);
	}

	internal unsafe static void ButtonNameMapNodeSetRed(sq.sr* self)
	{
		*(sbyte*)((byte*)self + 32) = 1;
	}

	internal unsafe static void ButtonNameMapNodeSetBlack(sq.sr* self)
	{
		*(sbyte*)((byte*)self + 32) = 0;
	}

	/// <summary>
	/// Ids 16 and above go to the stick reader and lower ids to the button reader. The device index
	/// at offset 4 selects the player. GetButtonCount reports 28 ids in all.
	/// </summary>
	internal unsafe static float GamepadManagerGetInputValue(GamepadManager* self, ButtonMap* buttonMap)
	{
		int button;
		button = *(int*)((byte*)buttonMap + 8);
		if (button >= 16)
		{
			return GamepadManagerGetStickValue(self, (eGamepadStick)button, (eGamepadPlayer)(*(int*)((byte*)buttonMap + 4)), true);
		}
		return GamepadManagerGetButtonValue(self, (eGamepadButton)button, (eGamepadPlayer)(*(int*)((byte*)buttonMap + 4)));
	}

	/// <summary>
	/// Only the button reader is asked here, whatever the id, and any nonzero answer becomes true.
	/// </summary>
	internal unsafe static bool GamepadManagerIsInputPressed(GamepadManager* self, ButtonMap* buttonMap)
	{
		int pressed;
		if (GamepadManagerIsButtonPressed(self, (eGamepadButton)(*(int*)((byte*)buttonMap + 8)), (eGamepadPlayer)(*(int*)((byte*)buttonMap + 4))) == 0)
		{
			pressed = 0;
		}
		else
		{
			pressed = 1;
		}
		return pressed != 0;
	}

	internal unsafe static int GamepadManagerGetButtonCount(GamepadManager* self)
	{
		return 28;
	}

	/// <summary>
	/// Removes a 0.24 dead zone from the magnitude and stretches the rest by 1/0.76 = 1.3157895, so
	/// full deflection still reaches 1. Example: 0.62 gives (0.62 - 0.24) * 1.3158 = 0.5, and -1
	/// gives -1 once the sign is put back.
	/// </summary>
	internal unsafe static float GamepadManagerApplyDeadZone(GamepadManager* self, float value)
	{
		float magnitude;
		if (value < 0f)
		{
			magnitude = -value;
			return -(float)(((double)magnitude - 0.24f) * 1.3157895f);
		}
		return (float)(((double)value - 0.24f) * 1.3157895f);
	}

	internal unsafe static int GamepadManagerGetDeviceCount(GamepadManager* self)
	{
		return 4;
	}

	internal unsafe static bool tbb(GamepadManager* self)
	{
		return true;
	}

	internal unsafe static bool tbc(GamepadManager* self)
	{
		return false;
	}

	internal unsafe static void tbf(agu* self)
	{
		delete((void*)(*(int*)self));
	}

	/// <summary>
	/// The count argument is not used; the node is freed with delete.
	/// </summary>
	internal unsafe static void Deallocate(agw* self, agv._Node* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// True when at least one of flags 0 and 1 and at least one of flags 2 and 3 are set. Example:
	/// {1,0,0,1} gives true and {1,1,0,0} gives false.
	/// </summary>
	internal unsafe static bool LimbControlHasOneOfEachPair(LimbControl* self)
	{
		byte second;
		byte first = *(byte*)self;
		if (first != 0)
		{
			if (*((byte*)self + 2) != 0 || *((byte*)self + 3) != 0)
			{
				return true;
			}
		}
		second = *((byte*)self + 1);
		if (second != 0)
		{
			if (*((byte*)self + 2) != 0 || *((byte*)self + 3) != 0)
			{
				return true;
			}
		}
		if (*((byte*)self + 2) != 0)
		{
			if (first != 0 || second != 0)
			{
				return true;
			}
		}
		if (*((byte*)self + 3) != 0)
		{
			if (first != 0 || second != 0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Counts the nonzero bytes among the four flags, giving 0 to 4.
	/// </summary>
	internal unsafe static int LimbControlCountActive(LimbControl* self)
	{
		int result = 0;
		if (*(byte*)self != 0)
		{
			result = 1;
		}
		if (*((byte*)self + 1) != 0)
		{
			result++;
		}
		if (*((byte*)self + 2) != 0)
		{
			result++;
		}
		if (*((byte*)self + 3) != 0)
		{
			result++;
		}
		return result;
	}

	internal unsafe static void LimbControlClear(LimbControl* self)
	{
		*(sbyte*)((byte*)self + 3) = 0;
		*(sbyte*)((byte*)self + 2) = 0;
		*(sbyte*)((byte*)self + 1) = 0;
		*(sbyte*)self = 0;
	}

	/// <summary>
	/// Allocates 1072 bytes and constructs a PlayerControl with all-zero arguments. The finally
	/// frees the memory only if construction threw. If the allocation returns null, null is stored
	/// in slot 0.
	/// </summary>
	internal unsafe static void InputManagerCreatePlayerControl(InputManager* self)
	{
		PlayerControl* _Ptr;
		_Ptr = (PlayerControl*)@new(1072u);
		bool constructed = false;
		PlayerControl* _Val1;
		try
		{
			if (_Ptr != null)
			{
				_Val1 = PlayerControlConstruct(_Ptr, self, 0, 0, 0, 0);
			}
			else
			{
				_Val1 = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr);
			}
		}
		InputManagerSetPlayerControl(self, _Val1, 0u);
	}

	internal unsafe static void tbu(InputManager* self)
	{
		tgf((KeyboardManager*)*(int*)((byte*)self + 36));
		thp((MouseManager*)*(int*)((byte*)self + 32));
	}

	/// <summary>
	/// 123 (0x7B) is the F12 key code; keyboard state slots are indexed by key code.
	/// </summary>
	internal unsafe static bool InputManagerIsF12Pressed(InputManager* self)
	{
		return KeyboardManagerIsKeyPressed((KeyboardManager*)*(int*)((byte*)self + 36), 123);
	}

	/// <summary>
	/// Pressed means the key went down this frame (state 2). InputManagerIsKeyDown also accepts
	/// held (state 1).
	/// </summary>
	internal unsafe static bool InputManagerIsKeyPressed(InputManager* self, byte keycode)
	{
		return KeyboardManagerIsKeyPressed((KeyboardManager*)*(int*)((byte*)self + 36), keycode);
	}

	internal unsafe static bool InputManagerIsKeyDown(InputManager* self, byte keycode)
	{
		return KeyboardManagerIsKeyDown((KeyboardManager*)*(int*)((byte*)self + 36), keycode);
	}

	internal unsafe static bool InputManagerIsDebugKeyPressed(InputManager* self, eDebugKeys key)
	{
		return KeyboardManagerIsKeyPressed((KeyboardManager*)*(int*)((byte*)self + 36), (byte)key);
	}

	internal unsafe static bool tcf(InputManager* self)
	{
		return false;
	}

	internal unsafe static uint tcv(InputManager* self)
	{
		return 30u;
	}

	/// <summary>
	/// The flag lives in the byte at offset 112, which InputManagerGetRoulette reads back.
	/// </summary>
	internal unsafe static void InputManagerSetRoulette(InputManager* self, bool roulette)
	{
		*(bool*)((byte*)self + 112) = roulette;
	}

	internal unsafe static bool InputManagerGetRoulette(InputManager* self)
	{
		return *((byte*)self + 112) != 0;
	}

	internal unsafe static bool tdc(InputManager* self)
	{
		return *((byte*)self + 113) != 0;
	}

	internal unsafe static void* Allocate(ia* self, uint cnt)
	{
		return @new(cnt);
	}

	internal unsafe static void Deallocate(ia* self, void* ptr)
	{
		delete(ptr);
	}

	internal unsafe static void* Allocate(ahe* self, uint cnt)
	{
		return @new(cnt);
	}

	internal unsafe static void Deallocate(ahe* self, void* ptr)
	{
		delete(ptr);
	}

	/// <summary>
	/// Closes the gap at index by copying each later 4-byte element one slot down, then lowers the
	/// count at offset 8. Example: count 4, erasing index 1 copies 2 to 1 and 3 to 2, leaving count
	/// 3. Erasing the last element skips the loop and only lowers the count.
	/// </summary>
	internal unsafe static void LimbControlArrayErase(aha* self, uint index)
	{
		uint next;
		int element;
		next = index + 1u;
		if (next < (uint)*(int*)((byte*)self + 8))
		{
			aha* allocator;
			allocator = (aha*)((byte*)self + 12);
			while (true)
			{
				element = (int)next * 4 + *(int*)self;
				LimbControlAllocatorConstruct((LimbControlAllocator*)allocator, (LimbControl*)(element - 4), (LimbControl*)element);
				if (++next >= (uint)*(int*)((byte*)self + 8))
				{
					break;
				}
			}
		}
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) + -1;
	}

	internal unsafe static void* Allocate(LimbControlAllocator* self, uint cnt)
	{
		return @new(cnt);
	}

	internal unsafe static void Deallocate(LimbControlAllocator* self, void* ptr)
	{
		delete(ptr);
	}

	/// <summary>
	/// Copies the four flag bytes of e into ptr when ptr is non-null. The delete in the finally
	/// runs only if the copy throws.
	/// </summary>
	internal unsafe static void LimbControlAllocatorConstruct(LimbControlAllocator* self, LimbControl* ptr, LimbControl* e)
	{
		LimbControl* _Ptr;
		bool constructed = false;
		_Ptr = ptr;
		try
		{
			if (ptr != null)
			{
				*(byte*)ptr = *(byte*)e;
				*((byte*)ptr + 1) = *((byte*)e + 1);
				*((byte*)ptr + 2) = *((byte*)e + 2);
				*((byte*)ptr + 3) = *((byte*)e + 3);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)ptr);
			}
		}
	}

	/// <summary>
	/// Folds each pair of half-axis ids onto one axis: 32/33 to 0, 34/35 to 1, up to 42/43 to 5.
	/// Ids 44 to 49 already name whole axes and give 0 to 5 directly. Example: 37 becomes 46,
	/// returning 2.
	/// </summary>
	internal unsafe static int JoystickManagerGetAxisIndex(JoystickManager* self, int action)
	{
		if (action == 32 || action == 33)
		{
			action = 44;
		}
		else if (action == 34 || action == 35)
		{
			action = 45;
		}
		else if (action == 36 || action == 37)
		{
			action = 46;
		}
		else if (action == 38 || action == 39)
		{
			action = 47;
		}
		else if (action == 40 || action == 41)
		{
			action = 48;
		}
		else if (action == 42 || action == 43)
		{
			action = 49;
		}
		return action - 44;
	}

	/// <summary>
	/// Device records are 60 bytes each in the array at self+16, and the device count is at
	/// self+52. Record layout: current button bits at 0, six signed axes at 4, hat value at 16,
	/// previous buttons at 20, previous axes at 24, previous hat at 36, centring flags at 40 and
	/// centre values at 46. A bad device index or an unknown id returns 0.
	/// </summary>
	internal unsafe static float JoystickManagerGetInputValue(JoystickManager* self, ButtonMap* buttonMap)
	{
		ushort pov;
		int button;
		float axisValue;
		float hatValue;
		JoystickManager.JoystickData* data;
		int axisIndex;
		int deviceIndex;
		deviceIndex = *(int*)((byte*)buttonMap + 4);
		if (deviceIndex < *(int*)((byte*)self + 52) && deviceIndex >= 0)
		{
			data = (JoystickManager.JoystickData*)(deviceIndex * 60 + *(int*)((byte*)self + 16));
			button = *(int*)((byte*)buttonMap + 8);
			if (button >= 0 && button < 32)
			{
				if (*(int*)((byte*)buttonMap + 12) != 0)
				{
					return 0f;
				}
				uint bit = (uint)button;
				// Id n reads bit n of the current mask, so id 3 gives 1 only while the bit worth 8
				// is set.
				if (bit < 32u && (1 << (int)bit & *(int*)data) != 0)
				{
					return 1f;
				}
				return 0f;
			}
			if (button >= 32 && button <= 49)
			{
				axisIndex = JoystickManagerGetAxisIndex(self, button);
				short raw = *(short*)((byte*)data + 4 + axisIndex * 2);
				axisValue = raw;
				// With centring on, the stored centre is subtracted and the difference halved by
				// integer division. Example: raw 20000 with centre 1000 gives 9500.
				if (*((byte*)data + axisIndex + 40) != 0)
				{
					axisValue = (raw - *(short*)((byte*)data + 46 + axisIndex * 2)) / 2;
				}
				axisValue = JoystickManagerGetAxisHalfValue(self, axisValue, button);
				// The dead zone is optional per mapping here. The press test in JoystickManagerIsInputPressed always applies
				// it.
				if (*((byte*)buttonMap + 40) != 0)
				{
					axisValue = JoystickManagerApplyDeadZone(self, axisValue);
				}
				return axisValue;
			}
			if (button >= 50 && button <= 53)
			{
				// Hat values run from 0 to 31500 in steps of 4500. Each direction id accepts its
				// own value and the two diagonals beside it, so 4500 counts for both id 50 and id
				// 53. Any other value reads as 0.
				pov = *(ushort*)((byte*)data + 16);
				hatValue = 0f;
				if (button == 50)
				{
					switch (pov)
					{
					case 0:
					case 4500:
					case 31500:
						hatValue = 1f;
						break;
					}
				}
				else if (button == 51)
				{
					switch (pov)
					{
					case 18000:
					case 22500:
					case 13500:
						hatValue = 1f;
						break;
					}
				}
				else if (button == 52)
				{
					switch (pov)
					{
					case 27000:
					case 31500:
					case 22500:
						hatValue = 1f;
						break;
					}
				}
				else if (button == 53)
				{
					switch (pov)
					{
					case 9000:
					case 4500:
					case 13500:
						hatValue = 1f;
						break;
					}
				}
				return hatValue;
			}
		}
		return 0f;
	}

	/// <summary>
	/// Reports only edges: true when the input is active in the current sample and was inactive in
	/// the previous one, so a held button gives true once.
	/// </summary>
	internal unsafe static bool JoystickManagerIsInputPressed(JoystickManager* self, ButtonMap* buttonMap)
	{
		int button;
		ushort previousPov;
		ushort currentPov;
		JoystickManager.JoystickData* data;
		float wasDown;
		float isDown;
		float previousValue;
		float currentValue;
		int axisIndex;
		int deviceIndex;
		deviceIndex = *(int*)((byte*)buttonMap + 4);
		if (deviceIndex < *(int*)((byte*)self + 52) && deviceIndex >= 0)
		{
			data = (JoystickManager.JoystickData*)(deviceIndex * 60 + *(int*)((byte*)self + 16));
			button = *(int*)((byte*)buttonMap + 8);
			if (button >= 0 && button < 32)
			{
				if (*(int*)((byte*)buttonMap + 12) != 0)
				{
					return false;
				}
				uint bit = (uint)button;
				if (bit < 32u && (1 << (int)bit & *(int*)data) != 0)
				{
					// Bit n of the previous mask at data+20 must be clear, so a button already
					// down in the last sample is not a new press.
					if (bit >= 32u || (1 << (int)bit & *(int*)((byte*)data + 20)) == 0)
					{
						return true;
					}
				}
				return false;
			}
			if (button >= 32 && button <= 49)
			{
				axisIndex = JoystickManagerGetAxisIndex(self, button);
				short currentRaw = *(short*)((byte*)data + 4 + axisIndex * 2);
				currentValue = currentRaw;
				short previousRaw = *(short*)((byte*)data + 24 + axisIndex * 2);
				previousValue = previousRaw;
				if (*((byte*)data + axisIndex + 40) != 0)
				{
					short center = *(short*)((byte*)data + 46 + axisIndex * 2);
					currentValue = (currentRaw - center) / 2;
					previousValue = (previousRaw - center) / 2;
				}
				// As in JoystickManagerGetInputValue, each button keeps only its own half of the axis after centring.
				currentValue = JoystickManagerGetAxisHalfValue(self, currentValue, button);
				previousValue = JoystickManagerGetAxisHalfValue(self, previousValue, button);
				currentValue = JoystickManagerApplyDeadZone(self, currentValue);
				previousValue = JoystickManagerApplyDeadZone(self, previousValue);
				// Example: previous 0 and current 0.4 after the dead zone gives true. A value
				// above the zone in both samples gives false.
				return currentValue != 0f && previousValue == 0f;
			}
			if (button >= 50 && button <= 53)
			{
				currentPov = *(ushort*)((byte*)data + 16);
				previousPov = *(ushort*)((byte*)data + 36);
				// Uses the same direction sets as the value reader, once for the current hat and
				// once for the previous one. Id 53 is handled by the final branch.
				if (button == 50)
				{
					switch (currentPov)
					{
					case 0:
					case 4500:
					case 31500:
						isDown = 1f;
						break;
					default:
						isDown = 0f;
						break;
					}
					switch (previousPov)
					{
					case 0:
					case 4500:
					case 31500:
						wasDown = 1f;
						break;
					default:
						wasDown = 0f;
						break;
					}
				}
				else if (button == 51)
				{
					switch (currentPov)
					{
					case 18000:
					case 22500:
					case 13500:
						isDown = 1f;
						break;
					default:
						isDown = 0f;
						break;
					}
					switch (previousPov)
					{
					case 18000:
					case 22500:
					case 13500:
						wasDown = 1f;
						break;
					default:
						wasDown = 0f;
						break;
					}
				}
				else if (button == 52)
				{
					switch (currentPov)
					{
					case 27000:
					case 31500:
					case 22500:
						isDown = 1f;
						break;
					default:
						isDown = 0f;
						break;
					}
					switch (previousPov)
					{
					case 27000:
					case 31500:
					case 22500:
						wasDown = 1f;
						break;
					default:
						wasDown = 0f;
						break;
					}
				}
				else
				{
					switch (currentPov)
					{
					case 9000:
					case 4500:
					case 13500:
						isDown = 1f;
						break;
					default:
						isDown = 0f;
						break;
					}
					switch (previousPov)
					{
					case 9000:
					case 4500:
					case 13500:
						wasDown = 1f;
						break;
					default:
						wasDown = 0f;
						break;
					}
				}
				return isDown != 0f && wasDown == 0f;
			}
		}
		return false;
	}

	/// <summary>
	/// The name map sits at self+4. A known name returns the id stored at node offset 28, and an
	/// unknown name returns -1. The lookup runs twice when the name is found.
	/// </summary>
	internal unsafe static int JoystickManagerGetButtonId(JoystickManager* self, et* buttonName)
	{
		JoystickManager* ptr;
		ptr = (JoystickManager*)((byte*)self + 4);
		if (ButtonNameMapFind((sq*)ptr, buttonName) != null)
		{
			return *(int*)((byte*)ButtonNameMapFind((sq*)ptr, buttonName) + 28);
		}
		return -1;
	}

	internal unsafe static float JoystickManagerApplyDeadZone(JoystickManager* self, float value)
	{
		float magnitude;
		// Raw axes are signed 16-bit. 7864.08 is about 0.24 of 32767, so this hard zero matches
		// the 0.24 dead zone below and avoids the negative output GamepadManagerApplyDeadZone gives inside the zone.
		if (value < 7864.0796f && value > -7864.0796f)
		{
			return 0f;
		}
		// Scales to about -1..1 (32767 gives 1.0), then applies the same 0.24 dead zone and 1/0.76
		// stretch as GamepadManagerApplyDeadZone. A raw 20000 gives about 0.61, then 0.49.
		value = value * 3.0518044e-05f;
		if (value < 0f)
		{
			magnitude = -value;
			return -(float)(((double)magnitude - 0.24f) * 1.3157895f);
		}
		return (float)(((double)value - 0.24f) * 1.3157895f);
	}

	/// <summary>
	/// 54 ids: 0 to 31 buttons, 32 to 49 axis ids and 50 to 53 hat directions, matching the ranges
	/// the readers accept.
	/// </summary>
	internal unsafe static int JoystickManagerGetButtonCount(JoystickManager* self)
	{
		return 54;
	}

	internal unsafe static int JoystickManagerGetDeviceCount(JoystickManager* self)
	{
		return *(int*)((byte*)self + 52);
	}

	internal unsafe static bool tfa(JoystickManager* self)
	{
		return true;
	}

	/// <summary>
	/// Same test the readers use: 0 &lt;= index &lt; the device count at self+52.
	/// </summary>
	internal unsafe static bool JoystickManagerHasDevice(JoystickManager* self, int index)
	{
		if ((index < *(int*)((byte*)self + 52)) && (index >= 0))
		{
			return true;
		}
		return false;
	}

	internal unsafe static bool tfd(JoystickManager* self)
	{
		return false;
	}

	/// <summary>
	/// Splits an axis into two one-sided inputs. Even ids 32 to 42 keep only the positive side, and
	/// odd ids 33 to 43 keep only the negative side as a magnitude. Example: -5000 gives 0 for id
	/// 32 and 5000 for id 33. Ids 44 to 49 keep the signed value.
	/// </summary>
	internal unsafe static float JoystickManagerGetAxisHalfValue(JoystickManager* self, float value, int button)
	{
		switch (button)
		{
		case 32:
		case 34:
		case 36:
		case 38:
		case 40:
		case 42:
			if (value < 0f)
			{
				return 0f;
			}
			return value;
		case 33:
		case 35:
		case 37:
		case 39:
		case 41:
		case 43:
			if (value > 0f)
			{
				return 0f;
			}
			return Math.Abs(value);
		default:
			return value;
		}
	}

	internal unsafe static void* Allocate(ow* self, uint cnt)
	{
		return @new(cnt);
	}

	internal unsafe static void Deallocate(ow* self, void* ptr)
	{
		delete(ptr);
	}

	internal unsafe static void* Allocate(ox* self, uint cnt)
	{
		return @new(cnt);
	}

	internal unsafe static void Deallocate(ox* self, void* ptr)
	{
		delete(ptr);
	}

	internal unsafe static void tfv(KeyboardManager* self)
	{
		syl((IInputDevice*)self);
	}

	/// <summary>
	/// Key slots are 4 bytes each from offset 16, indexed by key code, with states 0 up, 1 held, 2
	/// pressed this frame and 3 released this frame. While the word at 1056 is set, events are
	/// ignored. Returns false on every path.
	/// </summary>
	internal unsafe static bool KeyboardManagerOnEvent(KeyboardManager* self, SEvent* @event)
	{
		int state;
		int newState;
		// Type 3 events carry a key code at +8 and a down bit in bit 0 of the byte at +12. A down
		// event on a held key leaves it at 1, so repeated downs don't start new presses. A release
		// marks 3 only if the key is not already up.
		if (*(int*)@event == 3 && *(int*)((byte*)self + 1056) == 0)
		{
			int* key = (int*)((byte*)self + 16 + *(int*)((byte*)@event + 8) * 4);
			if ((*((byte*)@event + 12) & 1) == 1)
			{
				*key = (*key == 1) ? 1 : 2;
			}
			else if (*key != 0)
			{
				*key = 3;
			}
		}
		// The rest reads Irrlicht mouse events, whose type at +24 pairs down and up as 0/3 left,
		// 2/5 middle and 1/4 right. These write key slots 1, 4 and 2 (the Windows virtual-key
		// codes for those buttons), each with a copy at 1036, 1040 and 1044.
		if (*(int*)@event != 1)
		{
			return false;
		}
		if (*(int*)((byte*)self + 1056) != 0)
		{
			return false;
		}
		// A down from up (0) or just released (3) starts a fresh press (2). A down while at 1 or 2
		// gives held (1).
		if (*(int*)((byte*)@event + 24) == 0)
		{
			state = *(int*)((byte*)self + 1036);
			switch (state)
			{
			case 0:
			case 3:
				newState = 2;
				break;
			default:
				newState = 1;
				break;
			}
			*(int*)((byte*)self + 20) = newState;
			*(int*)((byte*)self + 1036) = newState;
		}
		if (*(int*)((byte*)@event + 24) == 3 && *(int*)((byte*)self + 1036) != 0)
		{
			*(int*)((byte*)self + 20) = 3;
			*(int*)((byte*)self + 1036) = 3;
		}
		if (*(int*)((byte*)@event + 24) == 2)
		{
			state = *(int*)((byte*)self + 1040);
			switch (state)
			{
			case 0:
			case 3:
				newState = 2;
				break;
			default:
				newState = 1;
				break;
			}
			*(int*)((byte*)self + 32) = newState;
			*(int*)((byte*)self + 1040) = newState;
		}
		if (*(int*)((byte*)@event + 24) == 5 && *(int*)((byte*)self + 1040) != 0)
		{
			*(int*)((byte*)self + 32) = 3;
			*(int*)((byte*)self + 1040) = 3;
		}
		if (*(int*)((byte*)@event + 24) == 1)
		{
			state = *(int*)((byte*)self + 1044);
			switch (state)
			{
			case 0:
			case 3:
				newState = 2;
				break;
			default:
				newState = 1;
				break;
			}
			*(int*)((byte*)self + 24) = newState;
			*(int*)((byte*)self + 1044) = newState;
		}
		if (*(int*)((byte*)@event + 24) == 4 && *(int*)((byte*)self + 1044) != 0)
		{
			*(int*)((byte*)self + 24) = 3;
			*(int*)((byte*)self + 1044) = 3;
		}
		// The extra buttons come from the button mask at +20 rather than from down and up events:
		// 0x08 drives slot 5 and 0x10 drives slot 6. A set bit starts a press only from 0, and a
		// clear bit releases only from 1, so a press still at 2 waits for the next update before
		// it can be released.
		if ((*(int*)((byte*)@event + 20) & 8) != 0)
		{
			if (*(int*)((byte*)self + 1048) == 0)
			{
				*(int*)((byte*)self + 36) = 2;
				*(int*)((byte*)self + 1048) = 2;
			}
		}
		else
		{
			if (*(int*)((byte*)self + 1048) == 1)
			{
				*(int*)((byte*)self + 36) = 3;
				*(int*)((byte*)self + 1048) = 3;
			}
		}
		if ((*(int*)((byte*)@event + 20) & 0x10) != 0)
		{
			if (*(int*)((byte*)self + 1052) == 0)
			{
				*(int*)((byte*)self + 40) = 2;
				*(int*)((byte*)self + 1052) = 2;
			}
		}
		else
		{
			if (*(int*)((byte*)self + 1052) == 1)
			{
				*(int*)((byte*)self + 40) = 3;
				*(int*)((byte*)self + 1052) = 3;
			}
		}
		return false;
	}

	/// <summary>
	/// KeyboardManagerOnEvent ignores events while this flag is set. KeyboardManagerUpdateKeyStates
	/// clears it, so the suspension lasts only until the next update.
	/// </summary>
	internal unsafe static void KeyboardManagerSuspend(KeyboardManager* self)
	{
		*(int*)((byte*)self + 1056) = 1;
	}

	/// <summary>
	/// Call once per frame after events. Clears the suspend flag, ages every key slot (2 to 1, 3 to
	/// 0), then ages the five mouse copies the same way and writes each result back into its key
	/// slot.
	/// </summary>
	internal unsafe static void KeyboardManagerUpdateKeyStates(KeyboardManager* self)
	{
		uint remaining;
		int* ptr;
		*(int*)((byte*)self + 1056) = 0;
		ptr = (int*)((byte*)self + 16);
		// 255 slots cover key codes 0 to 254 and end at offset 1032, just before the mouse copies
		// at 1036. This matches KeyboardManagerGetButtonCount.
		remaining = 255u;
		do
		{
			int state = *ptr;
			switch (state)
			{
			case 3:
				*ptr = 0;
				break;
			case 2:
				*ptr = 1;
				break;
			}
			ptr = ptr + 1;
			remaining = remaining - 1u;
		} while (remaining > 0u);
		if (*(int*)((byte*)self + 1036) == 3)
		{
			*(int*)((byte*)self + 20) = 0;
			*(int*)((byte*)self + 1036) = 0;
		}
		if (*(int*)((byte*)self + 1036) == 2)
		{
			*(int*)((byte*)self + 20) = 1;
			*(int*)((byte*)self + 1036) = 1;
		}
		if (*(int*)((byte*)self + 1040) == 3)
		{
			*(int*)((byte*)self + 32) = 0;
			*(int*)((byte*)self + 1040) = 0;
		}
		if (*(int*)((byte*)self + 1040) == 2)
		{
			*(int*)((byte*)self + 32) = 1;
			*(int*)((byte*)self + 1040) = 1;
		}
		if (*(int*)((byte*)self + 1044) == 3)
		{
			*(int*)((byte*)self + 24) = 0;
			*(int*)((byte*)self + 1044) = 0;
		}
		if (*(int*)((byte*)self + 1044) == 2)
		{
			*(int*)((byte*)self + 24) = 1;
			*(int*)((byte*)self + 1044) = 1;
		}
		if (*(int*)((byte*)self + 1048) == 3)
		{
			*(int*)((byte*)self + 36) = 0;
			*(int*)((byte*)self + 1048) = 0;
		}
		if (*(int*)((byte*)self + 1048) == 2)
		{
			*(int*)((byte*)self + 36) = 1;
			*(int*)((byte*)self + 1048) = 1;
		}
		if (*(int*)((byte*)self + 1052) == 3)
		{
			*(int*)((byte*)self + 40) = 0;
			*(int*)((byte*)self + 1052) = 0;
		}
		if (*(int*)((byte*)self + 1052) == 2)
		{
			*(int*)((byte*)self + 40) = 1;
			*(int*)((byte*)self + 1052) = 1;
		}
	}

	internal unsafe static void tga(KeyboardManager* self)
	{
	}

	/// <summary>
	/// Only ids 1 to 254 are read. A nonzero modifier at buttonMap+12 must also be in a nonzero
	/// state. Any nonzero key state reads as 1, including released this frame. Example: modifier 16
	/// with button 65 reads 1 only while slots 16 and 65 are both nonzero.
	/// </summary>
	internal unsafe static float KeyboardManagerGetInputValue(KeyboardManager* self, ButtonMap* buttonMap)
	{
		float result;
		int button;
		button = *(int*)((byte*)buttonMap + 8);
		if ((button > 0) && (button < 255))
		{
			int modifier = *(int*)((byte*)buttonMap + 12);
			if ((modifier == 0) || *(int*)((byte*)self + 16 + modifier * 4) != 0)
			{
				if (*(int*)((byte*)self + 16 + button * 4) != 0)
				{
					result = 1f;
				}
				else
				{
					result = 0f;
				}
				return result;
			}
		}
		return 0f;
	}

	/// <summary>
	/// Same modifier rule, but only state 2 counts, so this is true only in the frame of the press.
	/// </summary>
	internal unsafe static bool KeyboardManagerIsInputPressed(KeyboardManager* self, ButtonMap* buttonMap)
	{
		int pressed;
		int button;
		button = *(int*)((byte*)buttonMap + 8);
		if (button < 255)
		{
			int modifier = *(int*)((byte*)buttonMap + 12);
			if ((modifier == 0) || *(int*)((byte*)self + 16 + modifier * 4) != 0)
			{
				if (*(int*)((byte*)self + 16 + button * 4) == 2)
				{
					pressed = 1;
				}
				else
				{
					pressed = 0;
				}
				return ((byte)pressed != 0);
			}
		}
		return false;
	}

	internal unsafe static bool KeyboardManagerIsKeyDown(KeyboardManager* self, byte keycode)
	{
		int state;
		state = *(int*)((byte*)self + 16 + keycode * 4);
		switch (state)
		{
		case 1:
		case 2:
			return true;
		default:
			return false;
		}
	}

	internal unsafe static bool KeyboardManagerIsKeyPressed(KeyboardManager* self, byte keycode)
	{
		return *(int*)((byte*)self + 16 + keycode * 4) == 2;
	}

	internal unsafe static int KeyboardManagerGetButtonId(KeyboardManager* self, et* buttonName)
	{
		KeyboardManager* ptr;
		ptr = (KeyboardManager*)((byte*)self + 4);
		if (ButtonNameMapFind((sq*)ptr, buttonName) != null)
		{
			return *(int*)((byte*)ButtonNameMapFind((sq*)ptr, buttonName) + 28);
		}
		return -1;
	}

	internal unsafe static int KeyboardManagerGetButtonCount(KeyboardManager* self)
	{
		return 255;
	}

	internal unsafe static int KeyboardManagerGetDeviceCount(KeyboardManager* self)
	{
		return 1;
	}

	internal unsafe static bool tgl(KeyboardManager* self)
	{
		return false;
	}

	internal unsafe static void tgp(MouseManager* self)
	{
		syl((IInputDevice*)self);
	}

	/// <summary>
	/// Handles only type 1 events, and none while the word at 1092 is set, and returns false on
	/// every path. A move (6) zeroes the float at 1104, and a wheel event (7) adds its value at +12
	/// into the total at 1076. Left, middle and right states sit at 16, 20 and 24 with copies at
	/// 32, 44 and 36, and change as in KeyboardManagerOnEvent.
	/// </summary>
	internal unsafe static bool MouseManagerOnEvent(MouseManager* self, SEvent* @event)
	{
		int newState;
		int state;
		if (*(int*)@event != 1)
		{
			return false;
		}
		if (*(int*)((byte*)self + 1092) != 0)
		{
			return false;
		}
		if (*(int*)((byte*)@event + 24) == 6)
		{
			*(float*)((byte*)self + 1104) = 0f;
		}
		if (*(int*)((byte*)@event + 24) == 7)
		{
			*(float*)((byte*)self + 1076) = *(float*)((byte*)@event + 12) + *(float*)((byte*)self + 1076);
		}
		if (*(int*)((byte*)@event + 24) == 0)
		{
			state = *(int*)((byte*)self + 16);
			switch (state)
			{
			case 0:
			case 3:
				newState = 2;
				break;
			default:
				newState = 1;
				break;
			}
			*(int*)((byte*)self + 32) = newState;
			*(int*)((byte*)self + 16) = newState;
		}
		if (*(int*)((byte*)@event + 24) == 3 && *(int*)((byte*)self + 16) != 0)
		{
			*(int*)((byte*)self + 32) = 3;
			*(int*)((byte*)self + 16) = 3;
		}
		if (*(int*)((byte*)@event + 24) == 2)
		{
			state = *(int*)((byte*)self + 20);
			switch (state)
			{
			case 0:
			case 3:
				newState = 2;
				break;
			default:
				newState = 1;
				break;
			}
			*(int*)((byte*)self + 44) = newState;
			*(int*)((byte*)self + 20) = newState;
		}
		if (*(int*)((byte*)@event + 24) == 5 && *(int*)((byte*)self + 20) != 0)
		{
			*(int*)((byte*)self + 44) = 3;
			*(int*)((byte*)self + 20) = 3;
		}
		if (*(int*)((byte*)@event + 24) == 1)
		{
			state = *(int*)((byte*)self + 24);
			switch (state)
			{
			case 0:
			case 3:
				newState = 2;
				break;
			default:
				newState = 1;
				break;
			}
			*(int*)((byte*)self + 36) = newState;
			*(int*)((byte*)self + 24) = newState;
		}
		if (*(int*)((byte*)@event + 24) == 4 && *(int*)((byte*)self + 24) != 0)
		{
			*(int*)((byte*)self + 36) = 3;
			*(int*)((byte*)self + 24) = 3;
		}
		return false;
	}
}
