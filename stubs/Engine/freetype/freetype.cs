// Stand-in for FreeType's types: only the members that Module1 uses.

internal struct FT_FaceRec_ { }

internal struct FT_LibraryRec_ { }

internal struct FT_Vector_ { }

