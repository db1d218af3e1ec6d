internal static unsafe partial class Module1
{
    /// <summary>
    /// The application pointer is never read here, and the same holds for every primary and
    /// secondary path method down to ReloadSecondaryPaths. Each one calls adog() afresh and hands
    /// its result to a single routine, so all twelve act on whatever adog() returns rather than on
    /// app.
    /// </summary>
    internal static unsafe void UpdatePrimaryPaths(layout.Application* app)
    {
        adcg(adog());
    }

    internal static unsafe void ResetPrimaryPaths(layout.Application* app)
    {
        adbz(adog());
    }

    /// <summary>
    /// Returns self untouched and never reads other, so copying this allocator transfers no state
    /// and the result always aliases the destination.
    /// </summary>
    internal static unsafe std.aij* CopyPathAllocator(std.aij* self, std.aij* other)
    {
        return self;
    }

    /// <summary>
    /// The count is whatever adcl reports for the object adog() returns; nothing is cached, so two
    /// calls can differ if paths are added in between.
    /// </summary>
    internal static unsafe ulong GetPrimaryPathCount(layout.Application* app)
    {
        return adcl(adog());
    }

    /// <summary>
    /// The caller owns vec; it is handed to adcm together with adog(), and this method neither
    /// allocates nor clears it.
    /// </summary>
    internal static unsafe void GetPrimaryPaths(layout.Application* app, std.ahu* vec)
    {
        adcm(adog(), vec);
    }

    /// <summary>
    /// Only the pointer to path is passed on, so the string must stay valid for as long as adcp
    /// needs it.
    /// </summary>
    internal static unsafe void AddPrimaryPath(layout.Application* app, dorviza.utils.dorviza_ustring* path)
    {
        adcp(adog(), path);
    }

    internal static unsafe void StorePrimaryPaths(layout.Application* app)
    {
        adcr(adog());
    }

    internal static unsafe void ReloadPrimaryPaths(layout.Application* app)
    {
        adck(adog());
    }

    /// <summary>
    /// Each secondary method mirrors its primary counterpart one for one, but calls its own
    /// routine, so the two path sets are driven separately even though both start from adog().
    /// </summary>
    internal static unsafe ulong GetSecondaryPathCount(layout.Application* app)
    {
        return adcv(adog());
    }

    internal static unsafe void GetSecondaryPaths(layout.Application* app, std.ahu* vec)
    {
        adcw(adog(), vec);
    }

    internal static unsafe void AddSecondaryPath(layout.Application* app, dorviza.utils.dorviza_ustring* path)
    {
        adcy(adog(), path);
    }

    internal static unsafe void StoreSecondaryPaths(layout.Application* app)
    {
        adda(adog());
    }

    internal static unsafe void ReloadSecondaryPaths(layout.Application* app)
    {
        adcu(adog());
    }

    /// <summary>
    /// The flag is marshalled as a single byte (U1) so that native callers see a one-byte bool. The
    /// application argument is not used; only the currently active controller is affected.
    /// </summary>
    internal static unsafe void UpdatePageViews(layout.Application* app, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool including_active_doc)
    {
        {
            layout.PageViewController* controller;
            controller = ActiveViewController;
            // When no page view is active there is nothing to update, so the call is skipped and
            // the method returns silently instead of passing null to apqy.
            if (controller != null)
            {
                apqy(controller, including_active_doc);
            }
        }
    }

    /// <summary>
    /// The pointer from apqx() is cast straight to ExtensionHost* with no check, and app plays no
    /// part in choosing it.
    /// </summary>
    internal static unsafe layout.@extension.ExtensionHost* GetExtensionHost(layout.Application* app)
    {
        return (layout.@extension.ExtensionHost*)apqx();
    }

    /// <summary>
    /// The steps run in a fixed order: apqw receives app reinterpreted as the base
    /// dorviza.Application*, then apqv runs, and only after that is apqu consulted.
    /// </summary>
    internal static unsafe void InitializeApplication(layout.Application* app)
    {
        apqw((dorviza.Application*)app);
        apqv();
        // SUStyleInitializeThumbMaker runs only when apqu() returns false; a true result skips it
        // entirely.
        if (!apqu())
        {
            SUStyleInitializeThumbMaker();
        }
    }

    internal static unsafe dorviza.utils.FeatureSwitchManager* GetFeatureSwitchManager(layout.Application* app)
    {
        return apqt();
    }

    /// <summary>
    /// Returns null in two situations: when there is no active controller, and whenever apqs itself
    /// yields null for the controller it is given.
    /// </summary>
    internal static unsafe layout.View* GetActiveView(layout.Application* app)
    {
        {
            layout.PageViewController* controller;
            controller = ActiveViewController;
            if (controller != null)
            {
                return apqs(controller);
            }
        }
        return null;
    }

    internal static unsafe void TidyDocumentVector(std.aqh* self)
    {
        adlq(self);
    }

    /// <summary>
    /// The iterator's first 8 bytes hold the address of an element slot, so the result is that
    /// slot's address, which points at a controller pointer, and not the controller itself.
    /// </summary>
    internal static unsafe layout.PageViewController** DereferenceConstPageViewIterator(std.aqi* self)
    {
        return (layout.PageViewController**)*(long*)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PageViewIteratorNotEqual(std.aqj* self, std.aqj* _Right)
    {
        // Only the stored addresses are compared, so iterators into different vectors compare
        // equal only if they point at the same slot.
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Copies the vector's first 8 bytes, its first-element address, into result and returns result
    /// so the call can be chained.
    /// </summary>
    internal static unsafe std.aqi* GetPageViewVectorBegin(std.aqk* self, std.aqi* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StatusListIteratorNotEqual(std.aql* self, std.aql* _Right)
    {
        // Status list iterators are equal exactly when they hold the same node address; the owning
        // list is not consulted.
        return *(long*)self != *(long*)_Right;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StatusNodeIteratorNotEqual(std.apj* self, std.apj* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// A status node keeps its value 16 bytes past its start, behind two 8-byte fields. A node at
    /// 0x1000 therefore yields the StatusCode at 0x1010. The node size of 24 used by
    /// AllocateStatusNodes leaves 8 bytes for that value.
    /// </summary>
    internal static unsafe dorviza.systemcheck.StatusCode* DereferenceStatusIterator(std.apj* self)
    {
        return (dorviza.systemcheck.StatusCode*)(*(long*)self + 16L);
    }

    internal static unsafe void DestroyStatusBuckets(std.aqm* self)
    {
        admb(self);
    }

    internal static unsafe ulong GetStatusBucket(std.aqd* self, dorviza.systemcheck.StatusCode* _Keyval)
    {
        return adol(self, _Keyval);
    }

    /// <summary>
    /// adov writes the found position into the caller's result buffer, and the same buffer pointer
    /// is returned.
    /// </summary>
    internal static unsafe std.aqn* FindStatusCode(std.aqd* self, std.aqn* result, dorviza.systemcheck.StatusCode* _Val)
    {
        adov(self, result, _Val);
        return result;
    }

    /// <summary>
    /// The list's whole teardown is delegated to FreeStatusListHead.
    /// </summary>
    internal static unsafe void DestroyStatusList(std.aqo* self)
    {
        FreeStatusListHead(self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasGlInformation(std.aps* self)
    {
        // A stored address of zero means no GlInformation is held; call this before
        // GetGlInformation, which does no check of its own.
        return *(long*)self != 0L;
    }

    internal static unsafe dorviza.systemcheck.GlInformation* GetGlInformation(std.aps* self)
    {
        // Returns the stored pointer as it is, so it is null whenever HasGlInformation would
        // return false.
        return (dorviza.systemcheck.GlInformation*)*(long*)self;
    }

    internal static unsafe void ReleaseFirstStorage(std.ash* self)
    {
        admq(self);
    }

    internal static unsafe void ReleaseSecondStorage(std.asi* self)
    {
        admu(self);
    }

    /// <summary>
    /// The container argument is ignored, so the iterator carries no link back to its vector and
    /// cannot tell whether the vector has been resized.
    /// </summary>
    internal static unsafe std.aqi* ConstructConstPageViewIterator(std.aqi* self, layout.PageViewController** element, std._Container_base0* container)
    {
        *(long*)self = (long)element;
        return self;
    }

    internal static unsafe std.asp* GetDocumentAllocator(std.aqh* self)
    {
        // The vector's own address is returned as its allocator. No memory is read, so the result
        // is valid only as long as the vector is.
        return (std.asp*)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PageViewIteratorEqual(std.aqj* self, std.aqj* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe std.aqj* IncrementPageViewIterator(std.aqj* self)
    {
        *(long*)self = *(long*)self + 8L;
        return self;
    }

    internal static unsafe layout.PageViewController** DereferencePageViewIterator(std.aqj* self)
    {
        return (layout.PageViewController**)*(long*)self;
    }

    /// <summary>
    /// _Pvector is ignored; only the element address is stored.
    /// </summary>
    internal static unsafe std.aqj* ConstructPageViewIterator(std.aqj* self, layout.PageViewController** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    /// <summary>
    /// The pair's address is reused as its deleter's address, meaning the deleter sits at offset 0
    /// and adds nothing to the layout.
    /// </summary>
    internal static unsafe std.asr* GetHandlerPairDeleter(std.asq* self)
    {
        return (std.asr*)self;
    }

    internal static unsafe std.ast* GetExtensionPairDeleter(std.ass* self)
    {
        return (std.ast*)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StatusListIteratorEqual(std.aql* self, std.aql* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StatusNodeIteratorEqual(std.apj* self, std.apj* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// The list's first field holds the head node. adpd receives both the list and that head before
    /// the head's 24 bytes are freed; reversing the two steps would give adpd freed memory.
    /// </summary>
    internal static unsafe void FreeStatusListHead(std.aqo* self)
    {
        adpd((std.auc*)self, (std.atw*)*(long*)self);
        delete((void*)*(long*)self, 24ul);
    }

    /// <summary>
    /// The end position is the node held in the list's first field, the same head that
    /// FreeStatusListHead releases.
    /// </summary>
    internal static unsafe std.asw* GetStatusListEnd(std.aqo* self, std.asw* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe std.asx* GetStatusListConstEnd(std.aqo* self, std.asx* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe std.asv* PassStatusAllocator(std.asv* self)
    {
        return self;
    }

    /// <summary>
    /// Sets the single float at the start of the object to 0; nothing else in it is written.
    /// </summary>
    internal static unsafe std.asu* InitializeLoadFactor(std.asu* self)
    {
        *(float*)self = 0f;
        return self;
    }

    internal static unsafe dorviza.utils.dorviza_ustring* DereferenceStringIterator(std.apc* self)
    {
        // The iterator's stored address is itself the string's address; unlike the list iterators,
        // no offset is added.
        return (dorviza.utils.dorviza_ustring*)*(long*)self;
    }

    internal static unsafe std.atr* GetGlInformationPairDeleter(std.atq* self)
    {
        return (std.atr*)self;
    }

    internal static unsafe std.att* GetSystemInformationPairDeleter(std.ats* self)
    {
        return (std.att*)self;
    }

    /// <summary>
    /// The list argument is not stored; these status iterators hold only the node address, so they
    /// stay 8 bytes in size.
    /// </summary>
    internal static unsafe std.asw* ConstructStatusListIterator(std.asw* self, std.atw* node, std.atx* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal static unsafe std.asx* ConstructStatusListConstIterator(std.asx* self, std.atw* node, std.atx* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal static unsafe std.aql* ConstructStatusListUncheckedIterator(std.aql* self, std.atw* node, std.atx* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal static unsafe std.asp* GetDocumentAllocatorFromPair(std.atz* self)
    {
        return (std.asp*)self;
    }

    /// <summary>
    /// Empty body, so iterators from different vectors are never reported as mismatched.
    /// </summary>
    internal static unsafe void VerifyPageViewRange(std.aqj* self, std.aqj* _Right)
    {
    }

    internal static unsafe std.apj* ConstructStatusNodeIterator(std.apj* self, std.atw* _Pnode, std.atx* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe std.aub* GetBucketAllocator(std.aua* self)
    {
        return (std.aub*)self;
    }

    /// <summary>
    /// The set's first field is its float load factor, so a plain cast of the set's address reaches
    /// it.
    /// </summary>
    internal static unsafe float* GetStatusSetLoadFactor(std.aqd* self)
    {
        return (float*)self;
    }

    internal static unsafe std.auc* GetStatusNodeAllocator(std.aqo* self)
    {
        return (std.auc*)self;
    }

    /// <summary>
    /// 2305843009213693951 equals ulong.MaxValue / 8, so any larger count would make count * 8 wrap
    /// around. Such counts reach abuo before the multiplication.
    /// </summary>
    internal static unsafe std.apj* AllocateBuckets(std.aub* self, ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            abuo();
        }
        ulong size = _Count * 8ul;
        void* memory;
        // Requests of 4096 bytes or more go to acgn and smaller ones to @new; a count of 0 gives
        // null without any call. For example, 512 buckets give 4096 bytes and use acgn, while 100
        // buckets give 800 bytes and use @new.
        if (size >= 4096ul)
        {
            memory = acgn(size);
        }
        else if (size != 0ul)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (std.apj*)memory;
    }

    internal static unsafe std.auc* GetStatusNodeAllocatorFromPair(std.auw* self)
    {
        return (std.auc*)self;
    }

    internal static unsafe float* GetLoadFactorPointer(std.asu* self)
    {
        return (float*)self;
    }

    internal static unsafe std.atw* AllocateStatusNodes(std.auc* self, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            abuo();
        }
        ulong size = _Count * 24ul;
        void* memory;
        if (size >= 4096ul)
        {
            memory = acgn(size);
        }
        else if (size != 0ul)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (std.atw*)memory;
    }

    internal static unsafe std.apr* ConstructSystemInformationPointer(std.apr* self, std.apr* _Right)
    {
        // Ownership moves from _Right to self. The pointer is read first, then the source is
        // cleared, then the destination is written. If self and _Right are the same slot, the
        // final write restores the value, so a self-move keeps the pointer.
        dorviza.systemcheck.SystemInformation* information = (dorviza.systemcheck.SystemInformation*)*(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = (long)information;
        return self;
    }

    internal static unsafe std.aps* ConstructGlInformationPointer(std.aps* self, std.aps* _Right)
    {
        // Same move pattern as for SystemInformation: after the call, _Right holds zero and self
        // holds the original pointer.
        dorviza.systemcheck.GlInformation* information = (dorviza.systemcheck.GlInformation*)*(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = (long)information;
        return self;
    }

    internal static unsafe std.apr* ForwardSystemInformationPointer(std.apr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aps* ForwardGlInformationPointer(std.aps* _Arg)
    {
        return _Arg;
    }

    internal static unsafe layout.SkpModelRef* AnyCastModelRef(std.any* _Any)
    {
        // Starts from null so that a null _Any and a failed lookup by aduc both lead to the same
        // adfk call before the dereference.
        layout.SkpModelRef** modelRef = null;
        if (_Any != null)
        {
            modelRef = aduc(_Any);
        }
        if (modelRef == null)
        {
            adfk();
        }
        // Returns the model reference itself, one level below the pointer that aduc produced.
        return *modelRef;
    }

    /// <summary>
    /// This overload ignores its second argument and always stores zero, producing an empty holder.
    /// </summary>
    internal static unsafe std.apr* ConstructSystemInformationPointer(std.apr* self, void* nullValue)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe std.aqe* ForwardExtensionPointer(std.aqe* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aqe* ConstructExtensionPointer(std.aqe* self, std.aqe* _Right)
    {
        // The extension pointer moves from _Right to self, leaving _Right zero so that only one
        // holder owns it.
        layout.Extension* extension = (layout.Extension*)*(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = (long)extension;
        return self;
    }

    internal static unsafe std.aqf* ForwardHandlerPointer(std.aqf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aqf* ConstructHandlerPointer(std.aqf* self, std.aqf* _Right)
    {
        // Same move as for extensions: the handler is read, the source is zeroed, and the
        // destination is set.
        layout.ExtensionHandler* handler = (layout.ExtensionHandler*)*(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)self = (long)handler;
        return self;
    }

    internal static unsafe std.asp* ForwardDocumentAllocator(std.asp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the new value into the slot and hands back the old one. A slot holding A, given B,
    /// ends up holding B and returns A.
    /// </summary>
    internal static unsafe layout.Document** ExchangeDocumentPointer(layout.Document*** _Val, void** _New_val)
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (layout.Document**)previous;
    }

    internal static unsafe std.avd* ForwardVectorData(std.avd* _Val)
    {
        return _Val;
    }

    internal static unsafe std.app* ForwardFirstArgument(std.app* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.apq* ForwardSecondArgument(std.apq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Empty body: the range holds raw document pointers and nothing is run for each element, so
    /// the pointed-to documents are left alone.
    /// </summary>
    internal static unsafe void DestroyDocumentRange(layout.Document** _First, layout.Document** _Last, std.asp* _Al)
    {
    }

    internal static unsafe void DestroyBucketRange(std.apj* _First, std.apj* _Last)
    {
    }

    /// <summary>
    /// Frees exactly 24 bytes, matching the per-node size in AllocateStatusNodes. The allocator
    /// argument is not used.
    /// </summary>
    internal static unsafe void FreeStatusNode(std.auc* _Al, std.atw* _Ptr)
    {
        delete((void*)_Ptr, 24ul);
    }

    internal static unsafe std.atx* ForwardStatusListPointer(std.atx* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Only the float is copied into the pair; the tag and hasher arguments are not used, so the
    /// pair's only stored state is the load factor.
    /// </summary>
    internal static unsafe std.avh* ConstructLoadFactorPair(std.avh* self, std._Zero_then_variadic_args_t tag, std._Zero_then_variadic_args_t* hasher, float* loadFactor)
    {
        *(float*)self = *loadFactor;
        return self;
    }

    internal static unsafe std.apj* UnwrapBucketPointer(std.apj** _It)
    {
        return (std.apj*)*(long*)_It;
    }

    /// <summary>
    /// Applies the same ulong.MaxValue / 8 overflow limit as AllocateBuckets but returns the byte
    /// size instead of allocating.
    /// </summary>
    internal static ulong GetBucketByteSize(ulong _Count)
    {
        if (_Count > 2305843009213693951ul)
        {
            abuo();
        }
        return _Count * 8ul;
    }

    internal static unsafe void StoreStatusNodePointer(std.atw** _Obj, std.atw** value)
    {
        *(long*)_Obj = *(long*)value;
    }

    /// <summary>
    /// The 24-byte twin of GetBucketByteSize; for example, 10 nodes give 240.
    /// </summary>
    internal static ulong GetStatusNodeByteSize(ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            abuo();
        }
        return _Count * 24ul;
    }

    internal static unsafe std.asp* CopyDocumentAllocator(std.asp* self, std.asp* other)
    {
        return self;
    }

    internal static unsafe void ReleaseEmptyGuard(std.avq* self)
    {
    }

    /// <summary>
    /// The guard's first field holds a node address. A zero address skips acsc, so a guard whose
    /// pointer was cleared beforehand leaves the node alone.
    /// </summary>
    internal static unsafe void ReleaseNodeGuard(std.avr* self)
    {
        ulong node = (ulong)(*(long*)self);
        if (node != 0ul)
        {
            acsc(node);
        }
    }

    /// <summary>
    /// self is reinterpreted as std.avv* before being handed to adqq, so both types must share the
    /// same start.
    /// </summary>
    internal static unsafe void TidyGuardedStorage(std.avu* self)
    {
        adqq((std.avv*)self);
    }

    internal static unsafe dorviza.systemcheck.StatusCode* ForwardStatusCode(dorviza.systemcheck.StatusCode* _Val)
    {
        return _Val;
    }

    internal static unsafe std.asp* CopyDocumentAllocator(std.asp* self)
    {
        return self;
    }

    /// <summary>
    /// Returns the handler and clears the holder in one step, so the caller now owns the pointer
    /// and the holder will no longer refer to it.
    /// </summary>
    internal static unsafe layout.ExtensionHandler* ReleaseHandlerPointer(std.aqf* self)
    {
        long handler = *(long*)self;
        *(long*)self = 0L;
        return (layout.ExtensionHandler*)handler;
    }

    internal static unsafe std.asr* GetHandlerPointerDeleter(std.aqf* self)
    {
        return (std.asr*)self;
    }

    /// <summary>
    /// Same release pattern for extensions: the stored pointer is returned and the slot is zeroed.
    /// </summary>
    internal static unsafe layout.Extension* ReleaseExtensionPointer(std.aqe* self)
    {
        long extension = *(long*)self;
        *(long*)self = 0L;
        return (layout.Extension*)extension;
    }

    internal static unsafe std.ast* GetExtensionPointerDeleter(std.aqe* self)
    {
        return (std.ast*)self;
    }

    /// <summary>
    /// _Where is stored as given; the list argument self is not consulted.
    /// </summary>
    internal static unsafe std.asx* MakeStatusListIterator(std.aqo* self, std.asx* result, std.atw* _Where)
    {
        *(long*)result = (long)_Where;
        return result;
    }

    internal static unsafe dorviza.systemcheck.StatusCode* MoveStatusCode(dorviza.systemcheck.StatusCode* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Hands the GlInformation pointer to the caller and leaves the holder empty, after which
    /// HasGlInformation returns false.
    /// </summary>
    internal static unsafe dorviza.systemcheck.GlInformation* ReleaseGlInformation(std.aps* self)
    {
        long information = *(long*)self;
        *(long*)self = 0L;
        return (dorviza.systemcheck.GlInformation*)information;
    }

    internal static unsafe std.atr* GetGlInformationPointerDeleter(std.aps* self)
    {
        return (std.atr*)self;
    }

    /// <summary>
    /// Hands back the SystemInformation pointer and zeroes the holder.
    /// </summary>
    internal static unsafe dorviza.systemcheck.SystemInformation* ReleaseSystemInformation(std.apr* self)
    {
        long information = *(long*)self;
        *(long*)self = 0L;
        return (dorviza.systemcheck.SystemInformation*)information;
    }

    internal static unsafe std.att* GetSystemInformationPointerDeleter(std.apr* self)
    {
        return (std.att*)self;
    }

    /// <summary>
    /// 576460752303423487 equals ulong.MaxValue / 32, with 32 being the per-string stride that
    /// GetPathAt uses. Any larger capacity reaches acvb before adqx is called.
    /// </summary>
    internal static unsafe void ReservePathVector(std.ahu* self, ulong _Newcapacity)
    {
        if (_Newcapacity > 576460752303423487ul)
        {
            acvb();
        }
        adqx(self, _Newcapacity);
    }

    /// <summary>
    /// Reads the float stored at the start of the set, the same field that GetStatusSetLoadFactor
    /// and GetHashLoadFactor point at.
    /// </summary>
    internal static unsafe float GetMaxLoadFactor(std.aqd* self)
    {
        return *(float*)self;
    }

    /// <summary>
    /// Empty body: nodes are not tracked by any list, so detaching one changes nothing.
    /// </summary>
    internal static unsafe void OrphanStatusNode(std.atx* self, std.atw* _Ptr)
    {
    }

    internal static unsafe ulong GetStatusListMaxSize(std.aqo* self)
    {
        // Matches the ulong.MaxValue / 24 limit used by AllocateStatusNodes and
        // GetStatusNodeByteSize.
        return 768614336404564650ul;
    }

    /// <summary>
    /// The guard holds the target set's address. adri runs only when that address is nonzero, so a
    /// guard cleared before disposal does nothing.
    /// </summary>
    internal static unsafe void DisposeClearGuard(std.aqd._Clear_guard* self)
    {
        ulong target = (ulong)(*(long*)self);
        if (target != 0ul)
        {
            adri(target);
        }
    }

    /// <summary>
    /// Stores the target set's address in the guard; DisposeClearGuard later reads it from the same
    /// field.
    /// </summary>
    internal static unsafe std.aqd._Clear_guard* ConstructClearGuard(std.aqd._Clear_guard* self, std.aqd* _Target_)
    {
        *(long*)self = (long)_Target_;
        return self;
    }

    internal static unsafe ulong GetBucketVectorMaxSize(std.aqm* self)
    {
        // Matches the ulong.MaxValue / 8 bucket limit used in AllocateBuckets.
        return 2305843009213693951ul;
    }

    internal static unsafe float* GetHashLoadFactor(std.aqd* self)
    {
        return (float*)self;
    }

    internal static unsafe std.auc* GetListNodeAllocator(std.aqo* self)
    {
        return (std.auc*)self;
    }

    internal static unsafe ulong GetStatusNodeMaxCount(std.auc* allocator)
    {
        return 768614336404564650ul;
    }

    internal static unsafe std.aub* GetPairBucketAllocator(std.aua* self)
    {
        return (std.aub*)self;
    }

    /// <summary>
    /// Same bucket limit as GetBucketVectorMaxSize, reported here for the allocator.
    /// </summary>
    internal static unsafe ulong GetBucketMaxCount(std.aub* allocator)
    {
        return 2305843009213693951ul;
    }

    internal static unsafe std.auc* GetPairNodeAllocator(std.auw* self)
    {
        return (std.auc*)self;
    }

    internal static unsafe float* GetLoadFactorValuePointer(std.asu* self)
    {
        return (float*)self;
    }

    internal static unsafe void OrphanAllStatusNodes(std.atx* self)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StatusCodesDiffer(std.asu* self, dorviza.systemcheck.StatusCode* _Keyval1, dorviza.systemcheck.StatusCode* _Keyval2)
    {
        // Status codes are compared as plain 4-byte ints and self is not read; StatusCodesEqual is
        // the exact negation for the same inputs.
        return *(int*)_Keyval1 != *(int*)_Keyval2;
    }

    /// <summary>
    /// Copies only the load factor into the pair; the tag decides which overload is chosen and
    /// stores nothing.
    /// </summary>
    internal static unsafe std.awg* ConstructHashComparePair(std.awg* self, std._Zero_then_variadic_args_t tag, float* loadFactor)
    {
        *(float*)self = *loadFactor;
        return self;
    }

    internal static unsafe std.auc* ConvertStatusAllocator(std.auc* self, std.asv* other)
    {
        return self;
    }

    internal static unsafe std.att* ForwardSystemInformationDeleter(std.att* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Only the pointer is copied; the deleter argument is not stored, so the pair is 8 bytes. The
    /// source pointer is not cleared here.
    /// </summary>
    internal static unsafe std.ats* ConstructSystemInformationPair(std.ats* self, std._One_then_variadic_args_t tag, std.att* _Val1, dorviza.systemcheck.SystemInformation** information)
    {
        *(long*)self = *(long*)information;
        return self;
    }

    internal static unsafe std.atr* ForwardGlInformationDeleter(std.atr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.atq* ConstructGlInformationPair(std.atq* self, std._One_then_variadic_args_t tag, std.atr* _Val1, dorviza.systemcheck.GlInformation** information)
    {
        *(long*)self = *(long*)information;
        return self;
    }

    /// <summary>
    /// A null-tolerant form of AnyCastModelRef: a null any, or a null from aduc, is returned as
    /// null rather than reaching adfk.
    /// </summary>
    internal static unsafe layout.SkpModelRef** TryAnyCastModelRef(std.any* _Any)
    {
        if (_Any == null)
        {
            return null;
        }
        return aduc(_Any);
    }

    internal static unsafe layout.ix.__l2.aqb* ForwardLambda(layout.ix.__l2.aqb* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Produces an empty pair whose pointer is zero.
    /// </summary>
    internal static unsafe std.ats* ConstructEmptySystemInformationPair(std.ats* self, std._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe std.ast* ForwardExtensionDeleter(std.ast* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the extension pointer into the pair without clearing the source, so the caller must
    /// drop its own copy to keep a single owner.
    /// </summary>
    internal static unsafe std.ass* ConstructExtensionPair(std.ass* self, std._One_then_variadic_args_t tag, std.ast* _Val1, layout.Extension** extension)
    {
        *(long*)self = *(long*)extension;
        return self;
    }

    internal static unsafe std.asr* ForwardHandlerDeleter(std.asr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the handler pointer without clearing the source, just as ConstructExtensionPair does.
    /// </summary>
    internal static unsafe std.asq* ConstructHandlerPair(std.asq* self, std._One_then_variadic_args_t tag, std.asr* _Val1, layout.ExtensionHandler** handler)
    {
        *(long*)self = *(long*)handler;
        return self;
    }

    internal static unsafe std.asp* ForwardDocumentAllocatorValue(std.asp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe layout.Document*** ForwardDocumentPointer(layout.Document*** _Arg)
    {
        return _Arg;
    }

    internal static unsafe dorviza.systemcheck.StatusCode* ForwardStatusCodeReference(dorviza.systemcheck.StatusCode* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aij* ForwardPathAllocator(std.aij* _Arg)
    {
        return _Arg;
    }

    internal static unsafe dorviza.utils.dorviza_ustring** ForwardStringPointer(dorviza.utils.dorviza_ustring** _Arg)
    {
        return _Arg;
    }

    internal static unsafe dorviza.utils.dorviza_ustring* UnwrapStringPointer(dorviza.utils.dorviza_ustring** _It)
    {
        // Reads the string address stored in the slot that _It points to.
        return (dorviza.utils.dorviza_ustring*)*(long*)_It;
    }

    internal static unsafe std.asv* ForwardStatusAllocator(std.asv* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Identical to FreeStatusNode: exactly 24 bytes are freed, and the allocator is ignored.
    /// </summary>
    internal static unsafe void DeallocateStatusNode(std.auc* _Al, std.atw* _Ptr)
    {
        delete((void*)_Ptr, 24ul);
    }

    internal static unsafe void DestroyStatusNodePointer(std.atw** _Obj)
    {
    }

    internal static unsafe void DestroyBucketPointerRange(std.apj** _First, std.apj** _Last)
    {
    }

    internal static unsafe std.atw** ForwardStatusNodePointer(std.atw** _Val)
    {
        return _Val;
    }

    internal static unsafe void* GetStatusNodeAddress(std.atw** _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.atw** ForwardStatusNodePointerReference(std.atw** _Arg)
    {
        return _Arg;
    }

    internal static unsafe dorviza.systemcheck.StatusCode* PassStatusCode(dorviza.systemcheck.StatusCode* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty body: a StatusCode is a plain int, so nothing is run before its node is freed.
    /// </summary>
    internal static unsafe void DestroyStatusCode(std.auc* allocator, dorviza.systemcheck.StatusCode* _Ptr)
    {
    }

    /// <summary>
    /// Swaps in the new node address and returns the previous one; the node itself is not freed.
    /// </summary>
    internal static unsafe std.atw* ExchangeStatusNode(std.atw** _Val, void** _New_val)
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.atw*)previous;
    }

    internal static unsafe layout.ExtensionHandler* ExchangeHandler(layout.ExtensionHandler** _Val, void** _New_val)
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (layout.ExtensionHandler*)previous;
    }

    internal static unsafe layout.Extension* ExchangeExtension(layout.Extension** _Val, void** _New_val)
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (layout.Extension*)previous;
    }

    internal static unsafe void AssignStatusNodePointer(std.atw** _Obj, std.atw** value)
    {
        *(long*)_Obj = *(long*)value;
    }

    internal static unsafe std.atx* PassStatusListPointer(std.atx* _Val)
    {
        return _Val;
    }

    internal static unsafe dorviza.systemcheck.GlInformation* ExchangeGlInformation(dorviza.systemcheck.GlInformation** _Val, void** _New_val)
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (dorviza.systemcheck.GlInformation*)previous;
    }

    internal static unsafe dorviza.systemcheck.SystemInformation* ExchangeSystemInformation(dorviza.systemcheck.SystemInformation** _Val, void** _New_val)
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (dorviza.systemcheck.SystemInformation*)previous;
    }

    internal static unsafe std.atv* CopyNodeAllocator(std.atv* self, std.atv* other)
    {
        return self;
    }

    /// <summary>
    /// The 16-byte block is freed only when _Dealloc is true; otherwise the storage is left for the
    /// caller to reuse or free.
    /// </summary>
    internal static unsafe void DestroyCallableStorage(std.awp* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete((void*)self, 16ul);
        }
    }

    internal static unsafe std.awu* GetLoadFactorPairValue(std.avh* self)
    {
        return (std.awu*)self;
    }

    internal static unsafe std.awv* GetKeyEquality(std.awg* self)
    {
        return (std.awv*)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StatusCodesEqual(std.awv* self, dorviza.systemcheck.StatusCode* _Left, dorviza.systemcheck.StatusCode* _Right)
    {
        // Equality is defined by the first 4 bytes read as int, consistent with
        // ConstructStatusCode, which copies exactly that int.
        return *(int*)_Left == *(int*)_Right;
    }

    internal static unsafe std.aub* ConvertBucketAllocator(std.aub* self, std.asv* other)
    {
        return self;
    }

    internal static unsafe dorviza.systemcheck.SystemInformation** ForwardSystemInformation(dorviza.systemcheck.SystemInformation** _Arg)
    {
        return _Arg;
    }

    internal static unsafe dorviza.systemcheck.GlInformation** ForwardGlInformation(dorviza.systemcheck.GlInformation** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always returns true, so any non-null callable is treated as present.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLambdaCallable(layout.ix.__l2.aqb* _Arg)
    {
        return true;
    }

    internal static unsafe layout.Extension** ForwardExtension(layout.Extension** _Arg)
    {
        return _Arg;
    }

    internal static unsafe layout.ExtensionHandler** ForwardHandler(layout.ExtensionHandler** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.asx* ForwardStatusListIterator(std.asx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies only the 4-byte int into place; the allocator is not used.
    /// </summary>
    internal static unsafe void ConstructStatusCode(std.auc* allocator, dorviza.systemcheck.StatusCode* _Ptr, dorviza.systemcheck.StatusCode* value)
    {
        *(int*)_Ptr = *(int*)value;
    }

    internal static unsafe dorviza.utils.dorviza_ustring** ForwardStringPointerReference(dorviza.utils.dorviza_ustring** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.apj* PassBucketIterator(std.apj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.atw** PassStatusNodePointer(std.atw** _Arg)
    {
        return _Arg;
    }

    internal static unsafe layout.ix.__l2.aqb* MoveLambda(layout.ix.__l2.aqb* _Val)
    {
        return _Val;
    }

    internal static unsafe dorviza.systemcheck.SystemResult* ForwardSystemResult(dorviza.systemcheck.SystemResult* _Arg)
    {
        return _Arg;
    }

    internal static unsafe layout.ix.__l2.aqb* PassLambda(layout.ix.__l2.aqb* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.auq* ForwardContainerTraits(std.auq* self)
    {
        return self;
    }

    /// <summary>
    /// Copies the lambda's 8-byte state and returns self so assignments can be chained.
    /// </summary>
    internal static unsafe layout.ix.__l2.aqb* AssignLambda(layout.ix.__l2.aqb* self, layout.ix.__l2.aqb* other)
    {
        *(long*)self = *(long*)other;
        return self;
    }

    internal static unsafe void* GetStatusCodeAddress(dorviza.systemcheck.StatusCode* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.apj* ForwardBucketIterator(std.apj* _Val)
    {
        return _Val;
    }

    internal static unsafe void* GetBucketIteratorAddress(std.apj* _It)
    {
        return (void*)_It;
    }

    internal static unsafe layout.ix.__l2.aqb* ForwardLambdaArgument(layout.ix.__l2.aqb* _Arg)
    {
        return _Arg;
    }

    internal static unsafe layout.ix.__l2.aqb* ForwardLambdaReference(layout.ix.__l2.aqb* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Placement form: no memory is allocated, size is ignored, and the given address is returned
    /// as the object's location.
    /// </summary>
    internal static unsafe void* @new(ulong size, void* _Where, br.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal static unsafe void DestroyCommandFunctionInvoker(dorviza.utils.CommandFunctionInvoker* self)
    {
    }

    internal static unsafe void DestroyCommandInvoker(dorviza.utils.CommandInvoker* self)
    {
    }

    /// <summary>
    /// Registers adwc with _atexit_m, so adwc is called at process exit.
    /// </summary>
    internal static unsafe void RegisterExitHandler()
    {
        _atexit_m((delegate*<void>)(&adwc));
    }

    /// <summary>
    /// A default-constructed iterator holds a zero address and refers to no node.
    /// </summary>
    internal static unsafe std.aze* ConstructStringListIterator(std.aze* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe std.azf* ConstructStringListConstIterator(std.azf* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Returns 1 when adwv() is true and 0 otherwise.
    /// </summary>
    internal static uint GetStartupFlag()
    {
        uint flag;
        flag = 0u;
        {
            uint result;
            if (!adwv())
            {
                result = flag;
            }
            else
            {
                result = 1u;
            }
            flag = result;
        }
        return flag;
    }

    /// <summary>
    /// String nodes are 48 bytes: 16 bytes of leading fields followed by a 32-byte string, the same
    /// size as GetPathAt's stride. A node at 0x3000 yields its string at 0x3010.
    /// </summary>
    internal static unsafe dorviza.utils.dorviza_ustring* DereferenceStringListIterator(std.aze* self)
    {
        return (dorviza.utils.dorviza_ustring*)(*(long*)self + 16L);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringListIteratorNotEqual(std.azf* self, std.azf* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    internal static unsafe std.azg* ConstructStringListUncheckedIterator(std.azg* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Copies the list's first 8 bytes into result as the begin position and returns result.
    /// </summary>
    internal static unsafe std.aze* GetStringListBegin(std.azh* self, std.aze* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe void DestroyStringList(std.azh* self)
    {
        adxw(self);
    }

    internal static unsafe layout.Document** DereferenceConstDocumentIterator(std.azi* self)
    {
        return (layout.Document**)*(long*)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DocumentIteratorNotEqual(std.azj* self, std.azj* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Copies the vector's first-element address into result; the document pointers are walked in
    /// 8-byte steps from there.
    /// </summary>
    internal static unsafe std.azi* GetDocumentVectorBegin(std.aqh* self, std.azi* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe dorviza.utils.dorviza_ustring* GetPathAt(std.ahu* self, ulong _Pos)
    {
        // Each path is 32 bytes, so position 3 lies at the base address plus 96. _Pos is not
        // checked against the vector's size.
        return (dorviza.utils.dorviza_ustring*)((long)(_Pos * 32ul) + *(long*)self);
    }

    internal static unsafe std.aze* ConstructStringListIterator(std.aze* self, std.azk* node, std.azl* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal static unsafe std.azi* ConstructConstDocumentIterator(std.azi* self, layout.Document** element, std._Container_base0* container)
    {
        *(long*)self = (long)element;
        return self;
    }

    /// <summary>
    /// The list pointer is ignored, as in the status list iterators.
    /// </summary>
    internal static unsafe std.azf* ConstructStringListConstIterator(std.azf* self, std.azk* node, std.azl* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringListIteratorEqual(std.azf* self, std.azf* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe dorviza.utils.dorviza_ustring* DereferenceStringListConstIterator(std.azf* self)
    {
        return (dorviza.utils.dorviza_ustring*)(*(long*)self + 16L);
    }

    internal static unsafe std.azg* ConstructStringListUncheckedIterator(std.azg* self, std.azk* _Pnode, std.azl* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DocumentIteratorEqual(std.azj* self, std.azj* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe std.azj* IncrementDocumentIterator(std.azj* self)
    {
        *(long*)self = *(long*)self + 8L;
        return self;
    }

    internal static unsafe layout.Document** DereferenceDocumentIterator(std.azj* self)
    {
        return (layout.Document**)*(long*)self;
    }

    internal static unsafe std.azj* ConstructDocumentIterator(std.azj* self, layout.Document** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    /// <summary>
    /// The list's own address is returned as its node allocator; nothing is read.
    /// </summary>
    internal static unsafe std.azm* GetStringNodeAllocator(std.azh* self)
    {
        return (std.azm*)self;
    }

    internal static unsafe std.azk* AllocateStringNodes(std.azm* self, ulong _Count)
    {
        if (_Count > 384307168202282325ul)
        {
            abuo();
        }
        ulong size = _Count * 48ul;
        void* memory;
        if (size >= 4096ul)
        {
            memory = acgn(size);
        }
        else if (size != 0ul)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (std.azk*)memory;
    }

    /// <summary>
    /// Empty body, so document iterators from different vectors are never reported as mismatched.
    /// </summary>
    internal static unsafe void VerifyDocumentRange(std.azj* self, std.azj* _Right)
    {
    }

    internal static unsafe std.azm* GetPairStringNodeAllocator(std.azn* self)
    {
        return (std.azm*)self;
    }

    internal static unsafe dorviza.utils.dorviza_ustring* UnwrapPathIterator(std.aom* _It)
    {
        return (dorviza.utils.dorviza_ustring*)*(long*)_It;
    }

    /// <summary>
    /// Same read as UnwrapPathIterator: the iterator's 8 bytes are the string's address.
    /// </summary>
    internal static unsafe dorviza.utils.dorviza_ustring* UnwrapConstPathIterator(std.aom* _It)
    {
        return (dorviza.utils.dorviza_ustring*)*(long*)_It;
    }

    internal static unsafe std.azl* ForwardStringListPointer(std.azl* _Val)
    {
        return _Val;
    }

    internal static unsafe std.avx* ForwardListData(std.avx* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ahu* ForwardPathVector(std.ahu* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty body: the path allocator holds no state, so swapping has nothing to exchange.
    /// </summary>
    internal static unsafe void SwapPathAllocators(std.aij* _Left, std.aij* _Right)
    {
    }

    /// <summary>
    /// Writes the node address held in value into the slot at _Obj, overwriting whatever was there
    /// without freeing it.
    /// </summary>
    internal static unsafe void StoreStringNodePointer(std.azk** _Obj, std.azk** value)
    {
        *(long*)_Obj = *(long*)value;
    }
}
