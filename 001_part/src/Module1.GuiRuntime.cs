// The engine's GUI element, font and camera helpers that Module1's screens call, written from
// those callers. The element base's attributes go to and from IAttributes through the GUI stand-in
// (stubs/Engine/gui); element drawing goes through the element's own draw, which is not modelled
// here, so those entries only keep their shape.
using System;
using irr.core;
using irr.gui;

internal unsafe partial class Module1
{
	// ---- element base ----

	internal static void GuiElementSerializeAttributes(IGUIElement* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
	{
		GuiWorkspace.SerializeElement(self, @out);
	}

	internal static void GuiElementDeserializeAttributes(IGUIElement* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
	{
		GuiWorkspace.DeserializeElement(self, @in);
	}

	internal static void GuiElementDraw(IGUIElement* self)
	{
	}

	internal static void wfw(IGUIElement* self)
	{
	}

	internal static void nig(IGUIElement* self)
	{
	}

	internal static void GuiElementRemoveChild(IGUIElement* self, int child)
	{
	}

	internal static void SubElementSerializeAttributes(CGUISubElement* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
	{
		GuiElementSerializeAttributes((IGUIElement*)self, @out, options);
	}

	internal static void SubElementDeserializeAttributes(CGUISubElement* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
	{
		GuiElementDeserializeAttributes((IGUIElement*)self, @in, options);
	}

	internal static void ImageSerializeAttributes(CGUIImage* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
	{
		GuiElementSerializeAttributes((IGUIElement*)self, @out, options);
	}

	internal static void ImageDeserializeAttributes(CGUIImage* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
	{
		GuiElementDeserializeAttributes((IGUIElement*)self, @in, options);
	}

	// ---- images, cutscenes, option widgets ----

	/// <summary>Shows the cutscene element while its alpha at +392 is not zero (visibility at +140).</summary>
	internal static void GuiCutsceneUpdateVisibility(CGUICutscene* self)
	{
		*((byte*)self + 140) = (byte)(*(float*)((byte*)self + 392) != 0f ? 1 : 0);
	}

	internal static void ImageUpdate(CGUIImage* self, uint timeMs)
	{
	}

	internal static void ImageDraw(CGUIImage* self)
	{
		GuiElementDraw((IGUIElement*)self);
	}

	// The animated image's texture animation is held as a 32-bit address at +232.

	/// <summary>Sets the frame time (+72) to 1/fps and recomputes the total over the frame range.</summary>
	internal static void TextureAnimationSetFps(uint gifInfo, float fps)
	{
		var animation = (TextureAnimation*)gifInfo;
		*(float*)((byte*)animation + 72) = fps != 0f ? 1f / fps : 0f;
		TextureAnimationSetFrameRange(animation, *(int*)((byte*)animation + 112), *(int*)((byte*)animation + 116));
	}

	internal static void TextureAnimationSetLooping(uint gifInfo, bool loops)
	{
		TextureAnimationSetLooping((TextureAnimation*)gifInfo, loops);
	}

	internal static void TextureAnimationPause(uint gifInfo)
	{
		TextureAnimationPause((TextureAnimation*)gifInfo);
	}

	internal static void TextureAnimationSetFrame(uint gifInfo, int frame)
	{
		TextureAnimationSetFrame((TextureAnimation*)gifInfo, frame);
	}

	internal static void OptionCycleRefresh(CGUIOptionCycle* self)
	{
	}

	internal static void OptionMeterRefresh(CGUIOptionMeter* self)
	{
	}

	internal static void njs()
	{
	}

	internal static void ScrollBarSetCount(uint scrollBar, int count)
	{
	}

	internal static void swq(uint threads)
	{
	}

	// ---- callbacks ----

	internal static void whe(cpgf.callback_internal.kg* self)
	{
	}

	/// <summary>Binds the object and its member function into the callback storage.</summary>
	internal static cpgf.cf* BindObjectiveCenterCallback(cpgf.callback_internal.bs* self, CGUIObjectiveCenter* obj, f.ObjectiveCenterMethod* func, int extra)
	{
		return (cpgf.cf*)CpgfBind(self, obj, func);
	}

	internal static void InvokeValueCallback(cpgf.callback_internal.ValueCallback* self, int value)
	{
	}

	internal static void InvokeValueCallback(cpgf.callback_internal.ValueCallback* self, int* value)
	{
	}

	// ---- element copies ----

	/// <summary>Copy-constructs notification details: empty strings first, then the assignment Assign.</summary>
	internal static void Construct(CGUINotification.NotifyDetails* self, CGUINotification.NotifyDetails* other)
	{
		for (int i = 0; i < 140; i++)
		{
			((byte*)self)[i] = 0;
		}
		Assign(self, other);
	}

	internal static void Construct(SubtitleInfo* self, SubtitleInfo* other)
	{
		*self = *other;
	}

	// ---- TrueType font ----

	internal static void TTFontResetImages(CGUITTFont* font)
	{
	}

	/// <summary>The glyph index of a character; no glyph pages are loaded in this build, so 0.</summary>
	internal static uint TTFontGetGlyphIndexByChar(CGUITTFont* font, uint c)
	{
		return 0;
	}

	/// <summary>Kerning between two letters: the global kerning width (+160) and height (+164).</summary>
	internal static ea* TTFontGetKerning(CGUITTFont* font, ea* result, uint thisLetter, uint previousLetter)
	{
		*(int*)result = *(int*)((byte*)font + 160);
		*((int*)result + 1) = *(int*)((byte*)font + 164);
		return result;
	}

	internal static uint TTFontGetHeightFromCharacter(CGUITTFont* font, char ch)
	{
		return 0;
	}

	internal static uint TTFontGetWidthFromCharacter(CGUITTFont* font, char ch)
	{
		return 0;
	}

	// ---- camera ----

	internal static bool xrl(uint target)
	{
		return false;
	}
}
