/*
 * Declares the managed view of the application's options object, which callers reach through COM
 * rather than through managed code. The interface is a list of property get/put pairs plus two
 * parameterless methods, each tagged with a dispatch id, and every accessor is an InternalCall
 * stub, so each read or write becomes a call into the COM object. Values cross the boundary as
 * VARIANT_BOOL, 32-bit integers, BSTRs, VARIANTs or interface pointers, as set by the MarshalAs
 * attributes. No state is kept on the managed side, and the calls need no set order.
 */
namespace Microsoft.Office.Interop.Publisher
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this Guid lets the runtime cast a COM object to this interface by IID. No
    /// InterfaceType attribute is given, so the default dual layout applies. That means the vtable
    /// slot of each accessor follows declaration order, getter before setter. Reordering, inserting
    /// or removing a member shifts every later slot and breaks early-bound calls, even when the
    /// DispIds stay the same.
    /// </summary>
    [ComImport()]
    [Guid("718713F2-BEF1-11D3-9077-00C04F799E3F")]
    [TypeLibType(((short)(4288)))]
    public interface Options
    {
        
        /// <summary>
        /// The property and both of its accessors carry the same DispId. Late-bound callers reach
        /// the getter as a property get and the setter as a property put under that one id.
        /// </summary>
        [DispId(1)]
        bool AllowBackgroundSave
        {
            // VariantBool marshals the result as a 16-bit VARIANT_BOOL, where true is -1 and false
            // is 0, rather than a 4-byte Win32 BOOL. Any nonzero value the server returns reads as
            // true.
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            // The In attribute marks the value as flowing only to the COM object. The setter has
            // no managed body, so whether a value is accepted, and any error for a rejected one,
            // comes from the COM side as an exception.
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        /// <summary>
        /// Read-only: only a getter is declared, so assigning this property does not compile.
        /// UnmanagedType.Interface hands back the returned pointer as a runtime-callable wrapper
        /// typed to the Application interface. Each read goes through COM again.
        /// </summary>
        [DispId(2)]
        Publisher.Application Application
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(3)]
        bool AutoFormatWord
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(4)]
        bool AutoHyphenate
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(5)]
        bool AutoSelectWord
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(6)]
        bool DisplayPrintTroubleshooter
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(7)]
        bool DisplayStatusBar
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(8)]
        bool DragAndDropText
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        /// <summary>
        /// The enum travels as a plain 32-bit integer through UnmanagedType.I4. A value cast from
        /// an int that is not a named member of the enum is still sent unchanged. Whether the
        /// server accepts it is up to the server.
        /// </summary>
        [DispId(9)]
        Publisher.PbPlacementType EnvelopePrintPlacement
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        
        /// <summary>
        /// Same I4 marshaling as the placement property above. The setter sends the enum's
        /// underlying integer.
        /// </summary>
        [DispId(10)]
        Publisher.PbOrientationType EnvelopePrintOrientation
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        
        /// <summary>
        /// Typed as object and marshaled as a VARIANT through UnmanagedType.Struct. The variant
        /// type is taken from the runtime type of the value assigned, so a boxed int goes as VT_I4
        /// and a double as VT_R8. On read, the caller must check the type of what comes back before
        /// unboxing it.
        /// </summary>
        [DispId(11)]
        object HyphenationZone
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Enum sent and returned as a 32-bit integer, like the other enum properties.
        /// </summary>
        [DispId(12)]
        Publisher.PbUnitType MeasurementUnit
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        
        /// <summary>
        /// Read-only, and returned as a raw IDispatch object rather than a typed interface. A
        /// caller must cast it to a known interface or use late binding (for example dynamic) to
        /// use it.
        /// </summary>
        [DispId(13)]
        object Parent
        {
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Marshaled as a BSTR in both directions, so the getter returns a new managed string on
        /// each call. A null string passed to the setter goes across as a null BSTR.
        /// </summary>
        [DispId(14)]
        string PathForPictures
        {
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same BSTR marshaling as PathForPictures. Each get allocates a fresh string, so compare
        /// values rather than references.
        /// </summary>
        [DispId(15)]
        string PathForPublications
        {
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(16)]
        bool PrintLineByLine
        {
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(17)]
        bool SaveAutoRecoverInfo
        {
            [DispId(17)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(17)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        /// <summary>
        /// A signed 32-bit integer through I4. Negative or zero values are not rejected on the
        /// managed side, so any range check happens on the COM object.
        /// </summary>
        [DispId(18)]
        int SaveAutoRecoverInfoInterval
        {
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        
        [DispId(19)]
        bool ShowBasicColors
        {
            [DispId(19)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(19)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(20)]
        bool ShowScreenTipsOnObjects
        {
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(21)]
        bool ShowTipPages
        {
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        /// <summary>
        /// The dispatch ids jump from 21 to 23 here. The vtable slot is still fixed by declaration
        /// order, so this gap does not change the layout.
        /// </summary>
        [DispId(23)]
        bool UpdatePersonalInfoOnSave
        {
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(24)]
        bool UseCatalogAtStartup
        {
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(25)]
        bool UseEnvelopePaperSizes
        {
            [DispId(25)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(25)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(26)]
        bool UseEnvelopePrintOptions
        {
            [DispId(26)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(26)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(27)]
        bool UseHelpfulMousePointers
        {
            [DispId(27)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(27)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        /// <summary>
        /// A parameterless method with no return value. Its vtable slot sits between the last
        /// property pair above and the next method, so moving it shifts every later member. Any
        /// failure HRESULT surfaces as an exception.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetTips();
        
        /// <summary>
        /// Like ResetTips, this takes no arguments and returns nothing. It must stay directly after
        /// ResetTips to keep the slots of the properties below in place.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetWizardSynchronizing();
        
        /// <summary>
        /// The properties from here on carry ids from 30 upward, after the two methods. Declaration
        /// order keeps them after those methods in the vtable too. The direction enum is sent as a
        /// 32-bit integer.
        /// </summary>
        [DispId(30)]
        Publisher.PbDirectionType DefaultPubDirection
        {
            [DispId(30)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [DispId(30)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        
        /// <summary>
        /// A VARIANT_BOOL pair like the others. The getter returns true for any nonzero value.
        /// </summary>
        [DispId(31)]
        bool SequenceCheck
        {
            [DispId(31)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(31)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(32)]
        bool TypeNReplace
        {
            [DispId(32)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(32)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [DispId(33)]
        bool AutoKeyboardSwitching
        {
            [DispId(33)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(33)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        /// <summary>
        /// Uses the same PbDirectionType enum as DefaultPubDirection, but under its own dispatch
        /// id, 34. The two properties are read and written separately.
        /// </summary>
        [DispId(34)]
        Publisher.PbDirectionType DefaultTextFlowDirection
        {
            [DispId(34)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [DispId(34)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        
        /// <summary>
        /// The last member declared, so its getter and setter take the final two vtable slots. Any
        /// new member must be appended after it to keep earlier slots where they are.
        /// </summary>
        [DispId(35)]
        bool AddHebDoubleQuote
        {
            [DispId(35)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [DispId(35)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
    }
}
