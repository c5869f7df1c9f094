/*
 * Declares a COM interface through which .NET code drives a range of shapes that lives in another
 * process's object model; no managed logic runs here. Every member is marked InternalCall, so the
 * runtime supplies the body and forwards each call through the dual interface identified by the
 * GUID, using the DispId on the member. Return and parameter attributes decide how values cross
 * the boundary: Interface and IDispatch for object references, Struct for VARIANTs, BStr for
 * strings, and a custom marshaler for enumeration. Members that return another interface, such as
 * Duplicate, Ungroup or the format accessors, hand back further COM wrappers.
 */
namespace Microsoft.Office.Interop.Publisher {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    using System.Collections;
    
    
    /// <summary>
    /// The GUID must match the interface ID of the COM type, because ComImport makes the runtime
    /// query the object for exactly this ID; changing it makes every cast to ShapeRange fail at run
    /// time.
    /// </summary>
    [GuidAttribute("00021260-0000-0000-C000-000000000046")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [ComImport()]
    public interface ShapeRange : IEnumerable {
        
        /// <summary>
        /// Returns the owning application as a typed interface wrapper marshaled with
        /// UnmanagedType.Interface.
        /// </summary>
        [DispId(1)]
        Application Application {
            [DispId(1)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Typed as object because the COM side returns a plain IDispatch; callers must cast it or
        /// use late binding to reach the actual parent type.
        /// </summary>
        [DispId(2)]
        object Parent {
            [DispId(2)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Number of shapes in the range, read on each access from the COM object rather than
        /// cached.
        /// </summary>
        [DispId(3)]
        int Count {
            [DispId(3)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is the default member, so COM clients that index the range directly reach this
        /// getter. Index is marshaled as a VARIANT, which lets a number or a string be passed; what
        /// it accepts and the base it counts from are set by the COM implementation.
        /// </summary>
        [DispId(0)]
        Shape this[[In()] [MarshalAs(UnmanagedType.Struct)] object Index] {
            [DispId(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is the standard new-enum id. The custom marshaler wraps the returned
        /// IEnumVARIANT in an IEnumerator, so foreach over the range works; the new modifier hides
        /// IEnumerable.GetEnumerator so this attributed version is the one bound.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Apply();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void Cut();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void Copy();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void Delete();
        
        /// <summary>
        /// Returns a new ShapeRange wrapper for the copies rather than modifying this range, so the
        /// caller must use the returned object to work with the duplicates.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(14)]
        ShapeRange Duplicate();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void Flip([In()] Microsoft.Office.Core.MsoFlipCmd FlipCmd);
        
        /// <summary>
        /// Unlike the Left property, which comes back as a VARIANT, this returns a float measured
        /// in the unit the caller passes, so no conversion of an object result is needed; GetTop,
        /// GetHeight and GetWidth follow the same pattern.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(16)]
        float GetLeft([In()] PbUnitType Unit);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(17)]
        float GetTop([In()] PbUnitType Unit);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(18)]
        float GetHeight([In()] PbUnitType Unit);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(19)]
        float GetWidth([In()] PbUnitType Unit);
        
        /// <summary>
        /// Increment is marshaled as a VARIANT, so a number or a string can be passed, whereas
        /// IncrementRotation takes a plain float; how a string is interpreted is left to the COM
        /// side.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void IncrementLeft([In()] [MarshalAs(UnmanagedType.Struct)] object Increment);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void IncrementRotation([In()] float Increment);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(22)]
        void IncrementTop([In()] [MarshalAs(UnmanagedType.Struct)] object Increment);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void PickUp();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(24)]
        void RerouteConnections();
        
        /// <summary>
        /// fScale is marked Optional but carries no default value, so a C# caller that omits it
        /// passes default(MsoScaleFrom), the enum's zero value; pass it explicitly when another
        /// anchor is needed. ScaleWidth works the same way.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(25)]
        void ScaleHeight([In()] float Factor, [In()] Microsoft.Office.Core.MsoTriState RelativeToOriginalSize, [Optional()] [In()] Microsoft.Office.Core.MsoScaleFrom fScale);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(26)]
        void ScaleWidth([In()] float Factor, [In()] Microsoft.Office.Core.MsoTriState RelativeToOriginalSize, [Optional()] [In()] Microsoft.Office.Core.MsoScaleFrom fScale);
        
        /// <summary>
        /// Replace is an optional VARIANT; when a C# caller omits it, Type.Missing is sent, which
        /// COM reads as a missing argument, so the COM side chooses the behaviour.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(27)]
        void Select([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Replace);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(28)]
        void SetShapesDefaultProperties();
        
        /// <summary>
        /// Returns the shapes that were inside the group as a new ShapeRange; compare Group, which
        /// returns a single Shape.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(29)]
        ShapeRange Ungroup();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(30)]
        void ZOrder([In()] Microsoft.Office.Core.MsoZOrderCmd ZOrderCmd);
        
        /// <summary>
        /// Each format accessor below returns a separate COM wrapper; changes made through it act
        /// on the shapes of this range, not on a managed copy.
        /// </summary>
        [DispId(31)]
        Adjustments Adjustments {
            [DispId(31)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// One of the few writable properties here; the setter passes the enum value in directly
        /// with no marshaling attribute, since enums cross as integers.
        /// </summary>
        [DispId(32)]
        Microsoft.Office.Core.MsoAutoShapeType AutoShapeType {
            [DispId(32)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(32)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(33)]
        CalloutFormat Callout {
            [DispId(33)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(34)]
        int ConnectionSiteCount {
            [DispId(34)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// MsoTriState is the Office three-state enum rather than a bool, so compare against its
        /// named members instead of casting the value to bool.
        /// </summary>
        [DispId(35)]
        Microsoft.Office.Core.MsoTriState Connector {
            [DispId(35)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(36)]
        ConnectorFormat ConnectorFormat {
            [DispId(36)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(37)]
        FillFormat Fill {
            [DispId(37)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(38)]
        GroupShapes GroupItems {
            [DispId(38)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Height, Left, Top and Width come back as VARIANTs and so arrive as object; their unit is
        /// not stated here, so use GetHeight and the other Get methods when a float in a chosen
        /// unit is needed.
        /// </summary>
        [DispId(39)]
        object Height {
            [DispId(39)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        
        [DispId(40)]
        Microsoft.Office.Core.MsoTriState HorizontalFlip {
            [DispId(40)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(41)]
        object Left {
            [DispId(41)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        
        [DispId(42)]
        LineFormat Line {
            [DispId(42)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(43)]
        Microsoft.Office.Core.MsoTriState LockAspectRatio {
            [DispId(43)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(43)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Marshaled as BSTR in both directions; the runtime converts between BSTR and
        /// System.String for both the getter and the setter.
        /// </summary>
        [DispId(44)]
        string Name {
            [DispId(44)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(44)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(45)]
        ShapeNodes Nodes {
            [DispId(45)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A float that can be read and written directly, unlike the VARIANT-typed size and
        /// position properties above.
        /// </summary>
        [DispId(46)]
        float Rotation {
            [DispId(46)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(46)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(47)]
        PictureFormat PictureFormat {
            [DispId(47)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(48)]
        ShadowFormat Shadow {
            [DispId(48)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(49)]
        TextEffectFormat TextEffect {
            [DispId(49)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(50)]
        TextFrame TextFrame {
            [DispId(50)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(51)]
        ThreeDFormat ThreeD {
            [DispId(51)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(52)]
        object Top {
            [DispId(52)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        
        [DispId(53)]
        PbShapeType Type {
            [DispId(53)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(54)]
        Microsoft.Office.Core.MsoTriState VerticalFlip {
            [DispId(54)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as a VARIANT, so on the managed side it arrives as an object whose runtime type
        /// depends on what the COM side puts in it, usually an array; inspect it before casting.
        /// </summary>
        [DispId(55)]
        object Vertices {
            [DispId(55)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        
        [DispId(57)]
        object Width {
            [DispId(57)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        
        /// <summary>
        /// A plain int read from the COM object; ZOrder changes the stacking, and this value should
        /// be read again afterwards rather than cached.
        /// </summary>
        [DispId(58)]
        int ZOrderPosition {
            [DispId(58)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// String marshaled as BSTR in both directions, like Name.
        /// </summary>
        [DispId(60)]
        string AlternativeText {
            [DispId(60)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(60)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(61)]
        Microsoft.Office.Core.MsoTriState HasTable {
            [DispId(61)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(62)]
        Microsoft.Office.Core.MsoTriState HasTextFrame {
            [DispId(62)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(63)]
        Hyperlink Hyperlink {
            [DispId(63)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// WizardTag and WizardTagInstance can both be read and written, and each value is set on
        /// its own.
        /// </summary>
        [DispId(64)]
        PbWizardTag WizardTag {
            [DispId(64)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(64)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(65)]
        int ID {
            [DispId(65)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(66)]
        LinkFormat LinkFormat {
            [DispId(66)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(67)]
        OLEFormat OLEFormat {
            [DispId(67)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(68)]
        Table Table {
            [DispId(68)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(69)]
        Tags Tags {
            [DispId(69)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Writable enum property; the setter's value is marked In, so nothing is copied back to
        /// the caller.
        /// </summary>
        [DispId(70)]
        Microsoft.Office.Core.MsoBlackWhiteMode BlackWhiteMode {
            [DispId(70)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(70)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(71)]
        int WizardTagInstance {
            [DispId(71)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(71)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// RelativeTo is an MsoTriState rather than a bool, so pass one of its named values;
        /// Distribute takes the same kind of argument.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void Align([In()] Microsoft.Office.Core.MsoAlignCmd AlignCmd, [In()] Microsoft.Office.Core.MsoTriState RelativeTo);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void Distribute([In()] Microsoft.Office.Core.MsoDistributeCmd DistributeCmd, [In()] Microsoft.Office.Core.MsoTriState RelativeTo);
        
        /// <summary>
        /// Group returns one Shape for the new group, while Ungroup returns a ShapeRange; keep the
        /// returned Shape to address the group afterwards.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(102)]
        Shape Group();
        
        /// <summary>
        /// Like Group, returns a single Shape wrapper for the result.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(103)]
        Shape Regroup();
        
        [DispId(104)]
        WrapFormat TextWrap {
            [DispId(104)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(105)]
        Wizard Wizard {
            [DispId(105)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// IsInline, InlineAlignment, InlineTextRange and the two MoveInto/MoveOutOf methods all
        /// deal with shapes placed inline in text; IsInline is read-only, so a shape's inline state
        /// changes only through those methods.
        /// </summary>
        [DispId(106)]
        Microsoft.Office.Core.MsoTriState IsInline {
            [DispId(106)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(107)]
        PbInlineAlignment InlineAlignment {
            [DispId(107)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(107)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The TextRange argument is marshaled as a COM interface pointer, so it must be a wrapper
        /// obtained from the same COM object model rather than a managed object built in .NET.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(108)]
        void MoveIntoTextFlow([In()] [MarshalAs(UnmanagedType.Interface)] TextRange Range);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(109)]
        void MoveOutOfTextFlow();
        
        /// <summary>
        /// Returns a TextRange wrapper; which range it points to is decided by the COM side.
        /// </summary>
        [DispId(110)]
        TextRange InlineTextRange {
            [DispId(110)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing; it is paired with RemoveFromCatalogMergeArea
        /// below, and any failure surfaces as a COMException from the HRESULT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(120)]
        void AddToCatalogMergeArea();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(121)]
        void RemoveFromCatalogMergeArea();
    }
}
