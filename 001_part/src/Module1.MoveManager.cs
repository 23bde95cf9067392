internal partial class Module1
{
    /// <summary>
    /// Sorts size texture pointers in place into ascending order of their pointer values, using
    /// heapsort; the addresses themselves are compared, not the textures. heap is array_ shifted
    /// back one element so the loops can use 1-based indices, where node i has children 2i and 2i+1
    /// and heap[1] is array_[0]. The first phase builds a max-heap, and the second repeatedly moves
    /// the largest remaining pointer to the end. A size of 0 or 1 leaves the array untouched.
    /// </summary>
    internal unsafe static void TextureArrayHeapSort(irr.video.ITexture** array_, int size)
    {
        // Points one element before array_. It is only dereferenced at indices 1 and above, so
        // heap[k] is always array_[k-1].
        irr.video.ITexture** heap = array_ - 1;
        // This is size + 1, one past the last 1-based index. A child index must be strictly below
        // it to exist.
        int heapEnd = size + 2 - 1;
        // C# integer division truncates toward zero, so size 0 gives (-1)/2 = 0. The build loop
        // then still runs once with root 1, but its sift loop exits at once because 2 < 1 fails.
        int first = (size - 1) / 2;
        if (first >= 0)
        {
            // root is the 1-based node where sifting starts. For size 6, first is 2 and root is 3,
            // so nodes 3, 2 and 1 are sifted in that order, and node 3 already has child 6 as the
            // last element.
            int root = first + 1;
            do
            {
                int parent = root;
                // Sift-down walks the displaced value down while it has at least one child. It
                // stops early once the parent is not smaller than its larger child, which keeps
                // the max-heap rule for that subtree.
                while (parent << 1 < heapEnd)
                {
                    int child = parent << 1;
                    // The right child is only considered when it lies inside the heap. Picking the
                    // larger of the two children keeps the parent at least as large as both after
                    // the swap.
                    if (child + 1 < heapEnd && heap[child] < heap[child + 1])
                    {
                        child = child + 1;
                    }
                    if (heap[parent] >= heap[child])
                    {
                        break;
                    }
                    irr.video.ITexture* larger = heap[child];
                    heap[child] = heap[parent];
                    heap[parent] = larger;
                    parent = child;
                }
                // first and root fall together, so first stays root - 1 and the loop ends after
                // node 1 has been sifted.
                first = first - 1;
                root = root - 1;
            } while (first >= 0);
        }
        // Extraction phase: last is the 0-based slot that receives the current maximum on each
        // pass.
        int last = size - 1;
        if (last > 0)
        {
            // remaining is last + 1, so after the swap the heap occupies 1-based indices 1..last
            // and excludes the value just placed at array_[last].
            int remaining = last + 1;
            do
            {
                // array_[0] is the heap root, heap[1]. Swapping it to the end fixes that slot's
                // final value, and the new root is then sifted down from parent 1.
                irr.video.ITexture* top = array_[0];
                array_[0] = array_[last];
                array_[last] = top;
                // For size 2 the swap alone finishes the sort: remaining is 2, so 2 < 2 fails and
                // the sift loop does not run.
                int parent = 1;
                while (parent << 1 < remaining)
                {
                    int child = parent << 1;
                    int sibling = child + 1;
                    if (sibling < remaining && heap[child] < heap[sibling])
                    {
                        child = sibling;
                    }
                    if (heap[parent] >= heap[child])
                    {
                        break;
                    }
                    irr.video.ITexture* larger = heap[child];
                    heap[child] = heap[parent];
                    heap[parent] = larger;
                    parent = child;
                }
                // Both counters shrink together. The loop stops at last 0 because a one-element
                // heap is already in place.
                last = last - 1;
                remaining = remaining - 1;
            } while (last > 0);
        }
    }
    internal unsafe static void pcj(void* self)
    {
        return;
    }
    /// <summary>
    /// With set true, stores o in the pointer field at offset 4 of self and returns null. With set
    /// false, ignores o and returns that field. Only one of the two happens per call.
    /// </summary>
    internal unsafe static void* pck(void* self, void* o, bool set)
    {
        if (set)
        {
            (*(void**)((byte*)self + 4)) = o;
            return null;
        }
        else
        {
            return (*(void**)((byte*)self + 4));
        }
    }
    /// <summary>
    /// Reads the char pointer at offset 0 and the length at offset 8. It scans backward from the
    /// last character for '/' or '\\' and, when one is found past index 0, passes the position just
    /// after it to Assign. It always returns the same object it was given.
    /// </summary>
    internal unsafe static irr.core.hb* DeletePathFromFilename(irr.core.hb* filename)
    {
        char* cursor;
        char current;
        char* start = (*(char**)filename);
        // cursor begins on the last character, at start + length - 1, with the length read from
        // offset 8.
        cursor = start + (*(int*)((byte*)filename + 8)) - 1;
        current = *cursor;
        // A trailing separator ends the search at once. For "a/b/", cursor stays on the final '/'
        // and Assign is passed the position just past it.
        if (current != '/')
        {
            // The loop ends on '\\' through its condition and on '/' through the break, so either
            // separator leaves cursor on the one found.
            while (current != '\\')
            {
                // Reaching the first character without finding a separator returns filename
                // unchanged, as for "name.txt".
                if (cursor == start)
                {
                    return filename;
                }
                cursor = cursor - 1;
                current = *cursor;
                if (current == '/') break;
            }
        }
        // For "/x" the scan stops on the '/' at index 0, so cursor equals start, Assign is not
        // called and the leading separator stays.
        if (cursor != start)
        {
            Assign(filename, cursor + 1);
        }
        return filename;
    }
    internal unsafe static void* Allocate(irr.core.sf* a, uint cnt)
    {
        return @new(cnt);
    }
    internal unsafe static void Deallocate(irr.core.sf* a, void* ptr)
    {
        delete(ptr);
        return;
    }
    /// <summary>
    /// Writes the flag straight into the byte at offset 246 of the node; nothing else on the node
    /// changes.
    /// </summary>
    internal unsafe static void SceneNodeSetIsDebugObject(irr.scene.ISceneNode* a, bool debugObject)
    {
        (*(bool*)((byte*)a + 246)) = debugObject;
        return;
    }
    internal unsafe static void pdc(MoveManager* a)
    {
        return;
    }
    internal unsafe static void pdd(MoveManager* a)
    {
        return;
    }
    /// <summary>
    /// Reads one float from the manager's state for a mapping. The ButtonMap supplies a slot index
    /// at offset 4 and a code at offset 8, and the code picks which field is read. Codes 36-38 and
    /// 42-44 read from 40-byte slots. Codes 78-81 read from 12-byte slots at offset 656 or 660.
    /// Codes of 32 or less, and any code not listed, give 0.
    /// </summary>
    internal unsafe static float MoveManagerGetInputValue(MoveManager* a, ButtonMap* buttonMap)
    {
        int code;
        int index = (*(int*)((byte*)buttonMap + 4));
        code = (*(int*)((byte*)buttonMap + 8));
        // Every code of 32 or below, including negative codes, returns 0 through the final else.
        if (code > 32)
        {
            if (code == 36)
            {
                // Codes 36, 37 and 38 read offsets 16, 20 and 24 within slot index * 40. For index
                // 1, code 37 reads byte 60.
                return (*(float*)((byte*)a + index * 40 + 16));
            }
            else
            {
                if (code == 37)
                {
                    return (*(float*)((byte*)a + index * 40 + 20));
                }
                else
                {
                    if (code == 38)
                    {
                        return (*(float*)((byte*)a + index * 40 + 24));
                    }
                    else
                    {
                        if (code == 42)
                        {
                            // (index + 1) * 40 equals index * 40 + 40, so code 42 reads offset 40
                            // of the slot. For index 2 that is byte 120.
                            return (*(float*)((index + 1) * 40 + (byte*)a));
                        }
                        else
                        {
                            if (code == 43)
                            {
                                // Codes 43 and 44 read offsets 44 and 48 of the same 40-byte slot.
                                return (*(float*)((byte*)a + index * 40 + 44));
                            }
                            else
                            {
                                if (code == 44)
                                {
                                    return (*(float*)((byte*)a + index * 40 + 48));
                                }
                                else
                                {
                                    // Codes 78 and 79 split one signed float into two non-negative
                                    // halves: 78 returns only a positive value, and 79 returns the
                                    // magnitude of a negative one. A stored -0.5 gives 0 for 78
                                    // and 0.5 for 79. For index 2 both read byte 2 * 12 + 656 =
                                    // 680.
                                    if (code == 78)
                                    {
                                        // The MoveManager* cast only carries the address; the
                                        // target is read back as a float.
                                        MoveManager* axis = (MoveManager*)((byte*)a + index * 12 + 656);
                                        if ((*(float*)axis) > 0f)
                                        {
                                            return (*(float*)axis);
                                        }
                                        else
                                        {
                                            return 0f;
                                        }
                                    }
                                    else
                                    {
                                        if (code == 79)
                                        {
                                            MoveManager* axis = (MoveManager*)((byte*)a + index * 12 + 656);
                                            if ((*(float*)axis) < 0f)
                                            {
                                                return -(*(float*)axis);
                                            }
                                            else
                                            {
                                                return 0f;
                                            }
                                        }
                                        else
                                        {
                                            // (index + 55) * 12 equals index * 12 + 660, four
                                            // bytes past the field that codes 78 and 79 use. Codes
                                            // 80 and 81 split this field by sign in the same way.
                                            // For index 2 that is byte 684.
                                            if (code == 80)
                                            {
                                                MoveManager* axis = (MoveManager*)((byte*)a + (index + 55) * 12);
                                                if ((*(float*)axis) > 0f)
                                                {
                                                    return (*(float*)axis);
                                                }
                                                else
                                                {
                                                    return 0f;
                                                }
                                            }
                                            else
                                            {
                                                if (code == 81)
                                                {
                                                    MoveManager* axis = (MoveManager*)((byte*)a + (index + 55) * 12);
                                                    if ((*(float*)axis) < 0f)
                                                    {
                                                        return -(*(float*)axis);
                                                    }
                                                    else
                                                    {
                                                        return 0f;
                                                    }
                                                }
                                                else
                                                {
                                                    // Codes from 33 to 81 that are not listed, and all
                                                    // codes above 81, land here and give 0.
                                                    return 0f;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            return 0f;
        }
    }
    /// <summary>
    /// Same code dispatch as MoveManagerGetInputValue, but true only when the current value is non-zero (or has the
    /// right sign for axes) and a companion value at a fixed distance further on is exactly zero.
    /// Unlisted codes give false.
    /// </summary>
    internal unsafe static bool MoveManagerIsInputPressed(MoveManager* a, ButtonMap* buttonMap)
    {
        // The companion field sits 160 bytes, four 40-byte slots, past the value for codes 36-44.
        // For codes 78-81 it sits 48 bytes, four 12-byte slots, past the value. For code 36 with
        // index 1, the value is at byte 56 and the companion at byte 216.
        int index = (*(int*)((byte*)buttonMap + 4));
        int code = (*(int*)((byte*)buttonMap + 8));
        if (code > 32)
        {
            if (code == 36)
            {
                int pressed;
                MoveManager* state = (MoveManager*)((byte*)a + index * 40);
                // Both halves must hold: the value must be non-zero, of either sign, and the
                // companion must be exactly 0. A companion of 0.0001 makes the result false.
                if (((*(float*)((byte*)state + 16)) != 0f) && ((*(float*)((byte*)state + 176)) == 0f))
                {
                    pressed = 1;
                }
                else
                {
                    pressed = 0;
                }
                return (pressed != 0);
            }
            else
            {
                if (code == 37)
                {
                    MoveManager* state = (MoveManager*)((byte*)a + index * 40);
                    int pressed;
                    if (((*(float*)((byte*)state + 20)) != 0f) && ((*(float*)((byte*)state + 180)) == 0f))
                    {
                        pressed = 1;
                    }
                    else
                    {
                        pressed = 0;
                    }
                    return (pressed != 0);
                }
                else
                {
                    if (code == 38)
                    {
                        MoveManager* state = (MoveManager*)((byte*)a + index * 40);
                        int pressed;
                        if (((*(float*)((byte*)state + 24)) != 0f) && ((*(float*)((byte*)state + 184)) == 0f))
                        {
                            pressed = 1;
                        }
                        else
                        {
                            pressed = 0;
                        }
                        return (pressed != 0);
                    }
                    else
                    {
                        if (code == 42)
                        {
                            int pressed;
                            // (index + 5) * 40 lies 160 bytes beyond (index + 1) * 40, the same
                            // spacing the other 40-byte codes use.
                            if (((*(float*)((index + 1) * 40 + (byte*)a)) != 0f) && (((*(float*)((index + 5) * 40 + (byte*)a)) == 0f)))
                            {
                                pressed = 1;
                            }
                            else
                            {
                                pressed = 0;
                            }
                            return (pressed != 0);
                        }
                        else
                        {
                            if (code == 43)
                            {
                                MoveManager* state = (MoveManager*)((byte*)a + index * 40);
                                int pressed;
                                if (((*(float*)((byte*)state + 44)) != 0f) && ((*(float*)((byte*)state + 204)) == 0f))
                                {
                                    pressed = 1;
                                }
                                else
                                {
                                    pressed = 0;
                                }
                                return (pressed != 0);
                            }
                            else
                            {
                                if (code == 44)
                                {
                                    MoveManager* state = (MoveManager*)((byte*)a + index * 40);
                                    int pressed;
                                    if (((*(float*)((byte*)state + 48)) != 0f) && ((*(float*)((byte*)state + 208)) == 0f))
                                    {
                                        pressed = 1;
                                    }
                                    else
                                    {
                                        pressed = 0;
                                    }
                                    return (pressed != 0);
                                }
                                else
                                {
                                    if (code == 78)
                                    {
                                        MoveManager* state = (MoveManager*)((byte*)a + index * 12);
                                        // Code 78 needs a positive value at 656 and code 79 a
                                        // negative one, unlike the 40-byte codes, which accept any
                                        // non-zero value. Both check the companion at 704.
                                        return ((*(float*)((byte*)state + 656)) > 0f) && ((*(float*)((byte*)state + 704)) == 0f);
                                    }
                                    else
                                    {
                                        if (code == 79)
                                        {
                                            MoveManager* state = (MoveManager*)((byte*)a + index * 12);
                                            return ((*(float*)((byte*)state + 656)) < 0f) && ((*(float*)((byte*)state + 704)) == 0f);
                                        }
                                        else
                                        {
                                            if (code == 80)
                                            {
                                                // (index + 59) * 12 lies 48 bytes beyond (index +
                                                // 55) * 12, so codes 80 and 81 check the companion
                                                // at index * 12 + 708.
                                                return ((*(float*)((index + 55) * 12 + (byte*)a)) > 0f) && (((*(float*)((index + 59) * 12 + (byte*)a)) == 0f));
                                            }
                                            else
                                            {
                                                if (code == 81)
                                                {
                                                    return ((*(float*)((index + 55) * 12 + (byte*)a)) < 0f) && (((*(float*)((index + 59) * 12 + (byte*)a)) == 0f));
                                                }
                                                else
                                                {
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Returns the int at offset 28 of the entry that ButtonNameMapFind finds in the map at offset
    /// 4, or -1 when buttonName is absent.
    /// </summary>
    internal unsafe static int MoveManagerGetButtonId(MoveManager* a, irr.core.et* buttonName)
    {
        irr.core.sq* buttons = (irr.core.sq*)((byte*)a + 4);
        if ((ButtonNameMapFind(buttons, buttonName)) != null)
        {
            // ButtonNameMapFind is called a second time here rather than reusing the first result, so the lookup
            // runs twice on a hit.
            return (*(int*)((byte*)(ButtonNameMapFind(buttons, buttonName)) + 28));
        }
        else
        {
            return -1;
        }
    }
    /// <summary>
    /// The count is fixed; it reads neither the name map nor any other field of a.
    /// </summary>
    internal unsafe static int MoveManagerGetButtonCount(MoveManager* a)
    {
        return 82;
    }
    internal unsafe static int pdk(MoveManager* a)
    {
        return 0;
    }
    internal unsafe static bool pdl(MoveManager* a)
    {
        return false;
    }
    internal unsafe static void pdm(MoveManager* a)
    {
        return;
    }
    internal unsafe static bool pdn(MoveManager* a)
    {
        return false;
    }
    /// <summary>
    /// index is ignored; the result is false for every input.
    /// </summary>
    internal unsafe static bool pdo(MoveManager* a, int index)
    {
        return false;
    }
    /// <summary>
    /// True exactly when the int at offset 844 is 0; pdq returns that same int.
    /// </summary>
    internal unsafe static bool pdp(MoveManager* a)
    {
        bool result = ((*(int*)((byte*)a + 844)) == 0);
        return (result);
    }
    /// <summary>
    /// joystickIndex is ignored, so every index gives the int at offset 844, the field that pdp
    /// tests against zero.
    /// </summary>
    internal unsafe static int pdq(MoveManager* a, int joystickIndex)
    {
        return (*(int*)((byte*)a + 844));
    }
    /// <summary>
    /// Does no lookup. It fills b with the map pointer at offset 0 and the key pointer at offset 4,
    /// then returns b, so b must point to storage for both pointers.
    /// </summary>
    internal unsafe static irr.core.sq.AccessClass* ButtonNameMapAccess(irr.core.sq* a, irr.core.sq.AccessClass* b, irr.core.et* k)
    {
        *(irr.core.sq**)b = a;
        (*(irr.core.et**)((byte*)b + 4)) = k;
        return b;
    }
    internal unsafe static bool pdt(MultitouchManager* a)
    {
        return false;
    }
    /// <summary>
    /// Resets a 72-byte TouchInfo. The four floats at offsets 0-12 become -1, and every other float
    /// plus the ints at 52, 64 and 68 become 0. That is 18 fields, the same ones Assign and the
    /// two-argument Construct copy.
    /// </summary>
    internal unsafe static MultitouchManager.TouchInfo* Construct(MultitouchManager.TouchInfo* a)
    {
        (*(float*)a) = 0f - 1f;
        (*(float*)((byte*)a + 4)) = 0f - 1f;
        (*(float*)((byte*)a + 8)) = 0f - 1f;
        (*(float*)((byte*)a + 8 + 4)) = 0f - 1f;
        (*(float*)((byte*)a + 16)) = 0f;
        (*(float*)((byte*)a + 16 + 4)) = 0f;
        (*(float*)((byte*)a + 24)) = 0f;
        (*(float*)((byte*)a + 24 + 4)) = 0f;
        (*(float*)((byte*)a + 24 + 8)) = 0f;
        (*(float*)((byte*)a + 24 + 12)) = 0f;
        (*(float*)((byte*)a + 24 + 16)) = 0f;
        (*(float*)((byte*)a + 24 + 20)) = 0f;
        (*(float*)((byte*)a + 48)) = 0f;
        (*(int*)((byte*)a + 52)) = 0;
        (*(float*)((byte*)a + 56)) = 0f;
        (*(float*)((byte*)a + 56 + 4)) = 0f;
        (*(int*)((byte*)a + 64)) = 0;
        (*(int*)((byte*)a + 68)) = 0;
        return a;
    }
    /// <summary>
    /// Returns false without reading the event or touching the manager.
    /// </summary>
    internal unsafe static bool MultitouchManagerOnEvent(MultitouchManager* a, irr.SEvent* @event)
    {
        return false;
    }
    /// <summary>
    /// Copies all 18 fields of b into a and returns a, so calls can be chained. Offsets 32 and 40
    /// here are the same bytes the reset writes as 24 + 8 and 24 + 16. Each field is read from b
    /// just before it is written to a, so passing one pointer for both leaves the values unchanged.
    /// </summary>
    internal unsafe static MultitouchManager.TouchInfo* Assign(MultitouchManager.TouchInfo* a, MultitouchManager.TouchInfo* b)
    {
        (*(float*)a) = (*(float*)b);
        (*(float*)((byte*)a + 4)) = (*(float*)((byte*)b + 4));
        (*(float*)((byte*)a + 8)) = (*(float*)((byte*)b + 8));
        (*(float*)((byte*)a + 8 + 4)) = (*(float*)((byte*)b + 8 + 4));
        (*(float*)((byte*)a + 16)) = (*(float*)((byte*)b + 16));
        (*(float*)((byte*)a + 16 + 4)) = (*(float*)((byte*)b + 16 + 4));
        (*(float*)((byte*)a + 24)) = (*(float*)((byte*)b + 24));
        (*(float*)((byte*)a + 24 + 4)) = (*(float*)((byte*)b + 24 + 4));
        (*(float*)((byte*)a + 32)) = (*(float*)((byte*)b + 32));
        (*(float*)((byte*)a + 32 + 4)) = (*(float*)((byte*)b + 32 + 4));
        (*(float*)((byte*)a + 40)) = (*(float*)((byte*)b + 40));
        (*(float*)((byte*)a + 40 + 4)) = (*(float*)((byte*)b + 40 + 4));
        (*(float*)((byte*)a + 48)) = (*(float*)((byte*)b + 48));
        (*(int*)((byte*)a + 52)) = (*(int*)((byte*)b + 52));
        (*(float*)((byte*)a + 56)) = (*(float*)((byte*)b + 56));
        (*(float*)((byte*)a + 56 + 4)) = (*(float*)((byte*)b + 56 + 4));
        (*(int*)((byte*)a + 64)) = (*(int*)((byte*)b + 64));
        (*(int*)((byte*)a + 68)) = (*(int*)((byte*)b + 68));
        return a;
    }
    /// <summary>
    /// Same lookup as MoveManagerGetButtonId, with the name map also at offset 4. A found entry
    /// yields its int at offset 28 and an absent name gives -1. ButtonNameMapFind again runs twice
    /// on a hit.
    /// </summary>
    internal unsafe static int MultitouchManagerGetButtonId(MultitouchManager* a, irr.core.et* buttonName)
    {
        irr.core.sq* buttons = (irr.core.sq*)((byte*)a + 4);
        if ((ButtonNameMapFind(buttons, buttonName)) != null)
        {
            return (*(int*)((byte*)(ButtonNameMapFind(buttons, buttonName)) + 28));
        }
        else
        {
            return -1;
        }
    }
    /// <summary>
    /// The count is fixed and does not depend on the manager's state.
    /// </summary>
    internal unsafe static int MultitouchManagerGetButtonCount(MultitouchManager* a)
    {
        return 27;
    }
    internal unsafe static bool pel(MultitouchManager* a)
    {
        return false;
    }
    /// <summary>
    /// Scales the two floats in place to unit length and returns a. The squared length is summed in
    /// double, then rounded to float. A result of 0 returns the vector untouched and avoids a
    /// division by zero, including tiny vectors whose squared length rounds to 0 as a float. For
    /// (3, 4): 25, factor 1/5 = 0.2, giving (0.6, 0.8).
    /// </summary>
    internal unsafe static irr.core.eb* Vector2Normalize(irr.core.eb* a)
    {
        float factor;
        double x;
        double y = (*(float*)((byte*)a + 4));
        x = (*(float*)a);
        factor = (float)(x * x + y * y);
        if (factor == 0f)
        {
            return a;
        }
        // Sqrt works in double, and its result is rounded to float before the reciprocal is taken.
        // Both components are then multiplied by that one factor.
        factor = (float)(1.0 / (float)System.Math.Sqrt(factor));
        (*(float*)a) *= factor;
        (*(float*)((byte*)a + 4)) = factor * (*(float*)((byte*)a + 4));
        return a;
    }
    internal unsafe static void* Allocate(irr.core.cd* a, uint cnt)
    {
        return @new(cnt);
    }
    internal unsafe static void Deallocate(irr.core.cd* a, void* ptr)
    {
        delete(ptr);
        return;
    }
    internal unsafe static void* Allocate(irr.core.TouchInfoAllocator* a, uint cnt)
    {
        return @new(cnt);
    }
    internal unsafe static void Deallocate(irr.core.TouchInfoAllocator* a, void* ptr)
    {
        delete(ptr);
        return;
    }
    /// <summary>
    /// This overload performs exactly the same copy as Assign. The two must stay in step with each
    /// other and with the reset.
    /// </summary>
    internal static unsafe MultitouchManager.TouchInfo* Construct(MultitouchManager.TouchInfo* a, MultitouchManager.TouchInfo* b)
    {
        (*(float*)a) = (*(float*)b);
        (*(float*)((byte*)a + 4)) = (*(float*)((byte*)b + 4));
        (*(float*)((byte*)a + 8)) = (*(float*)((byte*)b + 8));
        (*(float*)((byte*)a + 8 + 4)) = (*(float*)((byte*)b + 8 + 4));
        (*(float*)((byte*)a + 16)) = (*(float*)((byte*)b + 16));
        (*(float*)((byte*)a + 16 + 4)) = (*(float*)((byte*)b + 16 + 4));
        (*(float*)((byte*)a + 24)) = (*(float*)((byte*)b + 24));
        (*(float*)((byte*)a + 24 + 4)) = (*(float*)((byte*)b + 24 + 4));
        (*(float*)((byte*)a + 24 + 8)) = (*(float*)((byte*)b + 24 + 8));
        (*(float*)((byte*)a + 24 + 12)) = (*(float*)((byte*)b + 24 + 12));
        (*(float*)((byte*)a + 24 + 16)) = (*(float*)((byte*)b + 24 + 16));
        (*(float*)((byte*)a + 24 + 20)) = (*(float*)((byte*)b + 24 + 20));
        (*(float*)((byte*)a + 48)) = (*(float*)((byte*)b + 48));
        (*(int*)((byte*)a + 52)) = (*(int*)((byte*)b + 52));
        (*(float*)((byte*)a + 56)) = (*(float*)((byte*)b + 56));
        (*(float*)((byte*)a + 56 + 4)) = (*(float*)((byte*)b + 56 + 4));
        (*(int*)((byte*)a + 64)) = (*(int*)((byte*)b + 64));
        (*(int*)((byte*)a + 68)) = (*(int*)((byte*)b + 68));
        return a;
    }
    /// <summary>
    /// Copy-constructs e into the slot at ptr through the two-argument Construct, and does nothing
    /// for a null ptr. constructed turns true only after the copy returns. If Construct throws, the
    /// finally block passes the slot to delete(place, ptr) before the exception continues.
    /// </summary>
    internal static unsafe void ConstructElement(irr.core.TouchInfoAllocator* a, MultitouchManager.TouchInfo* ptr, MultitouchManager.TouchInfo* e)
    {
        MultitouchManager.TouchInfo* place = ptr;
        bool constructed = false;
        try
        {
            if (ptr != null)
            {
                Construct(ptr, e);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(place, ptr);
            }
        }
    }
    /// <summary>
    /// Acts only when the int at offset 48 is non-zero. For each index from 0 up to the count at
    /// offset 32, it calls wrm with that value, the index and the int at offset 56, then calls wrz
    /// once. Either way, the ints at offsets 32 and 52 are zeroed at the end.
    /// </summary>
    internal unsafe static void ObjectiveManagerClearObjectives(ObjectiveManager* a)
    {
        if ((*(int*)((byte*)a + 48)) != 0)
        {
            uint index;
            // A count of 0 skips the loop but still reaches the wrz call.
            uint count = (uint)(*(int*)((byte*)a + 32));
            if (count != 0)
            {
                index = 0;
                if (0 < count)
                {
                    ObjectiveManager* objectives = (ObjectiveManager*)((byte*)a + 56);
                    do
                    {
                        // objectives is never advanced, so every call passes the same int at
                        // offset 56. The count at offset 32 is re-read on each pass.
                        wrm((*(int*)((byte*)a + 48)), index, *(int*)objectives);
                        index = index + 1;
                    }
                    while (index < (uint)(*(int*)((byte*)a + 32)));
                }
            }
            wrz(*(int*)((byte*)a + 48));
        }
        (*(int*)((byte*)a + 24 + 8)) = 0;
        (*(int*)((byte*)a + 52)) = 0;
        return;
    }
    /// <summary>
    /// ObjectiveManagerClearObjectives reads this same slot as an int and acts on it only when it is non-zero. After storing
    /// null, ObjectiveManagerClearObjectives just clears the counts.
    /// </summary>
    internal unsafe static void ObjectiveManagerSetObjectiveCenter(ObjectiveManager* a, CGUIObjectiveCenter* message)
    {
        (*(CGUIObjectiveCenter**)((byte*)a + 48)) = message;
        return;
    }
    internal unsafe static void* Allocate(irr.core.fc* a, uint cnt)
    {
        return @new(cnt);
    }
    internal unsafe static void Deallocate(irr.core.fc* a, void* ptr)
    {
        delete(ptr);
        return;
    }
    /// <summary>
    /// Creates nothing: returns null without reading node or any other argument. Each of the other
    /// emitter creators below does the same.
    /// </summary>
    internal unsafe static irr.scene.IParticleAnimatedMeshSceneNodeEmitter* ParticleSystemCreateAnimatedMeshEmitter(ParticleSystemSceneNode* a, irr.scene.IAnimatedMeshSceneNode* node, bool useNormalDirection, irr.core.vector3df* direction, float normalDirectionModifier, int mbNumber, bool everyMeshVertex, uint minParticlesPerSecond, uint maxParticlesPerSecond, irr.video.SColor* minStartColor, irr.video.SColor* maxStartColor, uint lifeTimeMin, uint lifeTimeMax, int maxAngleDegrees, irr.core.jg* minStartSize, irr.core.jg* maxStartSize)
    {
        return null;
    }
    internal unsafe static irr.scene.IParticleBoxEmitter* ParticleSystemCreateBoxEmitter(ParticleSystemSceneNode* a, irr.core.gs* box, irr.core.vector3df* direction, uint minParticlesPerSecond, uint maxParticlesPerSecond, irr.video.SColor* minStartColor, irr.video.SColor* maxStartColor, uint lifeTimeMin, uint lifeTimeMax, int maxAngleDegrees, irr.core.jg* minStartSize, irr.core.jg* maxStartSize)
    {
        return null;
    }
    internal unsafe static irr.scene.IParticleCylinderEmitter* ParticleSystemCreateCylinderEmitter(ParticleSystemSceneNode* a, irr.core.vector3df* center, float radius, irr.core.vector3df* normal, float length, bool outlineOnly, irr.core.vector3df* direction, uint minParticlesPerSecond, uint maxParticlesPersSecond, irr.video.SColor* minStartColor, irr.video.SColor* maxStartColor, uint lifeTimeMin, uint lifeTimeMax, int maxAngleDegrees, irr.core.jg* minStartSize, irr.core.jg* maxStartSize)
    {
        return null;
    }
    internal unsafe static irr.scene.IParticleMeshEmitter* ParticleSystemCreateMeshEmitter(ParticleSystemSceneNode* a, irr.scene.IMesh* mesh, bool useNormalDirection, irr.core.vector3df* direction, float normalDirectionModifier, int mbNumber, bool everyMeshVertex, uint minParticlesPerSecond, uint maxParticlesPerSecond, irr.video.SColor* minStartColor, irr.video.SColor* maxStartColor, uint lifeTimeMin, uint lifeTimeMax, int maxAngleDegrees, irr.core.jg* minStartSize, irr.core.jg* maxStartSize)
    {
        return null;
    }
    internal unsafe static irr.scene.IParticleEmitter* ParticleSystemCreatePointEmitter(ParticleSystemSceneNode* a, irr.core.vector3df* direction, uint minParticlesPerSecond, uint maxParticlesPerSecond, irr.video.SColor* minStartColor, irr.video.SColor* maxStartColor, uint lifeTimeMin, uint lifeTimeMax, int maxAngleDegrees, irr.core.jg* minStartSize, irr.core.jg* maxStartSize)
    {
        return null;
    }
    internal unsafe static irr.scene.IParticleRingEmitter* ParticleSystemCreateRingEmitter(ParticleSystemSceneNode* a, irr.core.vector3df* center, float radius, float ringThickness, irr.core.vector3df* direction, uint minParticlesPerSecond, uint maxParticlesPerSecond, irr.video.SColor* minStartColor, irr.video.SColor* maxStartColor, uint lifeTimeMin, uint lifeTimeMax, int maxAngleDegrees, irr.core.jg* minStartSize, irr.core.jg* maxStartSize)
    {
        return null;
    }
    internal unsafe static irr.scene.IParticleSphereEmitter* ParticleSystemCreateSphereEmitter(ParticleSystemSceneNode* a, irr.core.vector3df* center, float radius, irr.core.vector3df* direction, uint minParticlesPerSecond, uint maxParticlesPerSecond, irr.video.SColor* minStartColor, irr.video.SColor* maxStartColor, uint lifeTimeMin, uint lifeTimeMax, int maxAngleDegrees, irr.core.jg* minStartSize, irr.core.jg* maxStartSize)
    {
        return null;
    }
    /// <summary>
    /// Like the emitter creators, the affector creators return null for any arguments.
    /// </summary>
    internal unsafe static irr.scene.IParticleAttractionAffector* ParticleSystemCreateAttractionAffector(ParticleSystemSceneNode* a, irr.core.vector3df* point, float speed, bool attract, bool affectX, bool affectY, bool affectZ)
    {
        return null;
    }
    internal unsafe static irr.scene.IParticleAffector* ParticleSystemCreateScaleAffector(ParticleSystemSceneNode* a, irr.core.jg* scaleTo)
    {
        return null;
    }
    internal unsafe static irr.scene.IParticleFadeOutAffector* ParticleSystemCreateFadeOutAffector(ParticleSystemSceneNode* a, irr.video.SColor* targetColor, uint timeNeededToFadeOut)
    {
        return null;
    }
    internal unsafe static irr.scene.IParticleGravityAffector* ParticleSystemCreateGravityAffector(ParticleSystemSceneNode* a, irr.core.vector3df* gravity, uint timeForceLost)
    {
        return null;
    }
    internal unsafe static irr.scene.IParticleRotationAffector* ParticleSystemCreateRotationAffector(ParticleSystemSceneNode* a, irr.core.vector3df* speed, irr.core.vector3df* pivotPoint)
    {
        return null;
    }
    /// <summary>
    /// Reads the emitter pointer stored at offset 284 and returns it as it is, without changing any
    /// reference count.
    /// </summary>
    internal unsafe static irr.scene.IParticleEmitter* ParticleSystemGetEmitter(ParticleSystemSceneNode* a)
    {
        return (*(irr.scene.IParticleEmitter**)((byte*)a + 284));
    }
    /// <summary>
    /// Returns the address of the affector list embedded at offset 268, not a pointer stored there,
    /// so changes made through it alter the node itself.
    /// </summary>
    internal unsafe static irr.core.sx* ParticleSystemGetAffectors(ParticleSystemSceneNode* a)
    {
        return (irr.core.sx*)((byte*)a + 268);
    }
    /// <summary>
    /// i is ignored; every index returns the material at offset 24 of the object pointed to from
    /// offset 328. This matches ParticleSystemGetMaterialCount reporting a single material.
    /// </summary>
    internal unsafe static irr.video.SMaterial* ParticleSystemGetMaterial(ParticleSystemSceneNode* a, uint i)
    {
        return (irr.video.SMaterial*)(*(byte**)((byte*)a + 328) + 24);
    }
    internal unsafe static uint ParticleSystemGetMaterialCount(ParticleSystemSceneNode* a)
    {
        return 1;
    }
    internal unsafe static void ParticleSystemSetParticlesAreGlobal(ParticleSystemSceneNode* a, bool global)
    {
        (*(bool*)((byte*)a + 336)) = global;
        return;
    }
    /// <summary>
    /// Offset 296 is offset 8 of the particle array at 288, the used count that
    /// ParticleArraySetUsed writes. Zeroing it empties the list without going through
    /// ParticleArraySetUsed and without releasing storage.
    /// </summary>
    internal unsafe static void ParticleSystemClearParticles(ParticleSystemSceneNode* a)
    {
        (*(int*)((byte*)a + 288 + 8)) = 0;
        return;
    }

    /// <summary>
    /// The type id is the PARTICLE_SYSTEM_OBJECT_ID constant cast to the enum.
    /// </summary>
    internal unsafe static irr.scene.ESCENE_NODE_TYPE ParticleSystemGetType(ParticleSystemSceneNode* a)
    {
        return (irr.scene.ESCENE_NODE_TYPE)PARTICLE_SYSTEM_OBJECT_ID;
    }
    /// <summary>
    /// Overwrites both components and returns a for chaining.
    /// </summary>
    internal unsafe static irr.core.eb* Vector2Set(irr.core.eb* a, float nx, float ny)
    {
        (*(float*)a) = nx;
        (*(float*)((byte*)a + 4)) = ny;
        return a;
    }
    internal unsafe static void* Allocate(irr.core.sz* a, uint cnt)
    {
        return @new(cnt);
    }
    internal unsafe static void Deallocate(irr.core.sz* a, void* ptr)
    {
        delete(ptr);
        return;
    }
    /// <summary>
    /// Grows storage through ParticleArrayReallocate only when the capacity at offset 4 is below usedNow. Shrinking
    /// only lowers the used count at offset 8.
    /// </summary>
    internal unsafe static void ParticleArraySetUsed(irr.core.SParticleArray* a, uint usedNow)
    {
        if ((*(uint*)((byte*)a + 4)) < usedNow)
        {
            // Reallocation happens before the used count is written, so the count never passes the
            // capacity. When capacity equals usedNow, no reallocation happens.
            ParticleArrayReallocate(a, usedNow, true);
        }
        (*(uint*)((byte*)a + 8)) = usedNow;
        return;
    }
    internal unsafe static void* Allocate(irr.core.SParticleAllocator* a, uint cnt)
    {
        return @new(cnt);
    }
    internal unsafe static void Deallocate(irr.core.SParticleAllocator* a, void* ptr)
    {
        delete(ptr);
        return;
    }
    /// <summary>
    /// The material is embedded at offset 24, so the const and non-const versions return the same
    /// address, not a copy.
    /// </summary>
    internal unsafe static irr.video.SMaterial* MeshBufferGetMaterialConst(irr.scene.rm* a)
    {
        return (irr.video.SMaterial*)((byte*)a + 24);
    }
    internal unsafe static irr.video.SMaterial* MeshBufferGetMaterial(irr.scene.rm* a)
    {
        return (irr.video.SMaterial*)((byte*)a + 24);
    }
    /// <summary>
    /// The vertex pointer is at offset 232, the vertex count at 240, the index pointer at 256 and
    /// the index count at 264. Each const and non-const getter pair reads the same field.
    /// </summary>
    internal unsafe static void* MeshBufferGetVerticesConst(irr.scene.rm* a)
    {
        return (*(void**)((byte*)a + 232));
    }
    internal unsafe static void* MeshBufferGetVertices(irr.scene.rm* a)
    {
        return (*(void**)((byte*)a + 232));
    }
    internal unsafe static uint MeshBufferGetVertexCount(irr.scene.rm* a)
    {
        return (uint)(*(int*)((byte*)a + 240));
    }

    /// <summary>
    /// Always reports 16-bit indices, which matches MeshBufferGetIndicesConst and MeshBufferGetIndices returning a ushort pointer.
    /// </summary>
    internal unsafe static irr.video.E_INDEX_TYPE MeshBufferGetIndexType(irr.scene.rm* a)
    {
        return irr.video.E_INDEX_TYPE.EIT_16BIT;
    }
    internal unsafe static ushort* MeshBufferGetIndicesConst(irr.scene.rm* a)
    {
        return (*(ushort**)((byte*)a + 256));
    }
    internal unsafe static ushort* MeshBufferGetIndices(irr.scene.rm* a)
    {
        return (*(ushort**)((byte*)a + 256));
    }

    internal unsafe static uint MeshBufferGetIndexCount(irr.scene.rm* a)
    {
        return (uint)(*(int*)((byte*)a + 264));
    }
    /// <summary>
    /// Returns the address of the box embedded at offset 280, whose two corners at 280 and 292
    /// MeshBufferRecalculateBoundingBox fills.
    /// </summary>
    internal unsafe static irr.core.gs* MeshBufferGetBoundingBox(irr.scene.rm* a)
    {
        return (irr.core.gs*)((byte*)a + 280);
    }
    internal unsafe static void MeshBufferSetBoundingBox(irr.scene.rm* a, irr.core.gs* box)
    {
        // Writes through AabboxAssign into the embedded box at offset 280, rather than storing the
        // box pointer.
        AabboxAssign((irr.core.gs*)((byte*)a + 280), box);
        return;
    }
    /// <summary>
    /// With no vertices both corners become (0, 0, 0): the corner at 292 is zeroed, then copied
    /// into the one at 280. Otherwise both corners start at the first vertex's position, and every
    /// later position is passed to AabboxAddInternalPoint.
    /// </summary>
    internal unsafe static void MeshBufferRecalculateBoundingBox(irr.scene.rm* a)
    {
        irr.scene.rm* box;
        irr.core.vector3df* firstVertex;
        irr.core.vector3df* position;
        int offset;
        uint index;
        if ((*(int*)((byte*)a + 240)) == 0)
        {
            box = (irr.scene.rm*)((byte*)a + 280);
            irr.core.vector3df* edge;
            irr.scene.rm* maxEdge = (irr.scene.rm*)((byte*)box + 12);
            edge = (irr.core.vector3df*)maxEdge;
            (*(float*)edge) = 0f;
            (*(float*)((byte*)edge + 4)) = 0f;
            (*(float*)((byte*)edge + 8)) = 0f;
            edge = (irr.core.vector3df*)maxEdge;
            (*(float*)box) = (*(float*)edge);
            (*(float*)((byte*)box + 4)) = (*(float*)((byte*)edge + 4));
            (*(float*)((byte*)box + 8)) = (*(float*)((byte*)edge + 8));
        }
        else
        {
            // Starting from the first vertex, not a preset box, means a single-vertex buffer gets
            // a zero-size box at that point.
            firstVertex = (*(irr.core.vector3df**)((byte*)a + 232));
            box = (irr.scene.rm*)((byte*)a + 280);
            (*(float*)((byte*)box + 12)) = (*(float*)firstVertex);
            (*(float*)((byte*)box + 12 + 4)) = (*(float*)((byte*)firstVertex + 4));
            (*(float*)((byte*)box + 12 + 8)) = (*(float*)((byte*)firstVertex + 8));
            (*(float*)box) = (*(float*)firstVertex);
            (*(float*)((byte*)box + 4)) = (*(float*)((byte*)firstVertex + 4));
            (*(float*)((byte*)box + 8)) = (*(float*)((byte*)firstVertex + 8));
            index = 1;
            // A single vertex skips the loop. The count at 240 is re-read on each pass.
            if (1 < (uint)(*(int*)((byte*)a + 240)))
            {
                // Vertices are 36 bytes apart, so vertex 1 starts at offset 36. AabboxAddInternalPoint then widens
                // the box to include each further position.
                offset = 36;
                do
                {
                    position = (irr.core.vector3df*)(*(byte**)((byte*)a + 232) + offset);
                    AabboxAddInternalPoint((irr.core.gs*)box,
                    (*(float*)position),
                    (*(float*)((byte*)position + 4)),
                    (*(float*)((byte*)position + 8)));
                    index = index + 1;
                    offset = offset + 36;
                }
                while (index < (uint)(*(int*)((byte*)a + 240)));
            }
        }

    }
    /// <summary>
    /// The vertex at i starts at i * 36. For i = 2 that is byte 72 of the array at offset 232. MeshBufferGetPosition
    /// returns the same.
    /// </summary>
    internal unsafe static irr.core.vector3df* MeshBufferGetPositionConst(irr.scene.rm* a, uint i)
    {
        return (irr.core.vector3df*)(*(byte**)((byte*)a + 232) + i * 36);
    }
    internal unsafe static irr.core.vector3df* MeshBufferGetPosition(irr.scene.rm* a, uint i)
    {
        return (irr.core.vector3df*)(*(byte**)((byte*)a + 232) + i * 36);
    }
    /// <summary>
    /// The three floats at offset 12 inside each 36-byte vertex. MeshBufferGetNormal returns the same.
    /// </summary>
    internal unsafe static irr.core.vector3df* MeshBufferGetNormalConst(irr.scene.rm* a, uint i)
    {
        return (irr.core.vector3df*)(*(byte**)((byte*)a + 232) + i * 36 + 12);
    }
    internal unsafe static irr.core.vector3df* MeshBufferGetNormal(irr.scene.rm* a, uint i)
    {
        return (irr.core.vector3df*)(*(byte**)((byte*)a + 232) + i * 36 + 12);
    }
    /// <summary>
    /// The two floats at offset 28, which are the last 8 bytes of each 36-byte vertex. MeshBufferGetTCoords returns
    /// the same.
    /// </summary>
    internal unsafe static irr.core.eb* MeshBufferGetTCoordsConst(irr.scene.rm* a, uint i)
    {
        return (irr.core.eb*)(*(byte**)((byte*)a + 232) + i * 36 + 28);
    }
    internal unsafe static irr.core.eb* MeshBufferGetTCoords(irr.scene.rm* a, uint i)
    {
        return (irr.core.eb*)(*(byte**)((byte*)a + 232) + i * 36 + 28);
    }
    internal unsafe static irr.scene.E_HARDWARE_MAPPING MeshBufferGetVertexMappingHint(irr.scene.rm* a)
    {
        return *(irr.scene.E_HARDWARE_MAPPING*)((byte*)a + 16);
    }
    internal unsafe static irr.scene.E_HARDWARE_MAPPING MeshBufferGetIndexMappingHint(irr.scene.rm* a)
    {
        return *(irr.scene.E_HARDWARE_MAPPING*)((byte*)a + 20);
    }
    /// <summary>
    /// The vertex hint lives at offset 16 and the index hint at offset 20; MeshBufferGetVertexMappingHint and MeshBufferGetIndexMappingHint read them
    /// back.
    /// </summary>
    internal unsafe static void MeshBufferSetHardwareMappingHint(irr.scene.rm* a, irr.scene.E_HARDWARE_MAPPING NewMappingHint, irr.scene.E_BUFFER_TYPE Buffer)
    {
        // EBT_VERTEX_AND_INDEX passes both tests and writes both hints. Any Buffer value other
        // than the three named leaves both hints unchanged.
        if (irr.scene.E_BUFFER_TYPE.EBT_VERTEX_AND_INDEX == Buffer || irr.scene.E_BUFFER_TYPE.EBT_VERTEX == Buffer)
        {
            (*(irr.scene.E_HARDWARE_MAPPING*)((byte*)a + 16)) = NewMappingHint;
        }
        if (irr.scene.E_BUFFER_TYPE.EBT_VERTEX_AND_INDEX == Buffer || irr.scene.E_BUFFER_TYPE.EBT_INDEX == Buffer)
        {
            (*(irr.scene.E_HARDWARE_MAPPING*)((byte*)a + 20)) = NewMappingHint;
        }
        return;
    }
}
