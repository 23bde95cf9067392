// Stand-in for the Irrlicht engine's irr::gui namespace: only the types and members that Module1 uses.
using System.Runtime.InteropServices;

namespace irr.gui;

internal struct CGUIEditWindow { }

internal struct CGUIEditWorkspace { }

internal struct CGUITTFont { }

internal struct CGUITTGlyphPage { }

internal enum EGUI_ALIGNMENT
{
}

internal enum EGUI_ELEMENT_TYPE
{
    EGUIET_OPTION_METER,
    EGUIET_SUBTITLE_MANAGER,
}

internal enum EGUI_FONT_TYPE
{
    EGFT_CUSTOM,
}

internal struct IGUIButton { }

internal struct IGUIElement { }

internal struct IGUIFont { }

internal struct IGUIImage { }

internal struct IGUIStaticText { }

internal struct IGUIWindow { }

internal struct SGUITTFace { }

// Arrays of glyphs step by 48 bytes.
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct SGUITTGlyph { }
