/*
 * Exposes the Java PDFView widget, an Android RelativeLayout subclass, and its nested Configurator
 * to managed code through JNI. Each managed member forwards to the Java method named in its
 * Register attribute: it packs the arguments into a stack-allocated JniArgumentValue buffer and
 * invokes through a shared static _members table, which resolves and caches method IDs under a
 * "name.signature" key. Each virtual member also has a static n_ callback and a lazily built
 * delegate, so that Java calls can reach overrides in managed subclasses. The From* methods of
 * PDFView return a Configurator whose setters each return a Configurator for chaining, and Load,
 * the only one returning nothing, ends a chain.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Github.Evdalix.Pdfviewer {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/PDFView", DoNotGenerateAcw=true)]
	public class PDFView : global::Android.Widget.RelativeLayout
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/field[@name='DEFAULT_MAX_SCALE']"
		[Register ("DEFAULT_MAX_SCALE")]
		public const float DefaultMaxScale = (float) 3F;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/field[@name='DEFAULT_MID_SCALE']"
		[Register ("DEFAULT_MID_SCALE")]
		public const float DefaultMidScale = (float) 1.75F;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/field[@name='DEFAULT_MIN_SCALE']"
		[Register ("DEFAULT_MIN_SCALE")]
		public const float DefaultMinScale = (float) 1F;
		/// <summary>
		/// Raw JNI class handle for the Java PDFView class, read from the shared member table. The
		/// new modifier hides the class_ref inherited from the layout base, so code in this
		/// assembly that asks PDFView for its class gets this class and not the base's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's own member table instead of the base layout's, so JNI
		/// lookups made for this peer resolve against the Java PDFView class. It is hidden from the
		/// debugger and from editor completion because callers never use it directly.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle that the Java.Lang.Object runtime uses, together with ThresholdType, to
		/// choose between virtual and non-virtual JNI dispatch when an instance's runtime type is a
		/// managed subclass and not PDFView itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed side of the threshold pair. ManagedPeerType is the typeof(PDFView) given to
		/// _members, so both threshold members name this class even when the instance is a
		/// subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. javaReference is a JNI reference, and transfer
		/// says whether this wrapper takes it over (TransferLocalRef) or leaves it with the caller
		/// (DoNotTransfer). The runtime uses this signature when it creates a managed peer for a
		/// Java PDFView that it did not construct, such as one returned from a JNI call.
		/// </summary>
		protected PDFView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/constructor[@name='PDFView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PDFView (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? @set) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is passed IntPtr.Zero, so a nonzero Handle here means the Java
			// object already exists and this managed instance is being attached to it, for example
			// when Java created the view first. Creating a second Java instance would leave that
			// one without its managed peer, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally keeps context and set reachable until the Java constructor has run.
			// The argument buffer holds only their raw handles, which the garbage collector does
			// not count as references.
			try {
				// Two slots, one for each constructor parameter, in the order of the JNI
				// signature: Context, then AttributeSet, returning void. stackalloc puts the
				// buffer on the stack, so it is released when the method returns and needs no
				// cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context becomes a JNI null reference (IntPtr.Zero). Otherwise the cast to
				// Java.Lang.Object reaches the wrapper's Handle, because managed Context types
				// derive from Java.Lang.Object.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// IAttributeSet is an interface, so the cast assumes the implementation derives
				// from Java.Lang.Object. A managed class that implements the interface without
				// deriving from it makes this cast throw InvalidCastException.
				__args [1] = new JniArgumentValue ((@set == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @set).Handle);
				// GetType() is passed rather than typeof(PDFView) so that a managed subclass is
				// created as its own Java class and not as a plain PDFView. The call returns a JNI
				// local reference to the new object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				// Takes ownership of the local reference from StartCreateInstance, keeps a
				// reference this wrapper holds, and ties the Java object to this managed instance.
				// From here on Handle is nonzero.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Second half of the two-step creation, called with the same signature and
				// arguments. It takes this as an argument, so it has to come after SetHandle has
				// attached the Java object.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Kept alive up to this point so that the context wrapper cannot be finalized, and
				// its Java reference released, while the JNI call may still be reading the handle
				// copied into __args.
				GC.KeepAlive (context);
				GC.KeepAlive (@set);
			}
		}
		/// <summary>
		/// Holds the delegate that Java calls when a managed subclass overrides CurrentPage. It
		/// stays null until the runtime first asks for the handler, and afterwards the static field
		/// keeps the delegate reachable while native code can still call it.
		/// </summary>
		static Delegate? cb_getCurrentPage;
#pragma warning disable 0169
		/// <summary>
		/// Connector named as the third argument of the getter's Register attribute. The runtime
		/// finds it by that name when it registers native methods for a subclass, so renaming it
		/// without changing the attribute stops Java from reaching managed overrides.
		/// </summary>
		static Delegate GetGetCurrentPageHandler ()
		{
			if (cb_getCurrentPage == null)
				cb_getCurrentPage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCurrentPage);
			return cb_getCurrentPage;
		}

		/// <summary>
		/// Entry point Java reaches for getCurrentPage on a managed subclass. jnienv is the calling
		/// thread's JNI environment and native__this is the Java object. The int is returned by
		/// value, so there is no reference to manage.
		/// </summary>
		static int n_GetCurrentPage (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object without taking over the reference,
			// because native__this belongs to the caller's JNI frame. The ! only silences the
			// nullable warning; a Java instance call never has a null this.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual property, so a subclass override supplies the value Java
			// receives.
			return __this.CurrentPage;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getCurrentPage' and count(parameter)=0]"
		public virtual unsafe int CurrentPage {
			// Binds the getter to Java getCurrentPage with signature ()I: no arguments, returning
			// int. The connector name is what lets a subclass override be called from Java.
			[Register ("getCurrentPage", "()I", "GetGetCurrentPageHandler")]
			get {
				// Key under which _members caches the resolved JNI method ID: the Java name, a
				// dot, then the JNI signature. It has to match the Java declaration exactly or the
				// lookup fails on the first call.
				const string __id = "getCurrentPage.()I";
				try {
					// Passes null for the argument buffer because getCurrentPage takes no
					// arguments. When this object is exactly a PDFView the call is an ordinary
					// virtual one; for a managed subclass it calls the Java PDFView implementation
					// non-virtually, so an override that calls base does not loop back into
					// itself.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Same lazily filled callback cache as for the page getter, here for a getter that returns
		/// float.
		/// </summary>
		static Delegate? cb_getCurrentXOffset;
#pragma warning disable 0169
		/// <summary>
		/// Found through the name GetGetCurrentXOffsetHandler in the getter's Register attribute.
		/// </summary>
		static Delegate GetGetCurrentXOffsetHandler ()
		{
			// _JniMarshal_PP_F takes the environment and object pointers and returns float,
			// matching ()F.
			if (cb_getCurrentXOffset == null)
				cb_getCurrentXOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetCurrentXOffset);
			return cb_getCurrentXOffset;
		}

		/// <summary>
		/// Java-to-managed trampoline for getCurrentXOffset; the float goes back to Java by value.
		/// </summary>
		static float n_GetCurrentXOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the property virtually, so the value Java gets comes from a subclass override
			// when there is one.
			return __this.CurrentXOffset;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getCurrentXOffset' and count(parameter)=0]"
		public virtual unsafe float CurrentXOffset {
			// Signature ()F: no parameters and a Java float result, which is the same 32-bit type
			// as the C# float.
			[Register ("getCurrentXOffset", "()F", "GetGetCurrentXOffsetHandler")]
			get {
				// Cache key made from the Java name and signature; a mismatch with the Java
				// declaration shows up as a lookup failure the first time the getter runs.
				const string __id = "getCurrentXOffset.()F";
				try {
					// InvokeVirtualSingleMethod is the float variant, Single being the .NET name
					// of float. No argument buffer is needed.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Delegate cache for the Y-offset getter callback, filled on the first request and reused
		/// after that.
		/// </summary>
		static Delegate? cb_getCurrentYOffset;
#pragma warning disable 0169
		/// <summary>
		/// Connector that the getCurrentYOffset Register attribute names.
		/// </summary>
		static Delegate GetGetCurrentYOffsetHandler ()
		{
			// Uses the same float-returning delegate shape as the X offset, since both Java
			// getters have the signature ()F.
			if (cb_getCurrentYOffset == null)
				cb_getCurrentYOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetCurrentYOffset);
			return cb_getCurrentYOffset;
		}

		/// <summary>
		/// Trampoline for getCurrentYOffset, called by Java when a managed subclass overrides
		/// CurrentYOffset.
		/// </summary>
		static float n_GetCurrentYOffset (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference to the Java object with the JNI caller, so this
			// lookup must not release it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CurrentYOffset;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getCurrentYOffset' and count(parameter)=0]"
		public virtual unsafe float CurrentYOffset {
			// Binds to getCurrentYOffset ()F, the counterpart of CurrentXOffset.
			[Register ("getCurrentYOffset", "()F", "GetGetCurrentYOffsetHandler")]
			get {
				const string __id = "getCurrentYOffset.()F";
				try {
					// The float is returned as Java produced it; the managed side does no
					// conversion or clamping.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for getDocumentMeta, which returns an object reference where the getters
		/// above return primitives.
		/// </summary>
		static Delegate? cb_getDocumentMeta;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the DocumentMeta getter.
		/// </summary>
		static Delegate GetGetDocumentMetaHandler ()
		{
			// _JniMarshal_PP_L returns an IntPtr JNI reference, L being JNI's mark for an object
			// type.
			if (cb_getDocumentMeta == null)
				cb_getDocumentMeta = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDocumentMeta);
			return cb_getDocumentMeta;
		}

		/// <summary>
		/// Returns a JNI reference instead of a value, so the managed result has to be turned into
		/// a reference Java can use.
		/// </summary>
		static IntPtr n_GetDocumentMeta (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle makes a new local reference for the managed Meta object. After
			// return the reference belongs to Java's frame, so this method does not delete it.
			return JNIEnv.ToLocalJniHandle (__this.DocumentMeta);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getDocumentMeta' and count(parameter)=0]"
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument.Meta? DocumentMeta {
			// The signature returns com/shockwave/pdfium/PdfDocument$Meta; in JNI names $
			// separates a nested class, here Meta inside PdfDocument.
			[Register ("getDocumentMeta", "()Lcom/shockwave/pdfium/PdfDocument$Meta;", "GetGetDocumentMetaHandler")]
			get {
				const string __id = "getDocumentMeta.()Lcom/shockwave/pdfium/PdfDocument$Meta;";
				try {
					// InvokeVirtualObjectMethod returns a JniObjectReference wrapping a local
					// reference to whatever Java returned.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the local reference to GetObject, which releases it
					// and returns the managed peer already registered for that Java object or a
					// new wrapper. A null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cache for the callback behind the int-returning InvalidPageColor getter.
		/// </summary>
		static Delegate? cb_getInvalidPageColor;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the getInvalidPageColor Register attribute.
		/// </summary>
		static Delegate GetGetInvalidPageColorHandler ()
		{
			if (cb_getInvalidPageColor == null)
				cb_getInvalidPageColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetInvalidPageColor);
			return cb_getInvalidPageColor;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides InvalidPageColor. The int crosses JNI
		/// unchanged, all 32 bits including the sign.
		/// </summary>
		static int n_GetInvalidPageColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read, so an override's value is the one Java sees.
			return __this.InvalidPageColor;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getInvalidPageColor' and count(parameter)=0]"
		public virtual unsafe int InvalidPageColor {
			// Java getInvalidPageColor, signature ()I. Configurator.InvalidPageColor is a separate
			// method that takes an int and returns the configurator.
			[Register ("getInvalidPageColor", "()I", "GetGetInvalidPageColorHandler")]
			get {
				// Method-ID cache key; the name and signature must match the Java class.
				const string __id = "getInvalidPageColor.()I";
				try {
					// Int32 variant of the virtual invoke; the result is passed back unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for a boolean getter.
		/// </summary>
		static Delegate? cb_isAnnotationRendering;
#pragma warning disable 0169
		/// <summary>
		/// Connector found through the Register attribute on IsAnnotationRendering.
		/// </summary>
		static Delegate GetIsAnnotationRenderingHandler ()
		{
			// _JniMarshal_PP_Z: Z is JNI's code for boolean, so the delegate returns bool.
			if (cb_isAnnotationRendering == null)
				cb_isAnnotationRendering = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAnnotationRendering);
			return cb_isAnnotationRendering;
		}

		/// <summary>
		/// Trampoline for isAnnotationRendering; it returns the managed property's value to Java.
		/// </summary>
		static bool n_IsAnnotationRendering (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual property read, so a subclass override decides the answer.
			return __this.IsAnnotationRendering;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isAnnotationRendering' and count(parameter)=0]"
		public virtual unsafe bool IsAnnotationRendering {
			// Binds isAnnotationRendering ()Z. Only a getter is bound here;
			// EnableAnnotationRendering is the separate method that takes a boolean.
			[Register ("isAnnotationRendering", "()Z", "GetIsAnnotationRenderingHandler")]
			get {
				const string __id = "isAnnotationRendering.()Z";
				try {
					// Boolean variant of the virtual invoke, with no argument buffer.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the antialiasing getter.
		/// </summary>
		static Delegate? cb_isAntialiasing;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the isAntialiasing Register attribute.
		/// </summary>
		static Delegate GetIsAntialiasingHandler ()
		{
			// Same boolean-returning delegate shape as the other is... getters.
			if (cb_isAntialiasing == null)
				cb_isAntialiasing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAntialiasing);
			return cb_isAntialiasing;
		}

		/// <summary>
		/// Java reaches this for isAntialiasing when a managed subclass overrides IsAntialiasing.
		/// </summary>
		static bool n_IsAntialiasing (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property so that an override's value is returned.
			return __this.IsAntialiasing;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isAntialiasing' and count(parameter)=0]"
		public virtual unsafe bool IsAntialiasing {
			// isAntialiasing ()Z; EnableAntialiasing is the matching method that takes a boolean.
			[Register ("isAntialiasing", "()Z", "GetIsAntialiasingHandler")]
			get {
				const string __id = "isAntialiasing.()Z";
				try {
					// Returns the Java boolean without a cached managed copy, so every read
					// crosses JNI.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the best-quality getter.
		/// </summary>
		static Delegate? cb_isBestQuality;
#pragma warning disable 0169
		/// <summary>
		/// Connector for IsBestQuality.
		/// </summary>
		static Delegate GetIsBestQualityHandler ()
		{
			// Boolean delegate shape, matching ()Z.
			if (cb_isBestQuality == null)
				cb_isBestQuality = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBestQuality);
			return cb_isBestQuality;
		}

		/// <summary>
		/// Trampoline for isBestQuality.
		/// </summary>
		static bool n_IsBestQuality (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read through the managed property.
			return __this.IsBestQuality;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isBestQuality' and count(parameter)=0]"
		public virtual unsafe bool IsBestQuality {
			// isBestQuality ()Z; the value is changed through UseBestQuality, not through a setter
			// on this property.
			[Register ("isBestQuality", "()Z", "GetIsBestQualityHandler")]
			get {
				const string __id = "isBestQuality.()Z";
				try {
					// Each read is a JNI call into the Java object.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the recycled-state getter.
		/// </summary>
		static Delegate? cb_isRecycled;
#pragma warning disable 0169
		/// <summary>
		/// Connector for IsRecycled.
		/// </summary>
		static Delegate GetIsRecycledHandler ()
		{
			// Boolean delegate shape for isRecycled ()Z.
			if (cb_isRecycled == null)
				cb_isRecycled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRecycled);
			return cb_isRecycled;
		}

		/// <summary>
		/// Trampoline that lets Java read an overriding IsRecycled.
		/// </summary>
		static bool n_IsRecycled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual property read.
			return __this.IsRecycled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isRecycled' and count(parameter)=0]"
		public virtual unsafe bool IsRecycled {
			// isRecycled ()Z; Recycle, further down, is the void method bound to Java recycle.
			[Register ("isRecycled", "()Z", "GetIsRecycledHandler")]
			get {
				const string __id = "isRecycled.()Z";
				try {
					// Queries the Java object directly each time.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the zooming-state getter.
		/// </summary>
		static Delegate? cb_isZooming;
#pragma warning disable 0169
		/// <summary>
		/// Connector for IsZooming.
		/// </summary>
		static Delegate GetIsZoomingHandler ()
		{
			// Boolean delegate shape matching isZooming ()Z.
			if (cb_isZooming == null)
				cb_isZooming = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsZooming);
			return cb_isZooming;
		}

		/// <summary>
		/// Trampoline for isZooming.
		/// </summary>
		static bool n_IsZooming (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read, so an override decides what Java sees.
			return __this.IsZooming;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isZooming' and count(parameter)=0]"
		public virtual unsafe bool IsZooming {
			// isZooming ()Z, read-only on the managed side.
			[Register ("isZooming", "()Z", "GetIsZoomingHandler")]
			get {
				const string __id = "isZooming.()Z";
				try {
					// Each read asks the Java object for its current state.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the MaxZoom getter. The setter has its own cache below because in
		/// Java the getter and setter are two separate methods.
		/// </summary>
		static Delegate? cb_getMaxZoom;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getMaxZoom.
		/// </summary>
		static Delegate GetGetMaxZoomHandler ()
		{
			// Float-returning delegate shape, matching ()F.
			if (cb_getMaxZoom == null)
				cb_getMaxZoom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetMaxZoom);
			return cb_getMaxZoom;
		}

		/// <summary>
		/// Trampoline for getMaxZoom on a managed subclass.
		/// </summary>
		static float n_GetMaxZoom (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read of MaxZoom.
			return __this.MaxZoom;
		}
#pragma warning restore 0169
		/// <summary>
		/// Setter callback cache; the _F suffix records the one float parameter and keeps the name
		/// apart from the getter's cache.
		/// </summary>
		static Delegate? cb_setMaxZoom_F;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of the set accessor.
		/// </summary>
		static Delegate GetSetMaxZoom_FHandler ()
		{
			// _JniMarshal_PPF_V: environment and object pointers plus one float, returning void,
			// matching (F)V.
			if (cb_setMaxZoom_F == null)
				cb_setMaxZoom_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetMaxZoom_F);
			return cb_setMaxZoom_F;
		}

		/// <summary>
		/// Java calls this for setMaxZoom on a managed subclass. Assigning the property goes
		/// through the virtual setter, so an override receives maxZoom.
		/// </summary>
		static void n_SetMaxZoom_F (IntPtr jnienv, IntPtr native__this, float maxZoom)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MaxZoom = maxZoom;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getMaxZoom' and count(parameter)=0]"
		public virtual unsafe float MaxZoom {
			// Getter bound to getMaxZoom ()F.
			[Register ("getMaxZoom", "()F", "GetGetMaxZoomHandler")]
			get {
				const string __id = "getMaxZoom.()F";
				try {
					// Returns the limit Java currently holds; DefaultMaxScale (3) is a separate
					// constant and is not read here.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// The set accessor has its own Register attribute because Java exposes the setter as a
			// separate method, setMaxZoom (F)V.
			[Register ("setMaxZoom", "(F)V", "GetSetMaxZoom_FHandler")]
			set {
				// Method-ID key for the setter, distinct from the getter's.
				const string __id = "setMaxZoom.(F)V";
				try {
					// One-slot buffer for the new value; JniArgumentValue holds the float in the
					// jvalue layout that JNI expects.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Void variant of the virtual invoke. No range check happens on this side: any
					// float, including one below MinZoom or NaN, reaches Java as given.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the MidZoom getter.
		/// </summary>
		static Delegate? cb_getMidZoom;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getMidZoom.
		/// </summary>
		static Delegate GetGetMidZoomHandler ()
		{
			// Float-returning delegate for ()F.
			if (cb_getMidZoom == null)
				cb_getMidZoom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetMidZoom);
			return cb_getMidZoom;
		}

		/// <summary>
		/// Trampoline for getMidZoom.
		/// </summary>
		static float n_GetMidZoom (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read of MidZoom.
			return __this.MidZoom;
		}
#pragma warning restore 0169
		/// <summary>
		/// Cache for the setMidZoom callback, separate from the getter's.
		/// </summary>
		static Delegate? cb_setMidZoom_F;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the MidZoom setter.
		/// </summary>
		static Delegate GetSetMidZoom_FHandler ()
		{
			// Delegate that takes one float and returns void.
			if (cb_setMidZoom_F == null)
				cb_setMidZoom_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetMidZoom_F);
			return cb_setMidZoom_F;
		}

		/// <summary>
		/// Java calls this for setMidZoom on a managed subclass; the value goes through the virtual
		/// setter.
		/// </summary>
		static void n_SetMidZoom_F (IntPtr jnienv, IntPtr native__this, float midZoom)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Property assignment, so an override sees midZoom.
			__this.MidZoom = midZoom;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getMidZoom' and count(parameter)=0]"
		public virtual unsafe float MidZoom {
			// Getter bound to getMidZoom ()F.
			[Register ("getMidZoom", "()F", "GetGetMidZoomHandler")]
			get {
				const string __id = "getMidZoom.()F";
				try {
					// DefaultMidScale (1.75) is a compile-time constant and is not tied to this
					// property; setting MidZoom does not change it.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Setter bound to setMidZoom (F)V.
			[Register ("setMidZoom", "(F)V", "GetSetMidZoom_FHandler")]
			set {
				const string __id = "setMidZoom.(F)V";
				try {
					// One float argument goes in the single slot.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Java receives the value unchecked; the managed side does not compare it with
					// MinZoom or MaxZoom.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the MinZoom getter.
		/// </summary>
		static Delegate? cb_getMinZoom;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getMinZoom.
		/// </summary>
		static Delegate GetGetMinZoomHandler ()
		{
			// Float-returning delegate for ()F.
			if (cb_getMinZoom == null)
				cb_getMinZoom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetMinZoom);
			return cb_getMinZoom;
		}

		/// <summary>
		/// Trampoline for getMinZoom.
		/// </summary>
		static float n_GetMinZoom (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read of MinZoom.
			return __this.MinZoom;
		}
#pragma warning restore 0169
		/// <summary>
		/// Cache for the setMinZoom callback.
		/// </summary>
		static Delegate? cb_setMinZoom_F;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the MinZoom setter.
		/// </summary>
		static Delegate GetSetMinZoom_FHandler ()
		{
			// Delegate with one float parameter and no result.
			if (cb_setMinZoom_F == null)
				cb_setMinZoom_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetMinZoom_F);
			return cb_setMinZoom_F;
		}

		/// <summary>
		/// Java-to-managed path for setMinZoom on a subclass.
		/// </summary>
		static void n_SetMinZoom_F (IntPtr jnienv, IntPtr native__this, float minZoom)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routed through the virtual setter so an override receives minZoom.
			__this.MinZoom = minZoom;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getMinZoom' and count(parameter)=0]"
		public virtual unsafe float MinZoom {
			// Getter bound to getMinZoom ()F.
			[Register ("getMinZoom", "()F", "GetGetMinZoomHandler")]
			get {
				const string __id = "getMinZoom.()F";
				try {
					// DefaultMinScale is a const, so the C# compiler copies 1 into every caller;
					// it does not follow this property's value.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Setter bound to setMinZoom (F)V.
			[Register ("setMinZoom", "(F)V", "GetSetMinZoom_FHandler")]
			set {
				const string __id = "setMinZoom.(F)V";
				try {
					// The single slot holds the new minimum.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Forwards the value as given; ordering against MidZoom and MaxZoom is not
					// enforced on this side.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the OptimalPageHeight getter.
		/// </summary>
		static Delegate? cb_getOptimalPageHeight;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getOptimalPageHeight.
		/// </summary>
		static Delegate GetGetOptimalPageHeightHandler ()
		{
			// Float-returning delegate shape.
			if (cb_getOptimalPageHeight == null)
				cb_getOptimalPageHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetOptimalPageHeight);
			return cb_getOptimalPageHeight;
		}

		/// <summary>
		/// Trampoline for getOptimalPageHeight.
		/// </summary>
		static float n_GetOptimalPageHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read of OptimalPageHeight.
			return __this.OptimalPageHeight;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getOptimalPageHeight' and count(parameter)=0]"
		public virtual unsafe float OptimalPageHeight {
			// getOptimalPageHeight ()F, a read-only property on the managed side.
			[Register ("getOptimalPageHeight", "()F", "GetGetOptimalPageHeightHandler")]
			get {
				const string __id = "getOptimalPageHeight.()F";
				try {
					// Float result returned without change.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the OptimalPageWidth getter.
		/// </summary>
		static Delegate? cb_getOptimalPageWidth;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getOptimalPageWidth.
		/// </summary>
		static Delegate GetGetOptimalPageWidthHandler ()
		{
			// Float-returning delegate shape.
			if (cb_getOptimalPageWidth == null)
				cb_getOptimalPageWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetOptimalPageWidth);
			return cb_getOptimalPageWidth;
		}

		/// <summary>
		/// Trampoline for getOptimalPageWidth.
		/// </summary>
		static float n_GetOptimalPageWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read of OptimalPageWidth.
			return __this.OptimalPageWidth;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getOptimalPageWidth' and count(parameter)=0]"
		public virtual unsafe float OptimalPageWidth {
			// getOptimalPageWidth ()F, read-only.
			[Register ("getOptimalPageWidth", "()F", "GetGetOptimalPageWidthHandler")]
			get {
				const string __id = "getOptimalPageWidth.()F";
				try {
					// Each read calls into Java; the value is not cached in managed code.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the PageCount getter.
		/// </summary>
		static Delegate? cb_getPageCount;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getPageCount.
		/// </summary>
		static Delegate GetGetPageCountHandler ()
		{
			// Int-returning delegate for ()I.
			if (cb_getPageCount == null)
				cb_getPageCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPageCount);
			return cb_getPageCount;
		}

		/// <summary>
		/// Trampoline for getPageCount.
		/// </summary>
		static int n_GetPageCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read of PageCount.
			return __this.PageCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getPageCount' and count(parameter)=0]"
		public virtual unsafe int PageCount {
			// getPageCount ()I. CurrentPage and the page arguments of JumpTo and FitToWidth are
			// plain ints as well, and this side does not check them against this count.
			[Register ("getPageCount", "()I", "GetGetPageCountHandler")]
			get {
				const string __id = "getPageCount.()I";
				try {
					// The count comes straight from the Java object on every read.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the PositionOffset getter.
		/// </summary>
		static Delegate? cb_getPositionOffset;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getPositionOffset.
		/// </summary>
		static Delegate GetGetPositionOffsetHandler ()
		{
			// Float-returning delegate for ()F.
			if (cb_getPositionOffset == null)
				cb_getPositionOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetPositionOffset);
			return cb_getPositionOffset;
		}

		/// <summary>
		/// Trampoline for getPositionOffset.
		/// </summary>
		static float n_GetPositionOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read of PositionOffset.
			return __this.PositionOffset;
		}
#pragma warning restore 0169
		/// <summary>
		/// Cache for the one-argument setPositionOffset callback; the two-argument overload further
		/// down has its own cache with the _FZ suffix.
		/// </summary>
		static Delegate? cb_setPositionOffset_F;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the PositionOffset setter.
		/// </summary>
		static Delegate GetSetPositionOffset_FHandler ()
		{
			// Delegate that takes one float and returns void, matching (F)V.
			if (cb_setPositionOffset_F == null)
				cb_setPositionOffset_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetPositionOffset_F);
			return cb_setPositionOffset_F;
		}

		/// <summary>
		/// Java calls this for setPositionOffset(float) on a managed subclass; the parameter keeps
		/// its Java name, progress.
		/// </summary>
		static void n_SetPositionOffset_F (IntPtr jnienv, IntPtr native__this, float progress)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual setter, so an override receives progress.
			__this.PositionOffset = progress;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getPositionOffset' and count(parameter)=0]"
		public virtual unsafe float PositionOffset {
			// Getter bound to getPositionOffset ()F.
			[Register ("getPositionOffset", "()F", "GetGetPositionOffsetHandler")]
			get {
				const string __id = "getPositionOffset.()F";
				try {
					// Returns Java's current value; GetPageAtPositionOffset takes a value of the
					// same kind and returns a page index.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Binds only the one-argument setPositionOffset (F)V; the overload with a boolean is
			// the SetPositionOffset method.
			[Register ("setPositionOffset", "(F)V", "GetSetPositionOffset_FHandler")]
			set {
				const string __id = "setPositionOffset.(F)V";
				try {
					// One float in the single slot.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The value reaches Java as given, without a managed range check.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the SwipeVertical getter, bound to Java isSwipeVertical.
		/// </summary>
		static Delegate? cb_isSwipeVertical;
#pragma warning disable 0169
		/// <summary>
		/// Connector for isSwipeVertical.
		/// </summary>
		static Delegate GetIsSwipeVerticalHandler ()
		{
			// Boolean-returning delegate for ()Z.
			if (cb_isSwipeVertical == null)
				cb_isSwipeVertical = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSwipeVertical);
			return cb_isSwipeVertical;
		}

		/// <summary>
		/// Trampoline for isSwipeVertical; the managed property is named SwipeVertical, without the
		/// Is prefix.
		/// </summary>
		static bool n_IsSwipeVertical (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read of SwipeVertical.
			return __this.SwipeVertical;
		}
#pragma warning restore 0169
		/// <summary>
		/// Cache for the setSwipeVertical callback; _Z marks its boolean parameter.
		/// </summary>
		static Delegate? cb_setSwipeVertical_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the SwipeVertical setter.
		/// </summary>
		static Delegate GetSetSwipeVertical_ZHandler ()
		{
			// _JniMarshal_PPZ_V: one boolean in, nothing out.
			if (cb_setSwipeVertical_Z == null)
				cb_setSwipeVertical_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSwipeVertical_Z);
			return cb_setSwipeVertical_Z;
		}

		/// <summary>
		/// Java-to-managed path for setSwipeVertical on a subclass.
		/// </summary>
		static void n_SetSwipeVertical_Z (IntPtr jnienv, IntPtr native__this, bool swipeVertical)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assignment through the virtual setter.
			__this.SwipeVertical = swipeVertical;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isSwipeVertical' and count(parameter)=0]"
		public virtual unsafe bool SwipeVertical {
			// Getter bound to isSwipeVertical ()Z. Configurator.SwipeHorizontal is a separate
			// option on the builder and is not linked to this property here.
			[Register ("isSwipeVertical", "()Z", "GetIsSwipeVerticalHandler")]
			get {
				const string __id = "isSwipeVertical.()Z";
				try {
					// Reads the Java flag on each access.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Setter bound to setSwipeVertical (Z)V.
			[Register ("setSwipeVertical", "(Z)V", "GetSetSwipeVertical_ZHandler")]
			set {
				const string __id = "setSwipeVertical.(Z)V";
				try {
					// The bool goes into the one argument slot.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Void invoke; the change is observable only through the getter.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the TableOfContents getter.
		/// </summary>
		static Delegate? cb_getTableOfContents;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getTableOfContents.
		/// </summary>
		static Delegate GetGetTableOfContentsHandler ()
		{
			// Object-returning delegate, since the Java method returns a List.
			if (cb_getTableOfContents == null)
				cb_getTableOfContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTableOfContents);
			return cb_getTableOfContents;
		}

		/// <summary>
		/// Trampoline for getTableOfContents on a managed subclass.
		/// </summary>
		static IntPtr n_GetTableOfContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList<Bookmark>.ToLocalJniHandle turns the managed IList returned by the override
			// into a Java List reference that Java can use.
			return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.ToLocalJniHandle (__this.TableOfContents);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getTableOfContents' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>? TableOfContents {
			// Signature ()Ljava/util/List; erases the element type, so Bookmark in the managed
			// type comes from the binding metadata and not from the JNI signature.
			[Register ("getTableOfContents", "()Ljava/util/List;", "GetGetTableOfContentsHandler")]
			get {
				const string __id = "getTableOfContents.()Ljava/util/List;";
				try {
					// The local reference returned here is given to FromJniHandle on the next
					// line.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// FromJniHandle with TransferLocalRef takes over the local reference and
					// exposes the Java list as an IList of Bookmark wrappers.
					return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for the Zoom getter.
		/// </summary>
		static Delegate? cb_getZoom;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getZoom.
		/// </summary>
		static Delegate GetGetZoomHandler ()
		{
			// Float-returning delegate for ()F.
			if (cb_getZoom == null)
				cb_getZoom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetZoom);
			return cb_getZoom;
		}

		/// <summary>
		/// Trampoline for getZoom.
		/// </summary>
		static float n_GetZoom (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual read of Zoom.
			return __this.Zoom;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getZoom' and count(parameter)=0]"
		public virtual unsafe float Zoom {
			// getZoom ()F; Zoom is read-only here and changed through ZoomTo, ZoomCenteredTo and
			// the other zoom methods.
			[Register ("getZoom", "()F", "GetGetZoomHandler")]
			get {
				const string __id = "getZoom.()F";
				try {
					// Returns Java's current value on every read.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback cache for DoRenderDuringScale.
		/// </summary>
		static Delegate? cb_doRenderDuringScale;
#pragma warning disable 0169
		/// <summary>
		/// Connector for doRenderDuringScale.
		/// </summary>
		static Delegate GetDoRenderDuringScaleHandler ()
		{
			// Boolean-returning delegate for ()Z.
			if (cb_doRenderDuringScale == null)
				cb_doRenderDuringScale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DoRenderDuringScale);
			return cb_doRenderDuringScale;
		}

		/// <summary>
		/// Trampoline for doRenderDuringScale.
		/// </summary>
		static bool n_DoRenderDuringScale (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method, so a subclass override supplies the answer.
			return __this.DoRenderDuringScale ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='doRenderDuringScale' and count(parameter)=0]"
		[Register ("doRenderDuringScale", "()Z", "GetDoRenderDuringScaleHandler")]
		public virtual unsafe bool DoRenderDuringScale ()
		{
			// doRenderDuringScale does not begin with get or is, so it is bound as a method rather
			// than a property. EnableRenderDuringScale is its boolean-taking counterpart.
			const string __id = "doRenderDuringScale.()Z";
			try {
				// Boolean invoke with no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
		/// <summary>
		/// Callback cache for DocumentFitsView.
		/// </summary>
		static Delegate? cb_documentFitsView;
#pragma warning disable 0169
		/// <summary>
		/// Connector for documentFitsView.
		/// </summary>
		static Delegate GetDocumentFitsViewHandler ()
		{
			// Boolean-returning delegate for ()Z.
			if (cb_documentFitsView == null)
				cb_documentFitsView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DocumentFitsView);
			return cb_documentFitsView;
		}

		/// <summary>
		/// Trampoline for documentFitsView.
		/// </summary>
		static bool n_DocumentFitsView (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so an override decides the result.
			return __this.DocumentFitsView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='documentFitsView' and count(parameter)=0]"
		[Register ("documentFitsView", "()Z", "GetDocumentFitsViewHandler")]
		public virtual unsafe bool DocumentFitsView ()
		{
			// documentFitsView ()Z, bound as a method because of its Java name.
			const string __id = "documentFitsView.()Z";
			try {
				// The answer is computed on the Java side at each call.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
		/// <summary>
		/// Cache for the EnableAnnotationRendering callback. Configurator has a field with the same
		/// name, but that one belongs to the nested class and has a different delegate shape.
		/// </summary>
		static Delegate? cb_enableAnnotationRendering_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for enableAnnotationRendering on the view.
		/// </summary>
		static Delegate GetEnableAnnotationRendering_ZHandler ()
		{
			// _JniMarshal_PPZ_V: one boolean in, no result, matching (Z)V.
			if (cb_enableAnnotationRendering_Z == null)
				cb_enableAnnotationRendering_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableAnnotationRendering_Z);
			return cb_enableAnnotationRendering_Z;
		}

		/// <summary>
		/// Java calls this for enableAnnotationRendering on a managed subclass.
		/// </summary>
		static void n_EnableAnnotationRendering_Z (IntPtr jnienv, IntPtr native__this, bool annotationRendering)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so an override receives the flag.
			__this.EnableAnnotationRendering (annotationRendering);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='enableAnnotationRendering' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableAnnotationRendering", "(Z)V", "GetEnableAnnotationRendering_ZHandler")]
		public virtual unsafe void EnableAnnotationRendering (bool annotationRendering)
		{
			// Key for enableAnnotationRendering (Z)V; the Configurator method with the same Java
			// name has a different signature that returns the configurator.
			const string __id = "enableAnnotationRendering.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag goes into the single argument slot.
				__args [0] = new JniArgumentValue (annotationRendering);
				// Void invoke. IsAnnotationRendering reads the setting back.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the EnableAntialiasing callback.
		/// </summary>
		static Delegate? cb_enableAntialiasing_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for enableAntialiasing.
		/// </summary>
		static Delegate GetEnableAntialiasing_ZHandler ()
		{
			// Boolean-in, void-out delegate shape.
			if (cb_enableAntialiasing_Z == null)
				cb_enableAntialiasing_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableAntialiasing_Z);
			return cb_enableAntialiasing_Z;
		}

		/// <summary>
		/// Trampoline for enableAntialiasing on a managed subclass.
		/// </summary>
		static void n_EnableAntialiasing_Z (IntPtr jnienv, IntPtr native__this, bool enableAntialiasing)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call carrying the flag.
			__this.EnableAntialiasing (enableAntialiasing);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='enableAntialiasing' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableAntialiasing", "(Z)V", "GetEnableAntialiasing_ZHandler")]
		public virtual unsafe void EnableAntialiasing (bool enableAntialiasing)
		{
			// Key for enableAntialiasing (Z)V.
			const string __id = "enableAntialiasing.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool occupies the only slot.
				__args [0] = new JniArgumentValue (enableAntialiasing);
				// Void invoke; IsAntialiasing reads the setting back.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the EnableDoubletap callback.
		/// </summary>
		static Delegate? cb_enableDoubletap_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for enableDoubletap.
		/// </summary>
		static Delegate GetEnableDoubletap_ZHandler ()
		{
			// Boolean-in, void-out delegate.
			if (cb_enableDoubletap_Z == null)
				cb_enableDoubletap_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableDoubletap_Z);
			return cb_enableDoubletap_Z;
		}

		/// <summary>
		/// Trampoline for enableDoubletap.
		/// </summary>
		static void n_EnableDoubletap_Z (IntPtr jnienv, IntPtr native__this, bool enableDoubletap)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call carrying enableDoubletap.
			__this.EnableDoubletap (enableDoubletap);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='enableDoubletap' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableDoubletap", "(Z)V", "GetEnableDoubletap_ZHandler")]
		public virtual unsafe void EnableDoubletap (bool enableDoubletap)
		{
			// Key for enableDoubletap (Z)V. No getter for this flag is bound in this class.
			const string __id = "enableDoubletap.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag goes into the single slot.
				__args [0] = new JniArgumentValue (enableDoubletap);
				// Void invoke into Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the EnableRenderDuringScale callback.
		/// </summary>
		static Delegate? cb_enableRenderDuringScale_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for enableRenderDuringScale.
		/// </summary>
		static Delegate GetEnableRenderDuringScale_ZHandler ()
		{
			// Boolean-in, void-out delegate.
			if (cb_enableRenderDuringScale_Z == null)
				cb_enableRenderDuringScale_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableRenderDuringScale_Z);
			return cb_enableRenderDuringScale_Z;
		}

		/// <summary>
		/// Trampoline for enableRenderDuringScale.
		/// </summary>
		static void n_EnableRenderDuringScale_Z (IntPtr jnienv, IntPtr native__this, bool renderDuringScale)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call carrying renderDuringScale.
			__this.EnableRenderDuringScale (renderDuringScale);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='enableRenderDuringScale' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableRenderDuringScale", "(Z)V", "GetEnableRenderDuringScale_ZHandler")]
		public virtual unsafe void EnableRenderDuringScale (bool renderDuringScale)
		{
			// Key for enableRenderDuringScale (Z)V; DoRenderDuringScale reads the setting back.
			const string __id = "enableRenderDuringScale.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag goes into the single slot.
				__args [0] = new JniArgumentValue (renderDuringScale);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the EnableSwipe callback on the view.
		/// </summary>
		static Delegate? cb_enableSwipe_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for enableSwipe.
		/// </summary>
		static Delegate GetEnableSwipe_ZHandler ()
		{
			// Boolean-in, void-out delegate.
			if (cb_enableSwipe_Z == null)
				cb_enableSwipe_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableSwipe_Z);
			return cb_enableSwipe_Z;
		}

		/// <summary>
		/// Trampoline for enableSwipe.
		/// </summary>
		static void n_EnableSwipe_Z (IntPtr jnienv, IntPtr native__this, bool enableSwipe)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call carrying the flag.
			__this.EnableSwipe (enableSwipe);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='enableSwipe' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableSwipe", "(Z)V", "GetEnableSwipe_ZHandler")]
		public virtual unsafe void EnableSwipe (bool enableSwipe)
		{
			// Key for enableSwipe (Z)V; Configurator.EnableSwipe is the chaining version with the
			// same Java name.
			const string __id = "enableSwipe.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag goes into the single slot.
				__args [0] = new JniArgumentValue (enableSwipe);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the parameterless FitToWidth callback; the int overload uses cb_fitToWidth_I,
		/// so the suffix keeps the two overloads apart.
		/// </summary>
		static Delegate? cb_fitToWidth;
#pragma warning disable 0169
		/// <summary>
		/// Connector for fitToWidth ().
		/// </summary>
		static Delegate GetFitToWidthHandler ()
		{
			// _JniMarshal_PP_V: no arguments beyond the environment and object pointers, and no
			// result.
			if (cb_fitToWidth == null)
				cb_fitToWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FitToWidth);
			return cb_fitToWidth;
		}

		/// <summary>
		/// Trampoline for fitToWidth ().
		/// </summary>
		static void n_FitToWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the parameterless virtual overload.
			__this.FitToWidth ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fitToWidth' and count(parameter)=0]"
		[Register ("fitToWidth", "()V", "GetFitToWidthHandler")]
		public virtual unsafe void FitToWidth ()
		{
			// Key for fitToWidth ()V; the method ID depends on the signature, so each overload is
			// resolved and cached separately.
			const string __id = "fitToWidth.()V";
			try {
				// No argument buffer is needed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the FitToWidth(int) callback.
		/// </summary>
		static Delegate? cb_fitToWidth_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for fitToWidth (I)V.
		/// </summary>
		static Delegate GetFitToWidth_IHandler ()
		{
			// _JniMarshal_PPI_V: one int in, nothing out.
			if (cb_fitToWidth_I == null)
				cb_fitToWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_FitToWidth_I);
			return cb_fitToWidth_I;
		}

		/// <summary>
		/// Trampoline for the int overload of fitToWidth.
		/// </summary>
		static void n_FitToWidth_I (IntPtr jnienv, IntPtr native__this, int page)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the int overload, so an override of that overload receives page.
			__this.FitToWidth (page);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fitToWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fitToWidth", "(I)V", "GetFitToWidth_IHandler")]
		public virtual unsafe void FitToWidth (int page)
		{
			// Key for fitToWidth (I)V.
			const string __id = "fitToWidth.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The page index goes in unchanged; this side does not check it against PageCount.
				__args [0] = new JniArgumentValue (page);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the FromAsset callback.
		/// </summary>
		static Delegate? cb_fromAsset_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for fromAsset.
		/// </summary>
		static Delegate GetFromAsset_Ljava_lang_String_Handler ()
		{
			// _JniMarshal_PPL_L: one reference in, one reference out.
			if (cb_fromAsset_Ljava_lang_String_ == null)
				cb_fromAsset_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FromAsset_Ljava_lang_String_);
			return cb_fromAsset_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for fromAsset on a managed subclass; the asset name arrives as a Java
		/// string reference.
		/// </summary>
		static IntPtr n_FromAsset_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_assetName)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; DoNotTransfer leaves the caller's
			// reference in place.
			var assetName = JNIEnv.GetString (native_assetName, JniHandleOwnership.DoNotTransfer);
			// Runs the override and returns a new local reference to the Configurator it produced
			// for Java to use.
			return JNIEnv.ToLocalJniHandle (__this.FromAsset (assetName));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromAsset' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromAsset", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromAsset_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? FromAsset (string? assetName)
		{
			// Creates a Java string as a JNI local reference; it is created before the try, and
			// the finally releases it after the call.
			var native_assetName = JNIEnv.NewString (assetName);
			// The signature takes java/lang/String and returns PDFView$Configurator.
			const string __id = "fromAsset.(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The string reference goes into the single slot.
				__args [0] = new JniArgumentValue (native_assetName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned configurator reference. GetObject returns the existing
				// managed peer if that Java object already has one.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the string's local reference whether the call succeeds or throws, so
				// repeated calls do not fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_assetName);
			}
		}
		/// <summary>
		/// Cache for the FromBytes callback; arrayB records the byte[] parameter.
		/// </summary>
		static Delegate? cb_fromBytes_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Connector for fromBytes.
		/// </summary>
		static Delegate GetFromBytes_arrayBHandler ()
		{
			// Reference-in, reference-out delegate; the byte array arrives as a JNI reference.
			if (cb_fromBytes_arrayB == null)
				cb_fromBytes_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FromBytes_arrayB);
			return cb_fromBytes_arrayB;
		}

		/// <summary>
		/// Java calls this for fromBytes on a managed subclass.
		/// </summary>
		static IntPtr n_FromBytes_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_bytes)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java byte array into a managed byte[] without taking over the Java
			// reference.
			var bytes = (byte[]?) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Calls the override first; the configurator reference is kept in __ret until the
			// copy-back below is done.
			var __ret = JNIEnv.ToLocalJniHandle (__this.FromBytes (bytes));
			// Copies the managed array back into the Java array, so changes the override made to
			// the bytes are visible to the Java caller; this is skipped when no array was passed.
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromBytes' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("fromBytes", "([B)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromBytes_arrayBHandler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? FromBytes (byte[]? bytes)
		{
			// Copies the managed bytes into a new Java byte array. For a 1 MB document this is a
			// full 1 MB copy before the call and another after it.
			IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
			// Signature ([B)...: [B is JNI's code for byte[].
			const string __id = "fromBytes.([B)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The array reference goes into the single slot.
				__args [0] = new JniArgumentValue (native_bytes);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned configurator reference.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs only for a non-null array, so with null neither the copy-back nor
				// DeleteLocalRef happens.
				if (bytes != null) {
					// Copies the Java array's contents back into the caller's byte[], so a change
					// made on the Java side during the call also appears in managed memory.
					JNIEnv.CopyArray (native_bytes, bytes);
					// Releases the Java array's local reference once its contents have been copied
					// back.
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				// Keeps the managed array reachable until the copy-back has finished.
				global::System.GC.KeepAlive (bytes);
			}
		}
		/// <summary>
		/// Cache for the FromFile callback.
		/// </summary>
		static Delegate? cb_fromFile_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for fromFile.
		/// </summary>
		static Delegate GetFromFile_Ljava_io_File_Handler ()
		{
			// Reference-in, reference-out delegate.
			if (cb_fromFile_Ljava_io_File_ == null)
				cb_fromFile_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FromFile_Ljava_io_File_);
			return cb_fromFile_Ljava_io_File_;
		}

		/// <summary>
		/// Trampoline for fromFile on a managed subclass.
		/// </summary>
		static IntPtr n_FromFile_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming java.io.File without taking over the reference. If Java passed
			// null, the ! does not check it, and the override receives null.
			var file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the configurator from the override.
			return JNIEnv.ToLocalJniHandle (__this.FromFile (file));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("fromFile", "(Ljava/io/File;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromFile_Ljava_io_File_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? FromFile (global::Java.IO.File? file)
		{
			// Signature takes java/io/File and returns the configurator.
			const string __id = "fromFile.(Ljava/io/File;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null file is sent as a JNI null reference; otherwise its handle is passed.
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the configurator that Java returned.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the File wrapper alive until Java has returned, since only its raw handle
				// went into the buffer.
				GC.KeepAlive (file);
			}
		}
		/// <summary>
		/// Cache for the FromSource callback.
		/// </summary>
		static Delegate? cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for fromSource.
		/// </summary>
		static Delegate GetFromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_Handler ()
		{
			// Reference-in, reference-out delegate.
			if (cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ == null)
				cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_);
			return cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_;
		}

		/// <summary>
		/// Trampoline for fromSource on a managed subclass.
		/// </summary>
		static IntPtr n_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_docSource)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming DocumentSource reference as the IDocumentSource interface;
			// DoNotTransfer leaves the reference with Java.
			var docSource = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource> (native_docSource, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's configurator as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.FromSource (docSource));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromSource' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.source.DocumentSource']]"
		[Register ("fromSource", "(Lcom/github/evdalix/pdfviewer/source/DocumentSource;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? FromSource (global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource? docSource)
		{
			// Signature takes com/github/evdalix/pdfviewer/source/DocumentSource.
			const string __id = "fromSource.(Lcom/github/evdalix/pdfviewer/source/DocumentSource;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast needs the implementation to derive from Java.Lang.Object; a managed
				// class that only implements the interface throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((docSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) docSource).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned configurator.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the source wrapper reachable until Java returns.
				GC.KeepAlive (docSource);
			}
		}
		/// <summary>
		/// Cache for the FromStream callback.
		/// </summary>
		static Delegate? cb_fromStream_Ljava_io_InputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for fromStream.
		/// </summary>
		static Delegate GetFromStream_Ljava_io_InputStream_Handler ()
		{
			// Reference-in, reference-out delegate; the stream arrives as a java.io.InputStream
			// reference.
			if (cb_fromStream_Ljava_io_InputStream_ == null)
				cb_fromStream_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FromStream_Ljava_io_InputStream_);
			return cb_fromStream_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Trampoline for fromStream on a managed subclass.
		/// </summary>
		static IntPtr n_FromStream_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stream)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// InputStreamInvoker presents the Java InputStream as a .NET Stream, so the override
			// gets the same parameter type as the managed FromStream.
			var stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's configurator as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.FromStream (stream));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromStream' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("fromStream", "(Ljava/io/InputStream;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromStream_Ljava_io_InputStream_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? FromStream (global::System.IO.Stream? stream)
		{
			// InputStreamAdapter wraps the .NET Stream in a Java InputStream and returns a local
			// reference to that adapter; the finally deletes it.
			IntPtr native_stream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (stream);
			// Signature takes java/io/InputStream.
			const string __id = "fromStream.(Ljava/io/InputStream;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The adapter reference goes into the single slot.
				__args [0] = new JniArgumentValue (native_stream);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned configurator.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the adapter's local reference after the call, on success or failure.
				JNIEnv.DeleteLocalRef (native_stream);
				// Keeps the managed stream reachable until Java has returned.
				global::System.GC.KeepAlive (stream);
			}
		}
		/// <summary>
		/// Cache for the FromUri callback.
		/// </summary>
		static Delegate? cb_fromUri_Landroid_net_Uri_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for fromUri.
		/// </summary>
		static Delegate GetFromUri_Landroid_net_Uri_Handler ()
		{
			// Reference-in, reference-out delegate.
			if (cb_fromUri_Landroid_net_Uri_ == null)
				cb_fromUri_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FromUri_Landroid_net_Uri_);
			return cb_fromUri_Landroid_net_Uri_;
		}

		/// <summary>
		/// Trampoline for fromUri on a managed subclass.
		/// </summary>
		static IntPtr n_FromUri_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uri)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming android.net.Uri without taking over the reference.
			var uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_uri, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's configurator as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.FromUri (uri));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromUri' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("fromUri", "(Landroid/net/Uri;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromUri_Landroid_net_Uri_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? FromUri (global::Android.Net.Uri? uri)
		{
			// Signature takes android/net/Uri.
			const string __id = "fromUri.(Landroid/net/Uri;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null uri is sent as a JNI null reference.
				__args [0] = new JniArgumentValue ((uri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned configurator.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Uri wrapper alive until Java returns.
				GC.KeepAlive (uri);
			}
		}
		/// <summary>
		/// Cache for the GetPageAtPositionOffset callback.
		/// </summary>
		static Delegate? cb_getPageAtPositionOffset_F;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getPageAtPositionOffset.
		/// </summary>
		static Delegate GetGetPageAtPositionOffset_FHandler ()
		{
			// _JniMarshal_PPF_I: one float in, int out, matching (F)I.
			if (cb_getPageAtPositionOffset_F == null)
				cb_getPageAtPositionOffset_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_I) n_GetPageAtPositionOffset_F);
			return cb_getPageAtPositionOffset_F;
		}

		/// <summary>
		/// Trampoline for getPageAtPositionOffset on a managed subclass.
		/// </summary>
		static int n_GetPageAtPositionOffset_F (IntPtr jnienv, IntPtr native__this, float positionOffset)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so an override maps the offset to a page.
			return __this.GetPageAtPositionOffset (positionOffset);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getPageAtPositionOffset' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("getPageAtPositionOffset", "(F)I", "GetGetPageAtPositionOffset_FHandler")]
		public virtual unsafe int GetPageAtPositionOffset (float positionOffset)
		{
			// Bound as a method and not a property, because it takes an argument.
			const string __id = "getPageAtPositionOffset.(F)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float offset goes into the single slot.
				__args [0] = new JniArgumentValue (positionOffset);
				// Int invoke; the page index comes back unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}
		/// <summary>
		/// Cache for the JumpTo(int) callback.
		/// </summary>
		static Delegate? cb_jumpTo_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for jumpTo (I)V.
		/// </summary>
		static Delegate GetJumpTo_IHandler ()
		{
			// One int in, nothing out.
			if (cb_jumpTo_I == null)
				cb_jumpTo_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_JumpTo_I);
			return cb_jumpTo_I;
		}

		/// <summary>
		/// Trampoline for the one-argument jumpTo.
		/// </summary>
		static void n_JumpTo_I (IntPtr jnienv, IntPtr native__this, int page)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the int overload, so its override receives page.
			__this.JumpTo (page);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='jumpTo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("jumpTo", "(I)V", "GetJumpTo_IHandler")]
		public virtual unsafe void JumpTo (int page)
		{
			// Key for jumpTo (I)V; the two-argument overload has its own key and cache.
			const string __id = "jumpTo.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Page index passed as given, without a range check on this side.
				__args [0] = new JniArgumentValue (page);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the JumpTo(int, bool) callback; IZ records the int and boolean parameters.
		/// </summary>
		static Delegate? cb_jumpTo_IZ;
#pragma warning disable 0169
		/// <summary>
		/// Connector for jumpTo (IZ)V.
		/// </summary>
		static Delegate GetJumpTo_IZHandler ()
		{
			// _JniMarshal_PPIZ_V: int and boolean in, nothing out.
			if (cb_jumpTo_IZ == null)
				cb_jumpTo_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_V) n_JumpTo_IZ);
			return cb_jumpTo_IZ;
		}

		/// <summary>
		/// Trampoline for the two-argument jumpTo.
		/// </summary>
		static void n_JumpTo_IZ (IntPtr jnienv, IntPtr native__this, int page, bool withAnimation)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the two-argument overload with both values.
			__this.JumpTo (page, withAnimation);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='jumpTo' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("jumpTo", "(IZ)V", "GetJumpTo_IZHandler")]
		public virtual unsafe void JumpTo (int page, bool withAnimation)
		{
			// Key for jumpTo (IZ)V.
			const string __id = "jumpTo.(IZ)V";
			try {
				// Two slots, filled in signature order: page, then withAnimation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (page);
				__args [1] = new JniArgumentValue (withAnimation);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the LoadPages callback.
		/// </summary>
		static Delegate? cb_loadPages;
#pragma warning disable 0169
		/// <summary>
		/// Connector for loadPages.
		/// </summary>
		static Delegate GetLoadPagesHandler ()
		{
			// No-argument, no-result delegate.
			if (cb_loadPages == null)
				cb_loadPages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadPages);
			return cb_loadPages;
		}

		/// <summary>
		/// Trampoline for loadPages on a managed subclass.
		/// </summary>
		static void n_LoadPages (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so an override runs in place of the Java method.
			__this.LoadPages ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='loadPages' and count(parameter)=0]"
		[Register ("loadPages", "()V", "GetLoadPagesHandler")]
		public virtual unsafe void LoadPages ()
		{
			// Key for loadPages ()V.
			const string __id = "loadPages.()V";
			try {
				// Void invoke with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the MoveRelativeTo callback.
		/// </summary>
		static Delegate? cb_moveRelativeTo_FF;
#pragma warning disable 0169
		/// <summary>
		/// Connector for moveRelativeTo.
		/// </summary>
		static Delegate GetMoveRelativeTo_FFHandler ()
		{
			// _JniMarshal_PPFF_V: two floats in, nothing out.
			if (cb_moveRelativeTo_FF == null)
				cb_moveRelativeTo_FF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFF_V) n_MoveRelativeTo_FF);
			return cb_moveRelativeTo_FF;
		}

		/// <summary>
		/// Trampoline for moveRelativeTo; dx and dy arrive in signature order.
		/// </summary>
		static void n_MoveRelativeTo_FF (IntPtr jnienv, IntPtr native__this, float dx, float dy)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call with both deltas.
			__this.MoveRelativeTo (dx, dy);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='moveRelativeTo' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("moveRelativeTo", "(FF)V", "GetMoveRelativeTo_FFHandler")]
		public virtual unsafe void MoveRelativeTo (float dx, float dy)
		{
			// Key for moveRelativeTo (FF)V.
			const string __id = "moveRelativeTo.(FF)V";
			try {
				// Slot 0 holds dx and slot 1 holds dy; swapping them would move along the wrong
				// axis.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (dx);
				__args [1] = new JniArgumentValue (dy);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the two-float MoveTo callback.
		/// </summary>
		static Delegate? cb_moveTo_FF;
#pragma warning disable 0169
		/// <summary>
		/// Connector for moveTo (FF)V.
		/// </summary>
		static Delegate GetMoveTo_FFHandler ()
		{
			// Two floats in, nothing out.
			if (cb_moveTo_FF == null)
				cb_moveTo_FF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFF_V) n_MoveTo_FF);
			return cb_moveTo_FF;
		}

		/// <summary>
		/// Trampoline for the two-argument moveTo.
		/// </summary>
		static void n_MoveTo_FF (IntPtr jnienv, IntPtr native__this, float offsetX, float offsetY)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the two-argument overload.
			__this.MoveTo (offsetX, offsetY);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='moveTo' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("moveTo", "(FF)V", "GetMoveTo_FFHandler")]
		public virtual unsafe void MoveTo (float offsetX, float offsetY)
		{
			// Key for moveTo (FF)V; the three-argument form is a separate method ID.
			const string __id = "moveTo.(FF)V";
			try {
				// Slot 0 is offsetX and slot 1 is offsetY.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (offsetX);
				__args [1] = new JniArgumentValue (offsetY);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the MoveTo(float, float, bool) callback.
		/// </summary>
		static Delegate? cb_moveTo_FFZ;
#pragma warning disable 0169
		/// <summary>
		/// Connector for moveTo (FFZ)V.
		/// </summary>
		static Delegate GetMoveTo_FFZHandler ()
		{
			// _JniMarshal_PPFFZ_V: two floats and a boolean in, nothing out.
			if (cb_moveTo_FFZ == null)
				cb_moveTo_FFZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFFZ_V) n_MoveTo_FFZ);
			return cb_moveTo_FFZ;
		}

		/// <summary>
		/// Trampoline for the three-argument moveTo.
		/// </summary>
		static void n_MoveTo_FFZ (IntPtr jnienv, IntPtr native__this, float offsetX, float offsetY, bool moveHandle)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the three-argument overload with all values.
			__this.MoveTo (offsetX, offsetY, moveHandle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='moveTo' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='boolean']]"
		[Register ("moveTo", "(FFZ)V", "GetMoveTo_FFZHandler")]
		public virtual unsafe void MoveTo (float offsetX, float offsetY, bool moveHandle)
		{
			// Key for moveTo (FFZ)V.
			const string __id = "moveTo.(FFZ)V";
			try {
				// Three slots in signature order: offsetX, offsetY, moveHandle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (offsetX);
				__args [1] = new JniArgumentValue (offsetY);
				__args [2] = new JniArgumentValue (moveHandle);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the OnBitmapRendered callback.
		/// </summary>
		static Delegate? cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onBitmapRendered.
		/// </summary>
		static Delegate GetOnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_Handler ()
		{
			// _JniMarshal_PPL_V: one reference in, nothing out.
			if (cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ == null)
				cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_);
			return cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_;
		}

		/// <summary>
		/// Java calls this for onBitmapRendered on a managed subclass; the PagePart arrives as a
		/// reference.
		/// </summary>
		static void n_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ (IntPtr jnienv, IntPtr native__this, IntPtr native_part)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the PagePart without taking over the reference; a null from Java passes
			// through the ! as null.
			var part = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.PagePart> (native_part, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so an override sees each part passed from Java.
			__this.OnBitmapRendered (part);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='onBitmapRendered' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.model.PagePart']]"
		[Register ("onBitmapRendered", "(Lcom/github/evdalix/pdfviewer/model/PagePart;)V", "GetOnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_Handler")]
		public virtual unsafe void OnBitmapRendered (global::Com.Github.Evdalix.Pdfviewer.Model.PagePart? part)
		{
			// Key for onBitmapRendered, which takes com/github/evdalix/pdfviewer/model/PagePart.
			const string __id = "onBitmapRendered.(Lcom/github/evdalix/pdfviewer/model/PagePart;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null part is sent as a JNI null reference.
				__args [0] = new JniArgumentValue ((part == null) ? IntPtr.Zero : ((global::Java.Lang.Object) part).Handle);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the PagePart wrapper alive until Java returns.
				GC.KeepAlive (part);
			}
		}
		/// <summary>
		/// Cache for the Recycle callback.
		/// </summary>
		static Delegate? cb_recycle;
#pragma warning disable 0169
		/// <summary>
		/// Connector for recycle.
		/// </summary>
		static Delegate GetRecycleHandler ()
		{
			// No-argument, no-result delegate.
			if (cb_recycle == null)
				cb_recycle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Recycle);
			return cb_recycle;
		}

		/// <summary>
		/// Trampoline for recycle on a managed subclass.
		/// </summary>
		static void n_Recycle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so an override runs when Java calls recycle.
			__this.Recycle ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='recycle' and count(parameter)=0]"
		[Register ("recycle", "()V", "GetRecycleHandler")]
		public virtual unsafe void Recycle ()
		{
			// Key for recycle ()V; IsRecycled reads the resulting state.
			const string __id = "recycle.()V";
			try {
				// Void invoke with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the ResetZoom callback.
		/// </summary>
		static Delegate? cb_resetZoom;
#pragma warning disable 0169
		/// <summary>
		/// Connector for resetZoom.
		/// </summary>
		static Delegate GetResetZoomHandler ()
		{
			// No-argument, no-result delegate.
			if (cb_resetZoom == null)
				cb_resetZoom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetZoom);
			return cb_resetZoom;
		}

		/// <summary>
		/// Trampoline for resetZoom.
		/// </summary>
		static void n_ResetZoom (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call.
			__this.ResetZoom ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='resetZoom' and count(parameter)=0]"
		[Register ("resetZoom", "()V", "GetResetZoomHandler")]
		public virtual unsafe void ResetZoom ()
		{
			// Key for resetZoom ()V.
			const string __id = "resetZoom.()V";
			try {
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the ResetZoomWithAnimation callback.
		/// </summary>
		static Delegate? cb_resetZoomWithAnimation;
#pragma warning disable 0169
		/// <summary>
		/// Connector for resetZoomWithAnimation.
		/// </summary>
		static Delegate GetResetZoomWithAnimationHandler ()
		{
			// No-argument, no-result delegate.
			if (cb_resetZoomWithAnimation == null)
				cb_resetZoomWithAnimation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetZoomWithAnimation);
			return cb_resetZoomWithAnimation;
		}

		/// <summary>
		/// Trampoline for resetZoomWithAnimation.
		/// </summary>
		static void n_ResetZoomWithAnimation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call.
			__this.ResetZoomWithAnimation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='resetZoomWithAnimation' and count(parameter)=0]"
		[Register ("resetZoomWithAnimation", "()V", "GetResetZoomWithAnimationHandler")]
		public virtual unsafe void ResetZoomWithAnimation ()
		{
			// Key for resetZoomWithAnimation ()V, a separate Java method from resetZoom.
			const string __id = "resetZoomWithAnimation.()V";
			try {
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the two-argument setPositionOffset callback, separate from the PositionOffset
		/// setter's cache.
		/// </summary>
		static Delegate? cb_setPositionOffset_FZ;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setPositionOffset (FZ)V.
		/// </summary>
		static Delegate GetSetPositionOffset_FZHandler ()
		{
			// _JniMarshal_PPFZ_V: a float and a boolean in, nothing out.
			if (cb_setPositionOffset_FZ == null)
				cb_setPositionOffset_FZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFZ_V) n_SetPositionOffset_FZ);
			return cb_setPositionOffset_FZ;
		}

		/// <summary>
		/// Trampoline for the two-argument setPositionOffset.
		/// </summary>
		static void n_SetPositionOffset_FZ (IntPtr jnienv, IntPtr native__this, float progress, bool moveHandle)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the SetPositionOffset method, not the property setter, because the Java
			// signatures differ.
			__this.SetPositionOffset (progress, moveHandle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='setPositionOffset' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='boolean']]"
		[Register ("setPositionOffset", "(FZ)V", "GetSetPositionOffset_FZHandler")]
		public virtual unsafe void SetPositionOffset (float progress, bool moveHandle)
		{
			// Key for setPositionOffset (FZ)V; the property setter uses (F)V.
			const string __id = "setPositionOffset.(FZ)V";
			try {
				// Two slots: progress, then moveHandle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (progress);
				__args [1] = new JniArgumentValue (moveHandle);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the StopFling callback.
		/// </summary>
		static Delegate? cb_stopFling;
#pragma warning disable 0169
		/// <summary>
		/// Connector for stopFling.
		/// </summary>
		static Delegate GetStopFlingHandler ()
		{
			// No-argument, no-result delegate.
			if (cb_stopFling == null)
				cb_stopFling = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopFling);
			return cb_stopFling;
		}

		/// <summary>
		/// Trampoline for stopFling.
		/// </summary>
		static void n_StopFling (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call.
			__this.StopFling ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='stopFling' and count(parameter)=0]"
		[Register ("stopFling", "()V", "GetStopFlingHandler")]
		public virtual unsafe void StopFling ()
		{
			// Key for stopFling ()V.
			const string __id = "stopFling.()V";
			try {
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the ToCurrentScale callback.
		/// </summary>
		static Delegate? cb_toCurrentScale_F;
#pragma warning disable 0169
		/// <summary>
		/// Connector for toCurrentScale.
		/// </summary>
		static Delegate GetToCurrentScale_FHandler ()
		{
			// _JniMarshal_PPF_F: float in, float out, matching (F)F.
			if (cb_toCurrentScale_F == null)
				cb_toCurrentScale_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_F) n_ToCurrentScale_F);
			return cb_toCurrentScale_F;
		}

		/// <summary>
		/// Trampoline for toCurrentScale on a managed subclass.
		/// </summary>
		static float n_ToCurrentScale_F (IntPtr jnienv, IntPtr native__this, float size)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call; the override's result goes back to Java.
			return __this.ToCurrentScale (size);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='toCurrentScale' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("toCurrentScale", "(F)F", "GetToCurrentScale_FHandler")]
		public virtual unsafe float ToCurrentScale (float size)
		{
			// Key for toCurrentScale (F)F.
			const string __id = "toCurrentScale.(F)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The input size goes into the single slot.
				__args [0] = new JniArgumentValue (size);
				// Returns the float Java computes; the managed side does no arithmetic of its own.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}
		/// <summary>
		/// Cache for the ToRealScale callback.
		/// </summary>
		static Delegate? cb_toRealScale_F;
#pragma warning disable 0169
		/// <summary>
		/// Connector for toRealScale.
		/// </summary>
		static Delegate GetToRealScale_FHandler ()
		{
			// Float-in, float-out delegate.
			if (cb_toRealScale_F == null)
				cb_toRealScale_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_F) n_ToRealScale_F);
			return cb_toRealScale_F;
		}

		/// <summary>
		/// Trampoline for toRealScale.
		/// </summary>
		static float n_ToRealScale_F (IntPtr jnienv, IntPtr native__this, float size)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call returning the override's result.
			return __this.ToRealScale (size);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='toRealScale' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("toRealScale", "(F)F", "GetToRealScale_FHandler")]
		public virtual unsafe float ToRealScale (float size)
		{
			// Key for toRealScale (F)F; it has the same shape as toCurrentScale but is a separate
			// Java method.
			const string __id = "toRealScale.(F)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The input size goes into the single slot.
				__args [0] = new JniArgumentValue (size);
				// Returns Java's result unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}
		/// <summary>
		/// Cache for the UseBestQuality callback.
		/// </summary>
		static Delegate? cb_useBestQuality_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for useBestQuality.
		/// </summary>
		static Delegate GetUseBestQuality_ZHandler ()
		{
			// Boolean-in, void-out delegate.
			if (cb_useBestQuality_Z == null)
				cb_useBestQuality_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_UseBestQuality_Z);
			return cb_useBestQuality_Z;
		}

		/// <summary>
		/// Trampoline for useBestQuality.
		/// </summary>
		static void n_UseBestQuality_Z (IntPtr jnienv, IntPtr native__this, bool bestQuality)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call carrying the flag.
			__this.UseBestQuality (bestQuality);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='useBestQuality' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("useBestQuality", "(Z)V", "GetUseBestQuality_ZHandler")]
		public virtual unsafe void UseBestQuality (bool bestQuality)
		{
			// Key for useBestQuality (Z)V; IsBestQuality reads the setting back.
			const string __id = "useBestQuality.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag goes into the single slot.
				__args [0] = new JniArgumentValue (bestQuality);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the ZoomCenteredRelativeTo callback.
		/// </summary>
		static Delegate? cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for zoomCenteredRelativeTo.
		/// </summary>
		static Delegate GetZoomCenteredRelativeTo_FLandroid_graphics_PointF_Handler ()
		{
			// _JniMarshal_PPFL_V: a float and a reference in, nothing out.
			if (cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_ == null)
				cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFL_V) n_ZoomCenteredRelativeTo_FLandroid_graphics_PointF_);
			return cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_;
		}

		/// <summary>
		/// Trampoline for zoomCenteredRelativeTo; the pivot arrives as an android.graphics.PointF
		/// reference.
		/// </summary>
		static void n_ZoomCenteredRelativeTo_FLandroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, float dzoom, IntPtr native_pivot)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the PointF without taking over the reference.
			var pivot = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_pivot, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call with the zoom change and pivot.
			__this.ZoomCenteredRelativeTo (dzoom, pivot);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='zoomCenteredRelativeTo' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.graphics.PointF']]"
		[Register ("zoomCenteredRelativeTo", "(FLandroid/graphics/PointF;)V", "GetZoomCenteredRelativeTo_FLandroid_graphics_PointF_Handler")]
		public virtual unsafe void ZoomCenteredRelativeTo (float dzoom, global::Android.Graphics.PointF? pivot)
		{
			// Key for zoomCenteredRelativeTo, which takes a float and android/graphics/PointF.
			const string __id = "zoomCenteredRelativeTo.(FLandroid/graphics/PointF;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 is the float dzoom.
				__args [0] = new JniArgumentValue (dzoom);
				// Slot 1 is the pivot's handle, or a JNI null reference for a null pivot.
				__args [1] = new JniArgumentValue ((pivot == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pivot).Handle);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the PointF wrapper alive until Java returns.
				GC.KeepAlive (pivot);
			}
		}
		/// <summary>
		/// Cache for the ZoomCenteredTo callback.
		/// </summary>
		static Delegate? cb_zoomCenteredTo_FLandroid_graphics_PointF_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for zoomCenteredTo.
		/// </summary>
		static Delegate GetZoomCenteredTo_FLandroid_graphics_PointF_Handler ()
		{
			// Float-and-reference-in, void-out delegate.
			if (cb_zoomCenteredTo_FLandroid_graphics_PointF_ == null)
				cb_zoomCenteredTo_FLandroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFL_V) n_ZoomCenteredTo_FLandroid_graphics_PointF_);
			return cb_zoomCenteredTo_FLandroid_graphics_PointF_;
		}

		/// <summary>
		/// Trampoline for zoomCenteredTo.
		/// </summary>
		static void n_ZoomCenteredTo_FLandroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, float zoom, IntPtr native_pivot)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming PointF pivot without taking over the reference.
			var pivot = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_pivot, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call with the zoom and pivot.
			__this.ZoomCenteredTo (zoom, pivot);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='zoomCenteredTo' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.graphics.PointF']]"
		[Register ("zoomCenteredTo", "(FLandroid/graphics/PointF;)V", "GetZoomCenteredTo_FLandroid_graphics_PointF_Handler")]
		public virtual unsafe void ZoomCenteredTo (float zoom, global::Android.Graphics.PointF? pivot)
		{
			// Key for zoomCenteredTo; same signature shape as zoomCenteredRelativeTo, different
			// Java method.
			const string __id = "zoomCenteredTo.(FLandroid/graphics/PointF;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 holds the zoom value.
				__args [0] = new JniArgumentValue (zoom);
				// Slot 1 holds the pivot handle, or a null reference.
				__args [1] = new JniArgumentValue ((pivot == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pivot).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the PointF wrapper reachable until the call returns.
				GC.KeepAlive (pivot);
			}
		}
		/// <summary>
		/// Cache for the ZoomTo callback.
		/// </summary>
		static Delegate? cb_zoomTo_F;
#pragma warning disable 0169
		/// <summary>
		/// Connector for zoomTo.
		/// </summary>
		static Delegate GetZoomTo_FHandler ()
		{
			// One float in, nothing out.
			if (cb_zoomTo_F == null)
				cb_zoomTo_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_ZoomTo_F);
			return cb_zoomTo_F;
		}

		/// <summary>
		/// Trampoline for zoomTo.
		/// </summary>
		static void n_ZoomTo_F (IntPtr jnienv, IntPtr native__this, float zoom)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call with the zoom value.
			__this.ZoomTo (zoom);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='zoomTo' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("zoomTo", "(F)V", "GetZoomTo_FHandler")]
		public virtual unsafe void ZoomTo (float zoom)
		{
			// Key for zoomTo (F)V.
			const string __id = "zoomTo.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value is passed as given; this side does not clamp it to MinZoom and
				// MaxZoom.
				__args [0] = new JniArgumentValue (zoom);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the one-argument ZoomWithAnimation callback.
		/// </summary>
		static Delegate? cb_zoomWithAnimation_F;
#pragma warning disable 0169
		/// <summary>
		/// Connector for zoomWithAnimation (F)V.
		/// </summary>
		static Delegate GetZoomWithAnimation_FHandler ()
		{
			// One float in, nothing out.
			if (cb_zoomWithAnimation_F == null)
				cb_zoomWithAnimation_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_ZoomWithAnimation_F);
			return cb_zoomWithAnimation_F;
		}

		/// <summary>
		/// Trampoline for the one-argument zoomWithAnimation.
		/// </summary>
		static void n_ZoomWithAnimation_F (IntPtr jnienv, IntPtr native__this, float scale)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the one-argument overload.
			__this.ZoomWithAnimation (scale);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='zoomWithAnimation' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("zoomWithAnimation", "(F)V", "GetZoomWithAnimation_FHandler")]
		public virtual unsafe void ZoomWithAnimation (float scale)
		{
			// Key for zoomWithAnimation (F)V; the three-float overload has its own key and cache.
			const string __id = "zoomWithAnimation.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Slot 0 holds the scale.
				__args [0] = new JniArgumentValue (scale);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cache for the three-float ZoomWithAnimation callback.
		/// </summary>
		static Delegate? cb_zoomWithAnimation_FFF;
#pragma warning disable 0169
		/// <summary>
		/// Connector for zoomWithAnimation (FFF)V.
		/// </summary>
		static Delegate GetZoomWithAnimation_FFFHandler ()
		{
			// _JniMarshal_PPFFF_V: three floats in, nothing out.
			if (cb_zoomWithAnimation_FFF == null)
				cb_zoomWithAnimation_FFF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFFF_V) n_ZoomWithAnimation_FFF);
			return cb_zoomWithAnimation_FFF;
		}

		/// <summary>
		/// Trampoline for the three-argument zoomWithAnimation.
		/// </summary>
		static void n_ZoomWithAnimation_FFF (IntPtr jnienv, IntPtr native__this, float centerX, float centerY, float scale)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the three-argument overload in the same parameter order.
			__this.ZoomWithAnimation (centerX, centerY, scale);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='zoomWithAnimation' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("zoomWithAnimation", "(FFF)V", "GetZoomWithAnimation_FFFHandler")]
		public virtual unsafe void ZoomWithAnimation (float centerX, float centerY, float scale)
		{
			// Key for zoomWithAnimation (FFF)V.
			const string __id = "zoomWithAnimation.(FFF)V";
			try {
				// Three slots in signature order: centerX, centerY, then scale. The scale is last
				// here but first in the one-argument overload.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (centerX);
				__args [1] = new JniArgumentValue (centerY);
				__args [2] = new JniArgumentValue (scale);
				// Void invoke.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Member table for every call in PDFView: it maps the JNI class name to the managed type
		/// and caches method IDs under the keys in the __id constants. It is static readonly, so
		/// all instances share it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/PDFView", typeof (global::Com.Github.Evdalix.Pdfviewer.PDFView));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']"
		[Register ("com/github/evdalix/pdfviewer/PDFView$Configurator", DoNotGenerateAcw=true)]
		public class Configurator : global::Java.Lang.Object
		{
			/// <summary>
			/// Class handle for the Java PDFView$Configurator class. Inside Configurator the name
			/// _members refers to the nested class's own field and hides the outer one, so this
			/// reads the configurator's table.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the runtime the configurator's member table for JNI lookups on this peer.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class for choosing virtual or non-virtual dispatch on configurator calls.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type paired with ThresholdClass; it is typeof(Configurator).
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor, protected and taking a JNI reference, so managed code gets a
			/// Configurator from PDFView's From* methods or from a chained call, not with new.
			/// </summary>
			protected Configurator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Callback cache for DefaultPage; like every Configurator cache it is separate from
			/// PDFView's fields.
			/// </summary>
			static Delegate? cb_defaultPage_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for defaultPage.
			/// </summary>
			static Delegate GetDefaultPage_IHandler ()
			{
				// _JniMarshal_PPI_L: one int in, a reference out, because each configurator setter
				// returns the configurator.
				if (cb_defaultPage_I == null)
					cb_defaultPage_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_DefaultPage_I);
				return cb_defaultPage_I;
			}

			/// <summary>
			/// Java calls this for defaultPage on a managed Configurator subclass.
			/// </summary>
			static IntPtr n_DefaultPage_I (IntPtr jnienv, IntPtr native__this, int defaultPage)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the override's configurator as a new local reference, so the Java call
				// chain can go on.
				return JNIEnv.ToLocalJniHandle (__this.DefaultPage (defaultPage));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='defaultPage' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("defaultPage", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetDefaultPage_IHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? DefaultPage (int defaultPage)
			{
				// Key for defaultPage (I) returning PDFView$Configurator.
				const string __id = "defaultPage.(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Page index passed as given.
					__args [0] = new JniArgumentValue (defaultPage);
					// Object invoke; the result is the configurator to use for the next call in
					// the chain.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// If Java returns the same object, GetObject hands back the managed wrapper
					// already registered for it rather than a new one.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			/// <summary>
			/// Same field name as PDFView's cache but a different static field in a different
			/// class, holding a delegate that returns a reference.
			/// </summary>
			static Delegate? cb_enableAnnotationRendering_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the configurator's enableAnnotationRendering.
			/// </summary>
			static Delegate GetEnableAnnotationRendering_ZHandler ()
			{
				// _JniMarshal_PPZ_L: boolean in, reference out. PDFView's method with the same
				// Java name uses PPZ_V.
				if (cb_enableAnnotationRendering_Z == null)
					cb_enableAnnotationRendering_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_EnableAnnotationRendering_Z);
				return cb_enableAnnotationRendering_Z;
			}

			/// <summary>
			/// Trampoline for the chaining enableAnnotationRendering.
			/// </summary>
			static IntPtr n_EnableAnnotationRendering_Z (IntPtr jnienv, IntPtr native__this, bool annotationRendering)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the override's configurator as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.EnableAnnotationRendering (annotationRendering));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='enableAnnotationRendering' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("enableAnnotationRendering", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableAnnotationRendering_ZHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? EnableAnnotationRendering (bool annotationRendering)
			{
				// Key that includes the return type, which is what tells it apart from PDFView's
				// enableAnnotationRendering (Z)V.
				const string __id = "enableAnnotationRendering.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The flag goes into the single slot.
					__args [0] = new JniArgumentValue (annotationRendering);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the configurator returned for chaining.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			/// <summary>
			/// Callback cache for the configurator's EnableAntialiasing.
			/// </summary>
			static Delegate? cb_enableAntialiasing_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector for enableAntialiasing on the configurator.
			/// </summary>
			static Delegate GetEnableAntialiasing_ZHandler ()
			{
				// Boolean-in, reference-out delegate.
				if (cb_enableAntialiasing_Z == null)
					cb_enableAntialiasing_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_EnableAntialiasing_Z);
				return cb_enableAntialiasing_Z;
			}

			/// <summary>
			/// Trampoline for the chaining enableAntialiasing.
			/// </summary>
			static IntPtr n_EnableAntialiasing_Z (IntPtr jnienv, IntPtr native__this, bool antialiasing)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the next configurator in the chain to Java.
				return JNIEnv.ToLocalJniHandle (__this.EnableAntialiasing (antialiasing));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='enableAntialiasing' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("enableAntialiasing", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableAntialiasing_ZHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? EnableAntialiasing (bool antialiasing)
			{
				// Key for enableAntialiasing returning the configurator.
				const string __id = "enableAntialiasing.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The flag goes into the single slot.
					__args [0] = new JniArgumentValue (antialiasing);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			/// <summary>
			/// Callback cache for the configurator's EnableDoubletap.
			/// </summary>
			static Delegate? cb_enableDoubletap_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector for enableDoubletap on the configurator.
			/// </summary>
			static Delegate GetEnableDoubletap_ZHandler ()
			{
				// Boolean-in, reference-out delegate.
				if (cb_enableDoubletap_Z == null)
					cb_enableDoubletap_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_EnableDoubletap_Z);
				return cb_enableDoubletap_Z;
			}

			/// <summary>
			/// Trampoline for the chaining enableDoubletap.
			/// </summary>
			static IntPtr n_EnableDoubletap_Z (IntPtr jnienv, IntPtr native__this, bool enableDoubletap)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.EnableDoubletap (enableDoubletap));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='enableDoubletap' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("enableDoubletap", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableDoubletap_ZHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? EnableDoubletap (bool enableDoubletap)
			{
				// Key for enableDoubletap returning the configurator.
				const string __id = "enableDoubletap.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The flag goes into the single slot.
					__args [0] = new JniArgumentValue (enableDoubletap);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			/// <summary>
			/// Callback cache for the configurator's EnableSwipe.
			/// </summary>
			static Delegate? cb_enableSwipe_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector for enableSwipe on the configurator.
			/// </summary>
			static Delegate GetEnableSwipe_ZHandler ()
			{
				// Boolean-in, reference-out delegate.
				if (cb_enableSwipe_Z == null)
					cb_enableSwipe_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_EnableSwipe_Z);
				return cb_enableSwipe_Z;
			}

			/// <summary>
			/// Trampoline for the chaining enableSwipe.
			/// </summary>
			static IntPtr n_EnableSwipe_Z (IntPtr jnienv, IntPtr native__this, bool enableSwipe)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator to Java.
				return JNIEnv.ToLocalJniHandle (__this.EnableSwipe (enableSwipe));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='enableSwipe' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("enableSwipe", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableSwipe_ZHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? EnableSwipe (bool enableSwipe)
			{
				// Key for enableSwipe returning the configurator.
				const string __id = "enableSwipe.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The flag goes into the single slot.
					__args [0] = new JniArgumentValue (enableSwipe);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			/// <summary>
			/// Callback cache for the configurator's InvalidPageColor.
			/// </summary>
			static Delegate? cb_invalidPageColor_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for invalidPageColor.
			/// </summary>
			static Delegate GetInvalidPageColor_IHandler ()
			{
				// Int-in, reference-out delegate.
				if (cb_invalidPageColor_I == null)
					cb_invalidPageColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_InvalidPageColor_I);
				return cb_invalidPageColor_I;
			}

			/// <summary>
			/// Trampoline for the chaining invalidPageColor; the int arrives unchanged.
			/// </summary>
			static IntPtr n_InvalidPageColor_I (IntPtr jnienv, IntPtr native__this, int invalidPageColor)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.InvalidPageColor (invalidPageColor));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='invalidPageColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("invalidPageColor", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetInvalidPageColor_IHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? InvalidPageColor (int invalidPageColor)
			{
				// Key for invalidPageColor (I) returning the configurator;
				// PDFView.InvalidPageColor is a getter with signature ()I.
				const string __id = "invalidPageColor.(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int goes into the single slot as given.
					__args [0] = new JniArgumentValue (invalidPageColor);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			/// <summary>
			/// Callback cache for Load.
			/// </summary>
			static Delegate? cb_load;
#pragma warning disable 0169
			/// <summary>
			/// Connector for load.
			/// </summary>
			static Delegate GetLoadHandler ()
			{
				// No-argument, no-result delegate; Load is the only configurator method here that
				// returns nothing.
				if (cb_load == null)
					cb_load = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Load);
				return cb_load;
			}

			/// <summary>
			/// Trampoline for load on a managed subclass.
			/// </summary>
			static void n_Load (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Virtual call, so an override runs when Java calls load.
				__this.Load ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='load' and count(parameter)=0]"
			[Register ("load", "()V", "GetLoadHandler")]
			public virtual unsafe void Load ()
			{
				// Key for load ()V. Because it returns no configurator, nothing can be chained
				// after it, so it has to be the last call.
				const string __id = "load.()V";
				try {
					// Void invoke with no arguments.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
			/// <summary>
			/// Callback cache for OnDraw.
			/// </summary>
			static Delegate? cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onDraw.
			/// </summary>
			static Delegate GetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
			{
				// Reference-in, reference-out delegate: a listener in, the configurator out.
				if (cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
					cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
				return cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			}

			/// <summary>
			/// Trampoline for onDraw on a managed Configurator subclass.
			/// </summary>
			static IntPtr n_OnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDrawListener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming listener as IOnDrawListener without taking over the
				// reference.
				var onDrawListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_onDrawListener, JniHandleOwnership.DoNotTransfer)!;
				// Returns the override's configurator as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.OnDraw (onDrawListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onDraw' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnDrawListener']]"
			[Register ("onDraw", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnDraw (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener? onDrawListener)
			{
				// Key for onDraw, which takes
				// com/github/evdalix/pdfviewer/listener/OnDrawListener.
				const string __id = "onDraw.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The listener must derive from Java.Lang.Object for this cast to work; a null
					// listener is sent as a JNI null reference.
					__args [0] = new JniArgumentValue ((onDrawListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onDrawListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener wrapper alive until Java returns.
					GC.KeepAlive (onDrawListener);
				}
			}
			/// <summary>
			/// Callback cache for OnDrawAll.
			/// </summary>
			static Delegate? cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onDrawAll.
			/// </summary>
			static Delegate GetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
			{
				// Reference-in, reference-out delegate.
				if (cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
					cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
				return cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			}

			/// <summary>
			/// Trampoline for onDrawAll; it takes the same listener type as onDraw.
			/// </summary>
			static IntPtr n_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDrawAllListener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming IOnDrawListener reference.
				var onDrawAllListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_onDrawAllListener, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.OnDrawAll (onDrawAllListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onDrawAll' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnDrawListener']]"
			[Register ("onDrawAll", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnDrawAll (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener? onDrawAllListener)
			{
				// Key for onDrawAll; the parameter type matches onDraw but the Java method is
				// different.
				const string __id = "onDrawAll.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Same null handling and cast requirement as OnDraw.
					__args [0] = new JniArgumentValue ((onDrawAllListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onDrawAllListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener wrapper alive until Java returns.
					GC.KeepAlive (onDrawAllListener);
				}
			}
			/// <summary>
			/// Callback cache for OnError.
			/// </summary>
			static Delegate? cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onError.
			/// </summary>
			static Delegate GetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler ()
			{
				// Reference-in, reference-out delegate.
				if (cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ == null)
					cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_);
				return cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
			}

			/// <summary>
			/// Trampoline for onError on a managed subclass.
			/// </summary>
			static IntPtr n_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onErrorListener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming IOnErrorListener reference.
				var onErrorListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (native_onErrorListener, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.OnError (onErrorListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnErrorListener']]"
			[Register ("onError", "(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnError (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener? onErrorListener)
			{
				// Key for onError, which takes the OnErrorListener type.
				const string __id = "onError.(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener is sent as a JNI null reference.
					__args [0] = new JniArgumentValue ((onErrorListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onErrorListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener wrapper alive until Java returns.
					GC.KeepAlive (onErrorListener);
				}
			}
			/// <summary>
			/// Callback cache for OnLoad.
			/// </summary>
			static Delegate? cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onLoad.
			/// </summary>
			static Delegate GetOnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler ()
			{
				// Reference-in, reference-out delegate.
				if (cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ == null)
					cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_);
				return cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
			}

			/// <summary>
			/// Trampoline for onLoad on a managed subclass.
			/// </summary>
			static IntPtr n_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onLoadCompleteListener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming IOnLoadCompleteListener reference.
				var onLoadCompleteListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener> (native_onLoadCompleteListener, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.OnLoad (onLoadCompleteListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onLoad' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnLoadCompleteListener']]"
			[Register ("onLoad", "(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnLoad (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener? onLoadCompleteListener)
			{
				// Key for onLoad; the Java method is onLoad but its parameter type is
				// OnLoadCompleteListener.
				const string __id = "onLoad.(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener is sent as a JNI null reference.
					__args [0] = new JniArgumentValue ((onLoadCompleteListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onLoadCompleteListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener wrapper alive until Java returns.
					GC.KeepAlive (onLoadCompleteListener);
				}
			}
			/// <summary>
			/// Callback cache for OnPageChange.
			/// </summary>
			static Delegate? cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onPageChange.
			/// </summary>
			static Delegate GetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler ()
			{
				// Reference-in, reference-out delegate.
				if (cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ == null)
					cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_);
				return cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
			}

			/// <summary>
			/// Trampoline for onPageChange.
			/// </summary>
			static IntPtr n_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageChangeListener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming IOnPageChangeListener reference.
				var onPageChangeListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener> (native_onPageChangeListener, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.OnPageChange (onPageChangeListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onPageChange' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageChangeListener']]"
			[Register ("onPageChange", "(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnPageChange (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener? onPageChangeListener)
			{
				// Key for onPageChange, which takes OnPageChangeListener.
				const string __id = "onPageChange.(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener is sent as a JNI null reference.
					__args [0] = new JniArgumentValue ((onPageChangeListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onPageChangeListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener wrapper alive until Java returns.
					GC.KeepAlive (onPageChangeListener);
				}
			}
			/// <summary>
			/// Callback cache for OnPageError.
			/// </summary>
			static Delegate? cb_onPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onPageError.
			/// </summary>
			static Delegate GetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler ()
			{
				// Reference-in, reference-out delegate.
				if (cb_onPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ == null)
					cb_onPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_);
				return cb_onPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_;
			}

			/// <summary>
			/// Trampoline for onPageError.
			/// </summary>
			static IntPtr n_OnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageErrorListener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming IOnPageErrorListener reference.
				var onPageErrorListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener> (native_onPageErrorListener, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.OnPageError (onPageErrorListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onPageError' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageErrorListener']]"
			[Register ("onPageError", "(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnPageError (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener? onPageErrorListener)
			{
				// Key for onPageError; it is separate from onError and takes OnPageErrorListener.
				const string __id = "onPageError.(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener is sent as a JNI null reference.
					__args [0] = new JniArgumentValue ((onPageErrorListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onPageErrorListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener wrapper alive until Java returns.
					GC.KeepAlive (onPageErrorListener);
				}
			}
			/// <summary>
			/// Callback cache for OnPageScroll.
			/// </summary>
			static Delegate? cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onPageScroll.
			/// </summary>
			static Delegate GetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler ()
			{
				// Reference-in, reference-out delegate.
				if (cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ == null)
					cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_);
				return cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
			}

			/// <summary>
			/// Trampoline for onPageScroll.
			/// </summary>
			static IntPtr n_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageScrollListener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming IOnPageScrollListener reference.
				var onPageScrollListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener> (native_onPageScrollListener, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.OnPageScroll (onPageScrollListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onPageScroll' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageScrollListener']]"
			[Register ("onPageScroll", "(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnPageScroll (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener? onPageScrollListener)
			{
				// Key for onPageScroll, which takes OnPageScrollListener.
				const string __id = "onPageScroll.(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener is sent as a JNI null reference.
					__args [0] = new JniArgumentValue ((onPageScrollListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onPageScrollListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener wrapper alive until Java returns.
					GC.KeepAlive (onPageScrollListener);
				}
			}
			/// <summary>
			/// Callback cache for OnRender.
			/// </summary>
			static Delegate? cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onRender.
			/// </summary>
			static Delegate GetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler ()
			{
				// Reference-in, reference-out delegate.
				if (cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ == null)
					cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_);
				return cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
			}

			/// <summary>
			/// Trampoline for onRender.
			/// </summary>
			static IntPtr n_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onRenderListener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming IOnRenderListener reference.
				var onRenderListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener> (native_onRenderListener, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.OnRender (onRenderListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onRender' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnRenderListener']]"
			[Register ("onRender", "(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnRender (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener? onRenderListener)
			{
				// Key for onRender, which takes OnRenderListener.
				const string __id = "onRender.(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener is sent as a JNI null reference.
					__args [0] = new JniArgumentValue ((onRenderListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onRenderListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener wrapper alive until Java returns.
					GC.KeepAlive (onRenderListener);
				}
			}
			/// <summary>
			/// Callback cache for OnTap.
			/// </summary>
			static Delegate? cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for onTap.
			/// </summary>
			static Delegate GetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler ()
			{
				// Reference-in, reference-out delegate.
				if (cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ == null)
					cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_);
				return cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
			}

			/// <summary>
			/// Trampoline for onTap.
			/// </summary>
			static IntPtr n_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onTapListener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming IOnTapListener reference.
				var onTapListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener> (native_onTapListener, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.OnTap (onTapListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onTap' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnTapListener']]"
			[Register ("onTap", "(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnTap (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener? onTapListener)
			{
				// Key for onTap, which takes OnTapListener.
				const string __id = "onTap.(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener is sent as a JNI null reference.
					__args [0] = new JniArgumentValue ((onTapListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onTapListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener wrapper alive until Java returns.
					GC.KeepAlive (onTapListener);
				}
			}
			/// <summary>
			/// Callback cache for Pages; arrayI records the int[] parameter.
			/// </summary>
			static Delegate? cb_pages_arrayI;
#pragma warning disable 0169
			/// <summary>
			/// Connector for pages.
			/// </summary>
			static Delegate GetPages_arrayIHandler ()
			{
				// Reference-in, reference-out delegate; the int array arrives as a JNI reference.
				if (cb_pages_arrayI == null)
					cb_pages_arrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Pages_arrayI);
				return cb_pages_arrayI;
			}

			/// <summary>
			/// Trampoline for pages on a managed subclass.
			/// </summary>
			static IntPtr n_Pages_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_pageNumbers)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java int[] into a managed int[] without taking over the Java
				// reference.
				var pageNumbers = (int[]?) JNIEnv.GetArray (native_pageNumbers, JniHandleOwnership.DoNotTransfer, typeof (int));
				// Calls the override and holds its configurator reference until the copy-back is
				// done.
				var __ret = JNIEnv.ToLocalJniHandle (__this.Pages (pageNumbers));
				// Copies any changes the override made back into the Java array; skipped when Java
				// passed null.
				if (pageNumbers != null)
					JNIEnv.CopyArray (pageNumbers, native_pageNumbers);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='pages' and count(parameter)=1 and parameter[1][@type='int[]']]"
			[Register ("pages", "([I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPages_arrayIHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? Pages (params int[]? pageNumbers)
			{
				// Because of params, Pages(0, 2, 4) arrives as the array {0, 2, 4} and is copied
				// into a new Java int[] of length 3. Pages() with no arguments gives an empty
				// array, not null, so a zero-length Java array is sent.
				IntPtr native_pageNumbers = global::Android.Runtime.JNIEnv.NewArray (pageNumbers);
				const string __id = "pages.([I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The array reference goes into the single slot.
					__args [0] = new JniArgumentValue (native_pageNumbers);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Only a non-null array has contents to copy back and a local reference to
					// release.
					if (pageNumbers != null) {
						// Copies the Java array back into the caller's int[], so a change made on
						// the Java side also appears in the managed array.
						JNIEnv.CopyArray (native_pageNumbers, pageNumbers);
						// Releases the Java array's local reference after the copy-back.
						JNIEnv.DeleteLocalRef (native_pageNumbers);
					}
					// Keeps the managed array reachable until the copy-back has finished.
					global::System.GC.KeepAlive (pageNumbers);
				}
			}
			/// <summary>
			/// Callback cache for Password.
			/// </summary>
			static Delegate? cb_password_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for password.
			/// </summary>
			static Delegate GetPassword_Ljava_lang_String_Handler ()
			{
				// Reference-in, reference-out delegate; the password arrives as a Java string
				// reference.
				if (cb_password_Ljava_lang_String_ == null)
					cb_password_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Password_Ljava_lang_String_);
				return cb_password_Ljava_lang_String_;
			}

			/// <summary>
			/// Trampoline for password on a managed subclass.
			/// </summary>
			static IntPtr n_Password_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string into a managed string without releasing the caller's
				// reference.
				var password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.Password (password));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='password' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("password", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPassword_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? Password (string? password)
			{
				// Creates a Java string as a local reference, released in the finally once the
				// call returns.
				var native_password = JNIEnv.NewString (password);
				// Key for password, which takes java/lang/String.
				const string __id = "password.(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The string reference goes into the single slot.
					__args [0] = new JniArgumentValue (native_password);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the string's local reference whether the call succeeds or throws.
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
			/// <summary>
			/// Callback cache for ScrollHandle.
			/// </summary>
			static Delegate? cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for scrollHandle.
			/// </summary>
			static Delegate GetScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_Handler ()
			{
				// Reference-in, reference-out delegate.
				if (cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ == null)
					cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_);
				return cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_;
			}

			/// <summary>
			/// Trampoline for scrollHandle on a managed subclass.
			/// </summary>
			static IntPtr n_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scrollHandle)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming IScrollHandle reference without taking it over.
				var scrollHandle = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (native_scrollHandle, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.ScrollHandle (scrollHandle));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='scrollHandle' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.scroll.ScrollHandle']]"
			[Register ("scrollHandle", "(Lcom/github/evdalix/pdfviewer/scroll/ScrollHandle;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? ScrollHandle (global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? scrollHandle)
			{
				// Key for scrollHandle, which takes
				// com/github/evdalix/pdfviewer/scroll/ScrollHandle.
				const string __id = "scrollHandle.(Lcom/github/evdalix/pdfviewer/scroll/ScrollHandle;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The handle object must derive from Java.Lang.Object for the cast; null is
					// sent as a JNI null reference.
					__args [0] = new JniArgumentValue ((scrollHandle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scrollHandle).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the scroll-handle wrapper alive until Java returns.
					GC.KeepAlive (scrollHandle);
				}
			}
			/// <summary>
			/// Callback cache for Spacing.
			/// </summary>
			static Delegate? cb_spacing_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for spacing.
			/// </summary>
			static Delegate GetSpacing_IHandler ()
			{
				// Int-in, reference-out delegate.
				if (cb_spacing_I == null)
					cb_spacing_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Spacing_I);
				return cb_spacing_I;
			}

			/// <summary>
			/// Trampoline for spacing.
			/// </summary>
			static IntPtr n_Spacing_I (IntPtr jnienv, IntPtr native__this, int spacing)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.Spacing (spacing));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='spacing' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("spacing", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetSpacing_IHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? Spacing (int spacing)
			{
				// Key for spacing (I) returning the configurator.
				const string __id = "spacing.(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int is passed as given; negative values are not rejected on this side.
					__args [0] = new JniArgumentValue (spacing);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			/// <summary>
			/// Callback cache for SwipeHorizontal.
			/// </summary>
			static Delegate? cb_swipeHorizontal_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector for swipeHorizontal.
			/// </summary>
			static Delegate GetSwipeHorizontal_ZHandler ()
			{
				// Boolean-in, reference-out delegate.
				if (cb_swipeHorizontal_Z == null)
					cb_swipeHorizontal_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SwipeHorizontal_Z);
				return cb_swipeHorizontal_Z;
			}

			/// <summary>
			/// Trampoline for swipeHorizontal.
			/// </summary>
			static IntPtr n_SwipeHorizontal_Z (IntPtr jnienv, IntPtr native__this, bool swipeHorizontal)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the chained configurator.
				return JNIEnv.ToLocalJniHandle (__this.SwipeHorizontal (swipeHorizontal));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='swipeHorizontal' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("swipeHorizontal", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetSwipeHorizontal_ZHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? SwipeHorizontal (bool swipeHorizontal)
			{
				// Key for swipeHorizontal (Z) returning the configurator; PDFView.SwipeVertical is
				// a separate property bound to other Java methods.
				const string __id = "swipeHorizontal.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The flag goes into the single slot.
					__args [0] = new JniArgumentValue (swipeHorizontal);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Member table for the nested class, keyed by the JNI name PDFView$Configurator. It is
			/// separate from PDFView's table, so method IDs for the two classes are cached
			/// independently even where Java names match.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/PDFView$Configurator", typeof (global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator));
		}
	}
}
