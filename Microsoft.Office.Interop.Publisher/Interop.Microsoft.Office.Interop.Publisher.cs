/*
 * Declares managed views of COM types so .NET code can receive notifications from the COM side and
 * call into its objects. ApplicationEvents is a dispatch-only source interface: the COM side
 * invokes its members by DispId, passing Window, View or Document objects, and several members
 * carry a flag or a string that travels back to the caller. The delegates mirror those member
 * signatures as plain .NET handler types and are kept out of COM. Attachment and BorderArt are
 * dual interfaces whose getters and Delete call into the COM object. Their GUIDs, DispIds and
 * member order tie them to the binary layout, so none of these may change.
 */
namespace Microsoft.Office.Interop.Publisher {
    
    
    /// <summary>
    /// InterfaceIsIDispatch means the runtime reaches these members only through IDispatch::Invoke,
    /// matched by DispId, so declaration order here defines no vtable. FHidden keeps the interface
    /// out of type-library browsing, and FDispatchable marks it as callable through IDispatch.
    /// ComImport with the GUID below is how the runtime matches this declaration to the COM
    /// interface, so the GUID must stay exactly as written.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("00021240-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    public interface ApplicationEvents {
        
        /// <summary>
        /// Each event member pairs a fixed DispId with PreserveSig and InternalCall. An incoming
        /// Invoke is routed by the DispId, so renumbering or reusing one sends calls to the wrong
        /// member. PreserveSig keeps the signature as declared instead of rewriting it around an
        /// HRESULT. The runtime, not managed IL, supplies the call path. The Window argument is
        /// marshaled as a COM interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void WindowActivate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Window Wn);
        
        /// <summary>
        /// This member has the same parameter list as WindowActivate. Only the DispId tells the two
        /// apart at dispatch time, so a handler cannot work out from the Window argument alone
        /// which of the two fired.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void WindowDeactivate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Window Wn);
        
        /// <summary>
        /// The DispIds are not contiguous here (2 is followed by 4). That is harmless, because
        /// dispatch looks each number up rather than counting. This member's argument is a View
        /// rather than a Window.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void WindowPageChange([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.View Vw);
        
        /// <summary>
        /// Quit takes no arguments, so a handler learns nothing beyond the fact that DispId 5 was
        /// invoked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Quit();
        
        /// <summary>
        /// The Document arrives as an interface pointer and reaches the handler as a runtime
        /// callable wrapper. Its lifetime follows COM reference counting and the wrapper's release,
        /// not the handler's scope.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void NewDocument([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DocumentOpen([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);
        
        /// <summary>
        /// Cancel is passed by ref and marked both In and Out. It arrives with the caller's current
        /// value, and whatever the handler leaves in it is marshaled back after the call. A handler
        /// that never writes it returns the value it was given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DocumentBeforeClose([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);
        
        /// <summary>
        /// This takes only the Document, with nothing to send back, so a handler here can observe
        /// but cannot influence the caller through its arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeAfterMerge([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);
        
        /// <summary>
        /// The shape matches MailMergeAfterMerge: one Document in and nothing returned. Only DispId
        /// 10 versus 9 distinguishes the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeAfterRecordMerge([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);
        
        /// <summary>
        /// StartRecord and EndRecord arrive by value, so changing them in a handler has no effect
        /// on the caller; only Cancel travels back. For example, a handler that receives
        /// StartRecord 1 and EndRecord 10 and sets Cancel to true returns true to the caller, while
        /// the caller still sees 1 and 10.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeBeforeMerge([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] int StartRecord, [System.Runtime.InteropServices.InAttribute()] int EndRecord, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);
        
        /// <summary>
        /// This takes the Document and the same in/out Cancel flag as MailMergeBeforeMerge, but no
        /// record range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeBeforeRecordMerge([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);
        
        /// <summary>
        /// DispId 13 is the last number before the sequence jumps to 16 below. The jump does not
        /// matter, since dispatch is by lookup.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeDataSourceLoad([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);
        
        /// <summary>
        /// The FHidden function flag hides this member alone from type-library browsing. It still
        /// has DispId 16 and is dispatched like any other member, so a handler for it is reached
        /// the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeWizardSendToCustom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);
        
        /// <summary>
        /// FromState is an int passed by value. Nothing in this declaration gives it a range or
        /// meaning, so a handler should not assume one from here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeWizardStateChange([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] int FromState);
        
        /// <summary>
        /// Handled follows the same by-ref In/Out pattern as Cancel: the handler's final value is
        /// marshaled back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeDataSourceValidate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Handled);
        
        /// <summary>
        /// OkToInsert is another by-ref In/Out bool, so the value the handler leaves is what the
        /// caller reads afterward.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeInsertBarcode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool OkToInsert);
        
        /// <summary>
        /// This carries only the Document, with nothing returned to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeRecipientListClose([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);
        
        /// <summary>
        /// bstrString is an in/out BSTR. The incoming BSTR becomes a .NET string on entry, and the
        /// string the handler leaves is converted into a BSTR for the caller. It is the only event
        /// here that returns text rather than a flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeGenerateBarcode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrString);
        
        /// <summary>
        /// This takes one Document and nothing by ref, like MailMergeWizardSendToCustom, but it is
        /// not hidden.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void MailMergeWizardFollowUpCustom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);
        
        /// <summary>
        /// Cancel is by-ref In/Out here too. A handler that sets it to true hands true back to the
        /// code that raised the event.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void BeforePrint([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);
        
        /// <summary>
        /// This carries only the Document, so nothing flows back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AfterPrint([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);
        
        /// <summary>
        /// ShowCatalogUI and HideCatalogUI take no arguments, so a handler knows only which DispId
        /// (25 or 26) arrived.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ShowCatalogUI();
        
        /// <summary>
        /// This is the last member of the dispatch interface. Adding members elsewhere would not
        /// shift it, because dispatch does not depend on position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void HideCatalogUI();
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of COM exports. Its parameter list, marshaling
    /// attributes included, matches AfterPrint in ApplicationEvents, so a method of this type fits
    /// that member's call.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_AfterPrintEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);

    /// <summary>
    /// Cancel stays ref in the delegate, so a handler of this type writes to the same flag that
    /// BeforePrint marshals back to the caller.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_BeforePrintEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);

    /// <summary>
    /// This mirrors DocumentBeforeClose, keeping the ref Cancel so the handler's value can still
    /// reach the caller.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_DocumentBeforeCloseEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);

    /// <summary>
    /// This mirrors DocumentOpen: one Document in and nothing returned.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_DocumentOpenEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);

    /// <summary>
    /// This has no parameters, matching HideCatalogUI.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_HideCatalogUIEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_MailMergeAfterMergeEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_MailMergeAfterRecordMergeEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);

    /// <summary>
    /// This keeps the two by-value record ints and the ref Cancel, in the same order as
    /// MailMergeBeforeMerge. Reordering them would no longer match that member's call.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_MailMergeBeforeMergeEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] int StartRecord, [System.Runtime.InteropServices.InAttribute()] int EndRecord, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_MailMergeBeforeRecordMergeEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_MailMergeDataSourceLoadEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);

    /// <summary>
    /// Handled remains ref here, mirroring MailMergeDataSourceValidate.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_MailMergeDataSourceValidateEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Handled);

    /// <summary>
    /// OkToInsert remains ref here, mirroring MailMergeInsertBarcode.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_MailMergeInsertBarcodeEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool OkToInsert);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_MailMergeRecipientListCloseEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_MailMergeWizardFollowUpCustomEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_MailMergeWizardSendToCustomEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);

    /// <summary>
    /// FromState is a by-value int here as well, matching MailMergeWizardStateChange.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_MailMergeWizardStateChangeEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc, [System.Runtime.InteropServices.InAttribute()] int FromState);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_NewDocumentEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Document Doc);

    /// <summary>
    /// This has no parameters, matching Quit.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_QuitEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_ShowCatalogUIEventHandler();

    /// <summary>
    /// This takes a Window, matching WindowActivate; the delegate for WindowDeactivate below has an
    /// identical parameter list.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_WindowActivateEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Window Wn);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_WindowDeactivateEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.Window Wn);

    /// <summary>
    /// This takes a View rather than a Window, matching WindowPageChange.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ApplicationEvents_WindowPageChangeEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Interop.Publisher.View Vw);

    /// <summary>
    /// With no InterfaceTypeAttribute, the runtime treats this imported interface as dual. Members
    /// map to vtable slots in declaration order as well as to DispIds, so inserting or reordering
    /// members shifts early-bound calls onto the wrong slots. FNonExtensible states that the object
    /// adds no members at run time. DefaultMember Name pairs with DispId 0 below.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.GuidAttribute("C3056D9E-AF40-4526-B967-2F9FC3FE517C")]
    [System.Runtime.InteropServices.ComImport()]
    public interface Attachment {
        
        /// <summary>
        /// DispId 0 is the dispatch default member, so late-bound callers that read the object's
        /// value get Name. Only a getter is declared, which makes Name read-only from managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            // The getter repeats the property's DispId. The return MarshalAs turns the COM BSTR
            // into a managed string.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
                MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Delete has no PreserveSig, so a failing HRESULT from the COM object surfaces as a .NET
        /// exception rather than as a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
            MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Delete();
    }

    /// <summary>
    /// This uses the same dual, non-extensible layout as Attachment. Attribute order has no effect,
    /// so the GUID appearing first here changes nothing.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BDFD66B2-9399-4508-92DF-A9067B912ADF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.ComImport()]
    public interface BorderArt {
        
        /// <summary>
        /// Declared first, Application occupies the first slot after the IDispatch methods even
        /// though its DispId is 1. Vtable position follows declaration order, while DispIds govern
        /// only late-bound calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        Microsoft.Office.Interop.Publisher.Application Application {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
                MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Parent is typed object and marshaled as IDispatch, so callers get a late-bound wrapper.
        /// They must cast or use dynamic dispatch to reach its members, and the declaration
        /// promises no particular interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
                MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Name takes DispId 0 even though it is declared last, matching DefaultMember. As the
        /// third member it sits in the third slot after IDispatch, so moving it would break
        /// early-bound callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            // This is a getter only, as in Attachment, so BorderArt's Name cannot be assigned from
            // managed code.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, 
                MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

    }
}
