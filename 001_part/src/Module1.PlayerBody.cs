/*
 * Provides editor menu handlers and low-level helpers that work on native objects through raw
 * pointers and fixed byte offsets. The two handlers use the shared OEditor.Editor state to close
 * scene contexts or show the workshop dialog. Math helpers cover box extents, vector normalization
 * and quaternion products. A wide-string pair checks and grows a header-prefixed buffer, and a
 * tree map finds scene nodes by key. Analytics, widget and body helpers read and write fields at
 * set offsets, while arm-controller calls are forwarded to the individual arms stored inside the
 * controller, so every offset must match the layout of the object passed in.
 */
using System;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Closes the active scene context after the save check. When it is the only context left, a
    /// new level is started in its place instead of closing it.
    /// </summary>
    internal static void OnCloseContext(object sender, EventArgs e)
    {
        if (OEditor.Editor.SceneContexts.Count > 1)
        {
            // The close goes ahead only when CheckLevelSave returns false; any other result leaves
            // the context open.
            if (OEditor.CheckLevelSave() == false)
                OEditor.Editor.CloseContext(OEditor.GetActiveContext().ContextName);
        }
        else
            OnLevelNew(sender, e);
    }

    /// <summary>
    /// Shows the workshop submission dialog modally, with its submit button wired to
    /// OnSubmitToWorkshopSubmitButton.
    /// </summary>
    internal static void OnSubmitToWorkshop(object sender, EventArgs e)
    {
        // The wait cursor covers only the form's construction and is reset before the dialog
        // appears.
        Cursor.Current = Cursors.WaitCursor;

        var form = new OctoEditor.WorkshopSubmit();

        Cursor.Current = Cursors.Default;

        // The handler is attached before ShowDialog because the modal call does not return until
        // the dialog closes.
        form.submitButton.Click += OnSubmitToWorkshopSubmitButton;

        form.ShowDialog();
        // ShowDialog does not dispose a form when it closes, so the explicit Dispose releases it.
        form.Dispose();
    }

    // ---- irr::core::aabbox3d<f32> ----

    internal static unsafe irr.core.vector3df* AabboxGetExtent(irr.core.aabbox3df* box, irr.core.vector3df* result)
    {
        // Reads the box as six floats, with the minimum corner at 0..2 and the maximum at 3..5,
        // and writes max minus min into result; each subtraction runs in double and is narrowed
        // back. Example: min (1,2,3) and max (4,6,3) give (3,4,0). A box with min above max yields
        // negative extents.
        var edges = (float*)box;
        var r = (float*)result;
        r[0] = (float)((double)edges[3] - edges[0]);
        r[1] = (float)((double)edges[4] - edges[1]);
        r[2] = (float)((double)edges[5] - edges[2]);
        return result;
    }

    // ---- irr::core::irrAllocator<triangle3df> ----

    internal static unsafe void* TriangleAllocatorAllocate(irr.core.triangle3dfAllocator* allocator, uint cnt)
    {
        // The allocator argument is not used; the request goes straight to @new with cnt.
        return @new(cnt);
    }

    internal static unsafe void TriangleAllocatorDeallocate(irr.core.triangle3dfAllocator* allocator, void* ptr)
    {
        // Releases ptr through delete; the allocator argument is not used.
        delete(ptr);
    }

    internal static unsafe void TriangleAllocatorConstruct(irr.core.triangle3dfAllocator* allocator, irr.core.triangle3df* ptr, irr.core.triangle3df* e)
    {
        // Copies e into the slot at ptr when ptr is non-null. The constructed flag stays false
        // only if TriangleCopy throws, and the finally block then hands the slot to delete. On
        // success, or with a null ptr, nothing is freed.
        var original = ptr;
        var constructed = false;
        try
        {
            if (ptr != null)
            {
                TriangleCopy(ptr, e);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)ptr);
            }
        }
    }

    // ---- irr::core::triangle3df ----

    internal static unsafe bool TriangleGetIntersectionWithLine(irr.core.triangle3df* triangle, irr.core.vector3df* linePoint, irr.core.vector3df* lineVect, irr.core.vector3df* outIntersection)
    {
        // Intersects the line with the triangle's plane, then accepts the point only if it lies
        // inside the triangle. When the plane is hit but the point is outside, outIntersection
        // still holds the plane point even though false is returned.
        if (TriangleGetIntersectionOfPlaneWithLine(triangle, linePoint, lineVect, outIntersection))
        {
            return TriangleIsPointInside(triangle, outIntersection);
        }
        return false;
    }

    // ---- irr::core::array<vector3df> ----

    internal static unsafe void Vector3ArrayPushBack(irr.core.vector3dfArray* array, irr.core.vector3df* element)
    {
        // The insert index is the int at byte offset 8 of the array object, read before
        // Vector3ArrayInsert runs.
        Vector3ArrayInsert(array, element, (uint)(*(int*)((byte*)array + 8)));
    }

    // ---- irr::core::vector3d<f64> ----

    internal static unsafe irr.core.vector3dd* Vector3dNormalize(irr.core.vector3dd* vector)
    {
        // Normalizes in place by multiplying each component by the reciprocal square root of the
        // squared length. A zero vector is returned unchanged, which avoids dividing by zero.
        // Example: (3,4,0) has squared length 25 and factor 0.2, giving (0.6,0.8,0).
        var v = (double*)vector;
        double y = v[1];
        double x = v[0];
        double z = v[2];
        double length = x * x + y * y + z * z;
        if (length == 0d)
        {
            return vector;
        }
        length = 1d / Math.Sqrt(length);
        v[0] = v[0] * length;
        v[1] = length * v[1];
        v[2] = length * v[2];
        return vector;
    }

    // ---- ATL::CSimpleStringT<wchar_t> ----

    internal static unsafe char* StringPrepareWrite(ATL.CSimpleStringW* str, int nMinBufferLength)
    {
        // A negative length is rejected through AtlThrow before the header is touched.
        if (nMinBufferLength < 0)
        {
            AtlThrow(-2147024809);
        }
        // The string pointer points just past a 16-byte header, so stepping back 16 bytes reaches
        // it; ints at header offsets 4, 8 and 12 are read from there.
        var data = (ATL.CStringData*)(*(byte**)str - 16);
        // An OR of two ints is negative when either one is negative. This single test therefore
        // fires when the count at offset 12 is above 1 or the allocated length at offset 8 is
        // below nMinBufferLength. Example: count 1, allocated 10, asked 20 gives 0 | -10, which is
        // negative, so the buffer is prepared. Count 1, allocated 30 gives 0 | 10, so the current
        // buffer is returned.
        if ((1 - *(int*)((byte*)data + 12) | *(int*)((byte*)data + 8) - nMinBufferLength) < 0)
        {
            StringPrepareWrite2(str, nMinBufferLength);
        }
        // The buffer pointer is read again after the call because StringPrepareWrite2 may replace
        // it.
        return *(char**)str;
    }

    /// <summary>
    /// Makes the buffer writable and large enough for nLength characters, raising nLength to the
    /// current length at header offset 4 so existing text is never cut.
    /// </summary>
    internal static unsafe void StringPrepareWrite2(ATL.CSimpleStringW* str, int nLength)
    {
        var data = (ATL.CStringData*)(*(byte**)str - 16);
        int dataLength = *(int*)((byte*)data + 4);
        if (dataLength > nLength)
        {
            nLength = dataLength;
        }
        // A count above 1 means the buffer is shared, so StringFork gives this string its own
        // buffer of the requested length instead of growing the shared one.
        if (*(int*)((byte*)data + 12) > 1)
        {
            StringFork(str, nLength);
        }
        else
        {
            int allocLength = *(int*)((byte*)data + 8);
            if (allocLength < nLength)
            {
                int newLength = allocLength;
                // Above 1073741824 the buffer grows by a fixed 1048576; otherwise it grows by half
                // its size. In both cases it reaches at least nLength. Multiplying sizes past that
                // threshold by 1.5 could exceed int.MaxValue, which the fixed step avoids.
                // Example: allocated 100 and needed 120 gives 150; allocated 100 and needed 400
                // gives 400.
                if (newLength > 1073741824)
                {
                    newLength = newLength + 1048576;
                }
                else
                {
                    newLength = newLength / 2 + newLength;
                }
                if (newLength < nLength)
                {
                    newLength = nLength;
                }
                StringReallocate(str, newLength);
            }
        }
    }

    /// <summary>
    /// Raises an error through AtlThrow with a fixed error code.
    /// </summary>
    internal static void ThrowMemoryException()
    {
        AtlThrow(-2147024882);
    }

    // ---- irr::core::quaternion ----

    internal static unsafe irr.core.quaternion* QuaternionMultiply(irr.core.quaternion* self, irr.core.quaternion* result, irr.core.quaternion* other)
    {
        // Writes the product other × self into result, with w at index 3 and x, y, z at 0..2,
        // working in double. result must not share memory with self or other, because r[3] is
        // written first and q[3] and o[3] are read again afterwards. Example: with self as the
        // identity (0,0,0,1), other comes back unchanged.
        var q = (float*)self;
        var o = (float*)other;
        var r = (float*)result;
        r[3] = (float)((double)o[3] * q[3] - (double)o[0] * q[0] - (double)o[1] * q[1] - (double)o[2] * q[2]);
        r[0] = (float)((double)q[3] * o[0] + (double)o[3] * q[0] + (double)o[1] * q[2] - (double)q[1] * o[2]);
        r[1] = (float)((double)q[3] * o[1] + (double)o[3] * q[1] + (double)o[2] * q[0] - (double)q[2] * o[0]);
        r[2] = (float)((double)q[3] * o[2] + (double)o[3] * q[2] + (double)q[1] * o[0] - (double)o[1] * q[0]);
        return result;
    }

    // ---- irr::video::SColorf ----

    internal static unsafe float ColorfGetGreen(irr.video.SColorf* color)
    {
        // SColorf holds four floats; these getters read green, blue and alpha at byte offsets 4, 8
        // and 12, with red being the float at 0.
        return *(float*)((byte*)color + 4);
    }

    internal static unsafe float ColorfGetBlue(irr.video.SColorf* color)
    {
        return *(float*)((byte*)color + 8);
    }

    internal static unsafe float ColorfGetAlpha(irr.video.SColorf* color)
    {
        return *(float*)((byte*)color + 12);
    }

    // ---- OEditorWidget ----

    internal static unsafe uint WidgetGetTypeId(OEditorWidget* widget)
    {
        // Returns 0 for every widget.
        return 0u;
    }

    internal static unsafe irr.core.aabbox3df* WidgetGetBoundingBox(OEditorWidget* widget)
    {
        // Returns the address of the box embedded at offset 252, not a copy, so callers writing
        // through it change the widget's own bounds.
        return (irr.core.aabbox3df*)((byte*)widget + 252);
    }

    internal static unsafe void WidgetSaveLevel(OEditorWidget* widget, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
    {
        if (@out != null)
        {
            SceneObjectSerializeAttributes((SceneObject*)((byte*)widget - 604), @out, options);
        }
    }

    internal static unsafe void WidgetLoadLevel(OEditorWidget* widget, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
        if (@in != null)
        {
            SceneObjectDeserializeAttributes((SceneObject*)((byte*)widget - 604), @in, null);
        }
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE WidgetGetObjectType(OEditorWidget* widget)
    {
        // Packs four character codes into the 32-bit type value, with 'u' in the lowest byte and
        // 'n' in the highest.
        return (irr.scene.ESCENE_NODE_TYPE)('u' | ('r' << 8) | ('l' << 16) | ('n' << 24));
    }

    private static unsafe void SetVector(float* vector, float x, float y, float z)
    {
        vector[0] = x;
        vector[1] = y;
        vector[2] = z;
    }

    /// <summary>
    /// Three consecutive 12-byte axis vectors live at offsets 800, 812 and 824. The defaults set
    /// first remain when no viewport has the left button down.
    /// </summary>
    internal static unsafe void WidgetUpdate(OEditorWidget* widget)
    {
        var forward = (float*)((byte*)widget + 800);
        var up = (float*)((byte*)widget + 812);
        var right = (float*)((byte*)widget + 824);

        SetVector(forward, 0f, -1f, 0f);
        SetVector(up, 0f, 0f, -1f);
        SetVector(right, 0f, -1f, 0f);

        // For each viewport with the left button down, this stores its camera at offset 544,
        // converts the mouse position into the ints at 836 and 840, and updates the selection. It
        // then sets the axes from the viewport's face. When several viewports qualify, the last
        // one in the list sets the final values.
        for (var index = 0; index < OEditor.Editor.SceneViewport.Count; index++)
        {
            if (OEditor.Editor.SceneViewport[index].LeftDown)
            {
                *(void**)((byte*)widget + 544) = (void*)OEditor.Editor.SceneViewport[index].PointerCamera;
                OEditor.ConvertViewportMouse(OEditor.Editor.SceneViewport[index], (int*)((byte*)widget + 836), (int*)((byte*)widget + 840));
                WidgetUpdateSelection(widget);
                // Faces are tested in separate if statements, so one block runs per matching
                // viewport; a face outside these six keeps the defaults.
                if (OEditor.Editor.SceneViewport[index].Face == OctoEditor.CubeFace.Top)
                {
                    SetVector(forward, 0f, 0f, -1f);
                    SetVector(up, 0f, 0f, -1f);
                    SetVector(right, 0f, 0f, 0f);
                }

                if (OEditor.Editor.SceneViewport[index].Face == OctoEditor.CubeFace.Bottom)
                {
                    SetVector(forward, 0f, 0f, 1f);
                    SetVector(up, 0f, 0f, 1f);
                    SetVector(right, 0f, 0f, 0f);
                }

                if (OEditor.Editor.SceneViewport[index].Face == OctoEditor.CubeFace.Front)
                {
                    SetVector(forward, 0f, -1f, 0f);
                    SetVector(up, 0f, 0f, 0f);
                    SetVector(right, 0f, -1f, 0f);
                }

                if (OEditor.Editor.SceneViewport[index].Face == OctoEditor.CubeFace.Back)
                {
                    SetVector(forward, 0f, 1f, 0f);
                    SetVector(up, 0f, 0f, 0f);
                    SetVector(right, 0f, 1f, 0f);
                }

                if (OEditor.Editor.SceneViewport[index].Face == OctoEditor.CubeFace.Left)
                {
                    SetVector(forward, 0f, 0f, 0f);
                    SetVector(up, -1f, 0f, 0f);
                    SetVector(right, -1f, 0f, 0f);
                }

                if (OEditor.Editor.SceneViewport[index].Face == OctoEditor.CubeFace.Right)
                {
                    SetVector(forward, 0f, 0f, 0f);
                    SetVector(up, 1f, 0f, 0f);
                    SetVector(right, 1f, 0f, 0f);
                }
            }
        }
    }

    /// <summary>
    /// The origin is updated before the destination.
    /// </summary>
    internal static unsafe void WidgetUpdatePostPhysics(OEditorWidget* widget)
    {
        WidgetUpdateOrigin(widget);
        WidgetUpdateDestination(widget);
    }

    // ---- irr::core::map<ISceneNode*, ...> ----

    internal static unsafe void SceneNodeMapDispose(irr.core.SceneNodeMap* map)
    {
        // Disposal consists of clearing the map.
        SceneNodeMapClear(map);
    }

    internal static unsafe irr.core.SceneNodeMap.Node* SceneNodeMapFind(irr.core.SceneNodeMap* map, irr.scene.ISceneNode** keyToFind)
    {
        // Walks a binary search tree from the root pointer at offset 0 of the map. Each node keeps
        // its left child at 0, right child at 4, parent at 8 and key at 12. Keys compare as the
        // first four bytes of the scene node pointer read as uint, with smaller keys going left.
        // Returns the matching node, or null on reaching an empty subtree.
        var node = *(irr.core.SceneNodeMap.Node**)map;
        var key = *(uint*)keyToFind;
        while (node != null)
        {
            var nodeKey = *(uint*)((byte*)node + 12);
            if (key == nodeKey)
            {
                return node;
            }
            if (key < nodeKey)
            {
                node = *(irr.core.SceneNodeMap.Node**)node;
            }
            else
            {
                node = *(irr.core.SceneNodeMap.Node**)((byte*)node + 4);
            }
        }
        return null;
    }

    internal static unsafe irr.core.SceneNodeMap.Node* SceneNodeMapNodeGetParent(irr.core.SceneNodeMap.Node* node)
    {
        return *(irr.core.SceneNodeMap.Node**)((byte*)node + 8);
    }

    /// <summary>
    /// The byte at offset 20 holds the colour flag: SetRed writes 1 and SetBlack writes 0.
    /// </summary>
    internal static unsafe void SceneNodeMapNodeSetRed(irr.core.SceneNodeMap.Node* node)
    {
        *((byte*)node + 20) = 1;
    }

    internal static unsafe void SceneNodeMapNodeSetBlack(irr.core.SceneNodeMap.Node* node)
    {
        *((byte*)node + 20) = 0;
    }

    // ---- OctoAnalytics / LevelAnalytics ----

    internal static unsafe void OctoAnalyticsReset(OctoAnalytics* analytics)
    {
        // Zeroes fields of the 100-byte analytics block by offset, including the float at 96. The
        // values at 76 through 92 are not written and keep their contents across a reset.
        var p = (byte*)analytics;
        *(float*)(p + 96) = 0f;
        *(float*)p = 0f;
        *(float*)(p + 4) = 0f;
        *(int*)(p + 8) = 0;
        *(float*)(p + 12) = 0f;
        *(float*)(p + 16) = 0f;
        *(int*)(p + 20) = 0;
        *(float*)(p + 24) = 0f;
        *(float*)(p + 28) = 0f;
        *(float*)(p + 32) = 0f;
        *(float*)(p + 36) = 0f;
        *(float*)(p + 40) = 0f;
        *(int*)(p + 44) = 0;
        *(int*)(p + 72) = 0;
        *(int*)(p + 48) = 0;
        *(int*)(p + 52) = 0;
        *(float*)(p + 56) = 0f;
        *(float*)(p + 60) = 0f;
        *(float*)(p + 64) = 0f;
        *(int*)(p + 68) = 0;
    }

    /// <summary>
    /// Allocates the 100-byte per-player analytics block, constructs it and stores it at offset 12,
    /// then zeroes the int at 0 and the floats at 4 and 8.
    /// </summary>
    internal static unsafe LevelAnalytics* LevelAnalyticsConstruct(LevelAnalytics* levelAnalytics)
    {
        var memory = (OctoAnalytics*)@new(100u);
        OctoAnalytics* playerAnalytics = null;
        var constructed = false;
        try
        {
            if (memory != null)
            {
                playerAnalytics = OctoAnalyticsConstruct(memory);
            }
            // If @new returns null, playerAnalytics stays null and null is stored. constructed
            // stays false only when OctoAnalyticsConstruct throws, and the finally block then
            // frees the raw memory as the exception continues.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)memory);
            }
        }
        *(OctoAnalytics**)((byte*)levelAnalytics + 12) = playerAnalytics;
        *(int*)levelAnalytics = 0;
        *(float*)((byte*)levelAnalytics + 4) = 0f;
        *(float*)((byte*)levelAnalytics + 8) = 0f;
        return levelAnalytics;
    }

    /// <summary>
    /// Destroys and frees the per-player block, then clears the pointer so a second call finds null
    /// and does nothing.
    /// </summary>
    internal static unsafe void LevelAnalyticsDestruct(LevelAnalytics* levelAnalytics)
    {
        var playerAnalytics = *(OctoAnalytics**)((byte*)levelAnalytics + 12);
        if (playerAnalytics != null)
        {
            OctoAnalyticsDestruct(playerAnalytics);
            delete((void*)playerAnalytics);
        }
        *(OctoAnalytics**)((byte*)levelAnalytics + 12) = null;
    }

    /// <summary>
    /// Zeroes the level totals only; the per-player block at offset 12 is kept.
    /// </summary>
    internal static unsafe void LevelAnalyticsReset(LevelAnalytics* levelAnalytics)
    {
        *(int*)levelAnalytics = 0;
        *(float*)((byte*)levelAnalytics + 4) = 0f;
        *(float*)((byte*)levelAnalytics + 8) = 0f;
    }

    /// <summary>
    /// Returns the single block stored at offset 12 for every playerIndex value.
    /// </summary>
    internal static unsafe OctoAnalytics* LevelAnalyticsGetPlayer(LevelAnalytics* levelAnalytics, int playerIndex)
    {
        return *(OctoAnalytics**)((byte*)levelAnalytics + 12);
    }

    // ---- cpgf list / accessor ----

    internal static unsafe cpgf.ValueList.GListNode* ListCreateNode(cpgf.ValueList* list, cpgf.ListValue* value)
    {
        // Allocates a 24-byte node whose previous and next pointers at 0 and 4 start null, with
        // the value copied into offset 8 by ListValueAssign.
        var memory = (cpgf.ValueList.GListNode*)@new(24u);
        cpgf.ValueList.GListNode* node = null;
        var constructed = false;
        try
        {
            if (memory != null)
            {
                *(void**)memory = null;
                *(void**)((byte*)memory + 4) = null;
                ListValueAssign((cpgf.ListValue*)((byte*)memory + 8), value);
                node = memory;
            }
            constructed = true;
        }
        finally
        {
            // The raw memory is freed only when the assignment throws; the throw then leaves the
            // method before the list's count at offset 4 is raised by one.
            if (!constructed)
            {
                delete((void*)memory);
            }
        }
        *(int*)((byte*)list + 4) = *(int*)((byte*)list + 4) + 1;
        return node;
    }

    /// <summary>
    /// The body is empty, so release does nothing.
    /// </summary>
    internal static unsafe void ObjectAccessorRelease(void* self)
    {
    }

    internal static unsafe void* ObjectAccessorAccess(void* self, void* o, bool @set)
    {
        if (@set)
        {
            *(void**)((byte*)self + 4) = o;
            return null;
        }
        return *(void**)((byte*)self + 4);
    }

    // ---- OctoArmsController ----

    private static unsafe void* Arm(OctoArmsController* arms, int offset)
    {
        // Reads the arm pointer stored at the given byte offset of the controller.
        // ArmsGetTargetObject uses 20 for the primary arm and 24 for the other; some methods use
        // 12 and 16.
        return *(void**)((byte*)arms + offset);
    }

    /// <summary>
    /// With *can true, only the first active arm, checking 20 then 24, is asked, and neither is
    /// asked if both are inactive. With *can false, both arms are passed the same flag in turn.
    /// </summary>
    internal static unsafe void ArmsCanArmAtPosition(OctoArmsController* arms, bool* can)
    {
        if (*can)
        {
            if (ArmIsActive(Arm(arms, 20)))
            {
                ArmCanArmAtPosition(Arm(arms, 20), can);
            }
            else if (ArmIsActive(Arm(arms, 24)))
            {
                ArmCanArmAtPosition(Arm(arms, 24), can);
            }
        }
        else
        {
            ArmCanArmAtPosition(Arm(arms, 20), can);
            ArmCanArmAtPosition(Arm(arms, 24), can);
        }
    }

    /// <summary>
    /// Both arms report through the same height pointer, the arm at 20 first.
    /// </summary>
    internal static unsafe void ArmsReportHeightTweak(OctoArmsController* arms, float* height)
    {
        ArmReportHeightTweak(Arm(arms, 20), height);
        ArmReportHeightTweak(Arm(arms, 24), height);
    }

    /// <summary>
    /// With an object, an arm on the requested side stops and loses its grab strength only if it
    /// targets that object. With null, every arm on the requested side is stopped unconditionally
    /// before the strengths are zeroed. Right uses the arm at 16, Left the one at 12, and Both
    /// covers the two.
    /// </summary>
    internal static unsafe void ArmsHandleCollision(OctoArmsController* arms, irr.scene.ISceneNode* @object, eSide side)
    {
        if (@object != null)
        {
            if ((side == eSide.Right || side == eSide.Both) && (byte*)ArmGetTargetObject(Arm(arms, 16)) == (byte*)@object)
            {
                ArmStopGrabbing(Arm(arms, 16), true, true);
                ArmSetGrabStrength(Arm(arms, 16), 0f);
            }

            if ((side == eSide.Left || side == eSide.Both) && (byte*)ArmGetTargetObject(Arm(arms, 12)) == (byte*)@object)
            {
                ArmStopGrabbing(Arm(arms, 12), true, true);
                ArmSetGrabStrength(Arm(arms, 12), 0f);
            }
        }
        else
        {
            if (side == eSide.Right || side == eSide.Both)
            {
                ArmStopGrabbing(Arm(arms, 16), true, true);
            }

            if (side == eSide.Left || side == eSide.Both)
            {
                ArmStopGrabbing(Arm(arms, 12), true, true);
            }

            if (side == eSide.Right || side == eSide.Both)
            {
                ArmSetGrabStrength(Arm(arms, 16), 0f);
            }

            if (side == eSide.Left || side == eSide.Both)
            {
                ArmSetGrabStrength(Arm(arms, 12), 0f);
            }
        }
    }

    /// <summary>
    /// Returns true only when the chosen arm (20 if primary, 24 otherwise) targets the object and
    /// is told to stop. A null object returns false without any call.
    /// </summary>
    internal static unsafe bool ArmsTellHandToStopGrabbing(OctoArmsController* arms, PhysicsObject* @object, bool primaryArm)
    {
        if (@object == null)
        {
            return false;
        }
        var offset = primaryArm ? 20 : 24;
        if (ArmGetTargetObject(Arm(arms, offset)) == @object)
        {
            ArmStopGrabbing(Arm(arms, offset), false, false);
            return true;
        }
        return false;
    }

    /// <summary>
    /// For the chosen arm this stops the current grab, zeroes the strength, grabs the new object
    /// and then sets the strength to 1, so the old target is released before the new one gets full
    /// strength. A null object does nothing.
    /// </summary>
    internal static unsafe void ArmsTellHandToStartGrabbing(OctoArmsController* arms, PhysicsObject* @object, bool primaryArm)
    {
        if (@object != null)
        {
            if (primaryArm)
            {
                ArmStopGrabbing(Arm(arms, 20), false, false);
                ArmSetGrabStrength(Arm(arms, 20), 0f);
                ArmGrabObject(Arm(arms, 20), @object);
                ArmSetGrabStrength(Arm(arms, 20), 1f);
            }
            else
            {
                ArmStopGrabbing(Arm(arms, 24), false, false);
                ArmSetGrabStrength(Arm(arms, 24), 0f);
                ArmGrabObject(Arm(arms, 24), @object);
                ArmSetGrabStrength(Arm(arms, 24), 1f);
            }
        }
    }

    /// <summary>
    /// Each arm lets go only if it has an object selected for grabbing.
    /// </summary>
    internal static unsafe void ArmsLetGoOfHeldObjects(OctoArmsController* arms)
    {
        if (ArmHasObjectSelectedForGrab(Arm(arms, 20)))
        {
            ArmLetGoOfObject(Arm(arms, 20));
        }

        if (ArmHasObjectSelectedForGrab(Arm(arms, 24)))
        {
            ArmLetGoOfObject(Arm(arms, 24));
        }
    }

    /// <summary>
    /// Only false has an effect: hand arms get float.MaxValue for force and axis strength. true
    /// changes nothing.
    /// </summary>
    internal static unsafe void ArmsCanGrab(OctoArmsController* arms, bool canGrab)
    {
        if (!canGrab)
        {
            if (ArmIsAHand(Arm(arms, 20)))
            {
                ArmSetForceAndAxisStrength(Arm(arms, 20), float.MaxValue, float.MaxValue);
            }

            if (ArmIsAHand(Arm(arms, 24)))
            {
                ArmSetForceAndAxisStrength(Arm(arms, 24), float.MaxValue, float.MaxValue);
            }
        }
    }

    internal static unsafe void ArmsSetUpOnGrabCollisionDisable(OctoArmsController* arms)
    {
        ArmSetUpOnCollisionDisableOnGrab(Arm(arms, 20));
        ArmSetUpOnCollisionDisableOnGrab(Arm(arms, 24));
    }

    /// <summary>
    /// Turning arming off resets both arms; turning it on does nothing here.
    /// </summary>
    internal static unsafe void ArmsCanArm(OctoArmsController* arms, bool canArm)
    {
        if (!canArm)
        {
            ArmsResetArms(arms);
        }
    }

    /// <summary>
    /// True while either arm has a target length above zero.
    /// </summary>
    internal static unsafe bool ArmsIsArming(OctoArmsController* arms)
    {
        return ArmGetTargetArmLength(Arm(arms, 20)) > 0f || ArmGetTargetArmLength(Arm(arms, 24)) > 0f;
    }

    internal static unsafe PhysicsObject* ArmsGetTargetObject(OctoArmsController* arms, bool isPrimary)
    {
        if (!isPrimary)
        {
            return ArmGetTargetObject(Arm(arms, 24));
        }
        return ArmGetTargetObject(Arm(arms, 20));
    }

    /// <summary>
    /// Each arm gets a target length of 0, and an arm that is grabbing also releases its object and
    /// resets its grab; the arm at 20 is handled before the one at 24.
    /// </summary>
    internal static unsafe void ArmsResetArms(OctoArmsController* arms)
    {
        ArmSetTargetArmLength(Arm(arms, 20), 0f);
        if (ArmIsGrabbing(Arm(arms, 20)))
        {
            ArmReleaseObject(Arm(arms, 20));
            ArmResetGrab(Arm(arms, 20));
        }

        ArmSetTargetArmLength(Arm(arms, 24), 0f);
        if (ArmIsGrabbing(Arm(arms, 24)))
        {
            ArmReleaseObject(Arm(arms, 24));
            ArmResetGrab(Arm(arms, 24));
        }
    }

    /// <summary>
    /// Only Right or Left act; Both and other values do nothing. The arm offset is 12 plus four
    /// times the enum's integer value, and the grab is reset even when nothing was held.
    /// </summary>
    internal static unsafe void ArmsTryStopArm(OctoArmsController* arms, eSide side)
    {
        if (side == eSide.Right || side == eSide.Left)
        {
            var offset = (int)side * 4 + 12;
            if (ArmIsGrabbing(Arm(arms, offset)))
            {
                ArmReleaseObject(Arm(arms, offset));
            }
            ArmResetGrab(Arm(arms, offset));
        }
    }

    /// <summary>
    /// Writes the world tip position of the arm at offset 20 into buffer and returns buffer.
    /// </summary>
    internal static unsafe irr.core.vector3df* ArmsGetWorldTipPosition(OctoArmsController* arms, irr.core.vector3df* buffer)
    {
        ArmGetWorldTipPosition(Arm(arms, 20), buffer);
        return buffer;
    }

    // ---- irr::core::vector3df ----

    internal static unsafe irr.core.vector3df* Vector3SetLength(irr.core.vector3df* vector, float newlength)
    {
        // Normalizes in place, then scales each component by newlength in double. Example: (0,3,4)
        // with newlength 10 becomes (0,0.6,0.8) and then (0,6,8).
        Vector3Normalize(vector);
        var v = (float*)vector;
        v[0] = (float)((double)v[0] * newlength);
        v[1] = (float)((double)v[1] * newlength);
        v[2] = (float)((double)newlength * v[2]);
        return vector;
    }

    // ---- OctoBodyNode ----

    internal static unsafe bool BodyIsPerfectLoop(OctoBodyNode* body)
    {
        // Body accessors read fields at fixed offsets: flags are single bytes, and parts such as
        // arms, legs, suspicion and analytics are pointers.
        return *((byte*)body + 477) != 0;
    }

    internal static unsafe OctoModeSettings* BodyGetCurrentMode(OctoBodyNode* body)
    {
        return *(OctoModeSettings**)((byte*)body + 360);
    }

    internal static unsafe physx.PxRigidStatic* BodyGetRigidStatic(OctoBodyNode* body)
    {
        // Returns null for every body.
        return null;
    }

    internal static unsafe float BodyGetTalkDelayTime(OctoBodyNode* body)
    {
        return *(float*)((byte*)body + 368);
    }

    internal static unsafe OctoLegsController* BodyGetLegs(OctoBodyNode* body)
    {
        return *(OctoLegsController**)((byte*)body + 344);
    }

    internal static unsafe OctoArmsController* BodyGetArms(OctoBodyNode* body)
    {
        return *(OctoArmsController**)((byte*)body + 340);
    }

    internal static unsafe Suspicion* BodyGetSuspicion(OctoBodyNode* body)
    {
        return *(Suspicion**)((byte*)body + 348);
    }

    internal static unsafe OctoAnalytics* BodyGetAnalytics(OctoBodyNode* body)
    {
        return *(OctoAnalytics**)((byte*)body + 352);
    }

    internal static unsafe float* BodyGetEffectShake(OctoBodyNode* body)
    {
        return *(float**)((byte*)body + 356);
    }

    internal static unsafe irr.scene.IAnimatedMeshSceneNode* BodyGetCharacterMesh(OctoBodyNode* body)
    {
        return *(irr.scene.IAnimatedMeshSceneNode**)((byte*)body + 296);
    }

    internal static unsafe CharacterProfile* BodyGetCharacterProfile(OctoBodyNode* body)
    {
        return *(CharacterProfile**)((byte*)body + 528);
    }

    /// <summary>
    /// Sets the ints at 0 and 4 to 1 and fills the ten flag bytes at 8..17, clearing bytes 10, 11
    /// and 17 and setting the rest.
    /// </summary>
    internal static unsafe OctoModeSettings* ModeSettingsConstruct(OctoModeSettings* modeSetting)
    {
        var p = (byte*)modeSetting;
        *(int*)p = 1;
        *(int*)(p + 4) = 1;
        p[8] = 1;
        p[9] = 1;
        p[10] = 0;
        p[11] = 0;
        p[12] = 1;
        p[13] = 1;
        p[14] = 1;
        p[15] = 1;
        p[16] = 1;
        p[17] = 0;
        return modeSetting;
    }

    /// <summary>
    /// Gives the tip position of the arm at offset 20 as ArmGetTipPosition reports it;
    /// ArmsGetWorldTipPosition gives the world position.
    /// </summary>
    internal static unsafe irr.core.vector3df* ArmsGetTipPosition(OctoArmsController* arms, irr.core.vector3df* buffer)
    {
        ArmGetTipPosition(Arm(arms, 20), buffer);
        return buffer;
    }

    /// <summary>
    /// Writes the paused flag byte at offset 212.
    /// </summary>
    internal static unsafe void EffectHandlerSetPaused(EffectHandler* handler, bool value)
    {
        *(bool*)((byte*)handler + 212) = value;
    }

    internal static unsafe irr.core.vector3df* BodyGetTargetCoord(OctoBodyNode* body, irr.core.vector3df* buffer)
    {
        // Both coordinates come from the animator pointer stored at offset 332.
        AnimatorGetTargetCoord(*(void**)((byte*)body + 332), buffer);
        return buffer;
    }

    internal static unsafe irr.core.vector3df* BodyGetEndCoord(OctoBodyNode* body, irr.core.vector3df* buffer)
    {
        AnimatorGetEndCoord(*(void**)((byte*)body + 332), buffer);
        return buffer;
    }

    /// <summary>
    /// Forwards to the arms controller at offset 340, the same pointer that BodyGetArms returns.
    /// </summary>
    internal static unsafe void BodyHandleCollision(OctoBodyNode* body, irr.scene.ISceneNode* @object, eSide side)
    {
        ArmsHandleCollision(*(OctoArmsController**)((byte*)body + 340), @object, side);
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE BodyGetObjectType(OctoBodyNode* body)
    {
        // The type value comes from the PLAYER_OBJECT_ID constant.
        return (irr.scene.ESCENE_NODE_TYPE)PLAYER_OBJECT_ID;
    }

    internal static unsafe irr.core.aabbox3df* BodyGetBoundingBox(OctoBodyNode* body)
    {
        return (irr.core.aabbox3df*)((byte*)body + 384);
    }

    internal static unsafe void BodySetMoviePostProduction(OctoBodyNode* body)
    {
        var animator = *(void**)((byte*)body + 332);
        // Does nothing when no animator is stored at 332.
        if (animator != null)
        {
            AnimatorSetMoviePostProduction(animator);
        }
    }

    internal static unsafe void BodySetMouthFlapback(OctoBodyNode* body)
    {
        AnimatorSetMouthFlapback(*(void**)((byte*)body + 332));
    }

    internal static unsafe uint BodyGetCurrentCharState(OctoBodyNode* body)
    {
        return *(uint*)((byte*)body + 364);
    }

    internal static unsafe bool BodyCheckForVertexType(OctoBodyNode* body)
    {
        // The profile pointer at 532 and the current state at 364 choose what is checked; the
        // state is read as int here and as uint in the other state readers.
        return ProfileCheckForVertexType(*(void**)((byte*)body + 532), *(int*)((byte*)body + 364));
    }

    internal static unsafe bool BodyCheckForWeaponAtVertex(OctoBodyNode* body)
    {
        return ProfileCheckForWeaponAtVertex(*(void**)((byte*)body + 532), *(int*)((byte*)body + 364));
    }

    internal static unsafe irr.core.vector3df* BodyGetMouthPosition(OctoBodyNode* body, irr.core.vector3df* buffer)
    {
        // Copies the three floats stored at offset 440 into buffer.
        var source = (float*)((byte*)body + 440);
        var target = (float*)buffer;
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        return buffer;
    }

    internal static unsafe PxUserData* BodyGetUserData(OctoBodyNode* body)
    {
        return *(PxUserData**)((byte*)body + 292);
    }

    internal static unsafe bool BodyHasTextGoneMute(OctoBodyNode* body)
    {
        return ProfileHasTextGoneMute(*(void**)((byte*)body + 532));
    }

    internal static unsafe irr.video.ITexture* BodyGetDefaultMouth(OctoBodyNode* body)
    {
        return *(irr.video.ITexture**)((byte*)body + 300);
    }

    internal static unsafe void BodySetDefaultMouth(OctoBodyNode* body, irr.video.ITexture* texture)
    {
        *(irr.video.ITexture**)((byte*)body + 300) = texture;
    }

    internal static unsafe irr.video.ITexture* BodyGetAsciiMouth(OctoBodyNode* body)
    {
        return *(irr.video.ITexture**)((byte*)body + 304);
    }

    internal static unsafe bool BodyIsTrailerModeActive(OctoBodyNode* body)
    {
        // Trailer mode and throwing both need exactly one animation for the current state, and the
        // first animation's looping flag decides between them: looping means trailer mode, not
        // looping means throwing.
        var profile = *(void**)((byte*)body + 532);
        var state = *(uint*)((byte*)body + 364);
        return ProfileGetAnimationCount(profile, state) == 1 && AnimationIsLooping(ProfileGetAnimation(profile, 0u, state));
    }

    internal static unsafe bool BodyIsThrowing(OctoBodyNode* body)
    {
        var profile = *(void**)((byte*)body + 532);
        var state = *(uint*)((byte*)body + 364);
        return ProfileGetAnimationCount(profile, state) == 1 && !AnimationIsLooping(ProfileGetAnimation(profile, 0u, state));
    }

    internal static unsafe float BodyGetFloatingHeight(OctoBodyNode* body)
    {
        return *(float*)((byte*)body + 376);
    }

    internal static unsafe bool BodyIsResting(OctoBodyNode* body)
    {
        // Resting means the float at 380 is exactly zero; any nonzero value, however small, counts
        // as not resting.
        return *(float*)((byte*)body + 380) == 0f;
    }

    internal static unsafe void BodySetUseTransition(OctoBodyNode* body, bool useTrans)
    {
        *(bool*)((byte*)body + 478) = useTrans;
    }

    internal static unsafe void BodySetTalking(OctoBodyNode* body, bool talking)
    {
        // Keeps a counter at offset 468 so that nested talking requests stack: each true adds one
        // and each false removes one, clamped at zero. Example: two true calls followed by three
        // false calls leave 0, not -1.
        var talkCount = (int*)((byte*)body + 468);
        if (talking)
        {
            *talkCount = *talkCount + 1;
        }
        else
        {
            *talkCount = *talkCount - 1;
        }
        if (*talkCount < 0)
        {
            *talkCount = 0;
        }
    }

    /// <summary>
    /// Stores start and end at offsets 460 and 464 without checking their order.
    /// </summary>
    internal static unsafe void BodySetTalkRange(OctoBodyNode* body, int start, int end)
    {
        *(int*)((byte*)body + 460) = start;
        *(int*)((byte*)body + 464) = end;
    }
}
