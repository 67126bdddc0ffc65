/*
 * Exposes a Java RelativeLayout subclass that implements IScrollHandle to managed code, forwarding
 * each public method to its Java counterpart by JNI name and descriptor through the static
 * _members table. Managed callers reach Java through the InvokeVirtual*Method calls. When a
 * managed subclass overrides a method, calls that start in Java come back through the static n_*
 * callbacks, which find the managed peer and call the same virtual method. Each callback delegate
 * is built on first request by its Get*Handler method and cached in a static field. The public
 * constructors create the Java object and bind it to this managed peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Scroll {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/scroll/DefaultScrollHandle", DoNotGenerateAcw=true)]
	public class DefaultScrollHandle : global::Android.Widget.RelativeLayout, global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle {

		/// <summary>
		/// Reads and writes the protected Java field textView, of type android.widget.TextView,
		/// directly through JNI field access rather than through any Java method.
		/// </summary>
		[global::Android.Runtime.Register ("textView")]
		protected global::Android.Widget.TextView? TextView {
			get {
				// GetObjectValue yields a local reference, and TransferLocalRef lets GetObject
				// take it over, so the getter leaves no local reference behind; a null field gives
				// a null result.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("textView.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Makes a fresh local reference for the value; a null value gives a zero handle,
				// which stores Java null in the field.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("textView.Landroid/widget/TextView;", this, new JniObjectReference (native_value));
				}
				finally {
					// The local reference is needed only for SetValue and is released even if
					// SetValue throws, so repeated sets do not fill the JNI local reference table.
					JNIEnv.DeleteLocalRef(native_value);
				}
				}
		}

		/// <summary>
		/// Handle of the Java class object for
		/// com/github/evdalix/pdfviewer/scroll/DefaultScrollHandle, resolved once through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report the Java class and managed type that this
			// binding level stands for, both taken from the same _members table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this peer
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected DefaultScrollHandle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/constructor[@name='DefaultScrollHandle' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DefaultScrollHandle (global::Android.Content.Context? context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists and this managed object is
			// being bound to it, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot on the stack; a null context is passed as a zero handle, which
				// Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Descriptor (Landroid/content/Context;)V means one Context parameter and a void
				// return. StartCreateInstance creates the Java object for GetType(), so a managed
				// subclass gets its own Java class, and SetHandle takes over the returned local
				// reference before FinishCreateInstance completes construction with the same
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps context reachable until the JNI call has used its raw handle, so it cannot
				// be collected and its Java reference released mid-call.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/constructor[@name='DefaultScrollHandle' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Z)V", "")]
		public unsafe DefaultScrollHandle (global::Android.Content.Context? context, bool inverted)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// inverted travels as a JNI boolean, matching the Z in the descriptor
				// (Landroid/content/Context;Z)V.
				__args [1] = new JniArgumentValue (inverted);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Z)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the destroyLayout callback; it stays null until
		/// GetDestroyLayoutHandler first runs.
		/// </summary>
		static Delegate? cb_destroyLayout;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on DestroyLayout; the runtime asks it for the native
		/// entry point when a managed subclass overrides that method, and the same delegate is
		/// reused after the first call.
		/// </summary>
		static Delegate GetDestroyLayoutHandler ()
		{
			if (cb_destroyLayout == null)
				cb_destroyLayout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DestroyLayout);
			return cb_destroyLayout;
		}

		static void n_DestroyLayout (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the native__this reference belongs to the Java caller; the
			// lookup only finds the existing managed peer.
			global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches virtually, so an override in a managed subclass runs here.
			__this.DestroyLayout ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/method[@name='destroyLayout' and count(parameter)=0]"
		[global::Android.Runtime.Register ("destroyLayout", "()V", "GetDestroyLayoutHandler")]
		public virtual unsafe void DestroyLayout ()
		{
			// Descriptor ()V takes no arguments and returns nothing, so null is passed for the
			// argument pointer; the call is virtual, so Java-side overrides are honoured.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("destroyLayout.()V", this, null);
		}

		static Delegate? cb_hide;
#pragma warning disable 0169
		static Delegate GetHideHandler ()
		{
			if (cb_hide == null)
				cb_hide = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Hide);
			return cb_hide;
		}

		/// <summary>
		/// Entry point used when Java calls hide on a managed subclass.
		/// </summary>
		static void n_Hide (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Hide ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/method[@name='hide' and count(parameter)=0]"
		[global::Android.Runtime.Register ("hide", "()V", "GetHideHandler")]
		public virtual unsafe void Hide ()
		{
			// Virtual JNI call of hide()V; any visible effect comes from the Java implementation,
			// not from this wrapper.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hide.()V", this, null);
		}

		/// <summary>
		/// Cache for the hideDelayed callback delegate, filled on first use by
		/// GetHideDelayedHandler.
		/// </summary>
		static Delegate? cb_hideDelayed;
#pragma warning disable 0169
		static Delegate GetHideDelayedHandler ()
		{
			if (cb_hideDelayed == null)
				cb_hideDelayed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HideDelayed);
			return cb_hideDelayed;
		}

		static void n_HideDelayed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.HideDelayed ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/method[@name='hideDelayed' and count(parameter)=0]"
		[global::Android.Runtime.Register ("hideDelayed", "()V", "GetHideDelayedHandler")]
		public virtual unsafe void HideDelayed ()
		{
			// Returns as soon as the Java hideDelayed() call returns; this wrapper adds no waiting
			// or scheduling of its own.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hideDelayed.()V", this, null);
		}

		static Delegate? cb_setPageNum_I;
#pragma warning disable 0169
		static Delegate GetSetPageNum_IHandler ()
		{
			// _JniMarshal_PPI_V matches the native shape: JNIEnv pointer, this pointer, one int,
			// void return.
			if (cb_setPageNum_I == null)
				cb_setPageNum_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPageNum_I);
			return cb_setPageNum_I;
		}

		/// <summary>
		/// pageNum arrives as a plain JNI int and is handed on unchanged; no range check happens
		/// here.
		/// </summary>
		static void n_SetPageNum_I (IntPtr jnienv, IntPtr native__this, int pageNum)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPageNum (pageNum);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/method[@name='setPageNum' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setPageNum", "(I)V", "GetSetPageNum_IHandler")]
		public virtual unsafe void SetPageNum (int pageNum)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (pageNum);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setPageNum.(I)V", this, __args);
		}

		static Delegate? cb_setScroll_F;
#pragma warning disable 0169
		static Delegate GetSetScroll_FHandler ()
		{
			if (cb_setScroll_F == null)
				cb_setScroll_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetScroll_F);
			return cb_setScroll_F;
		}

		/// <summary>
		/// position arrives as a JNI float and reaches SetScroll without conversion or clamping.
		/// </summary>
		static void n_SetScroll_F (IntPtr jnienv, IntPtr native__this, float position)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetScroll (position);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/method[@name='setScroll' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("setScroll", "(F)V", "GetSetScroll_FHandler")]
		public virtual unsafe void SetScroll (float position)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (position);
			// Descriptor (F)V: one float, no result; the value is passed as is and no range is
			// checked here.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setScroll.(F)V", this, __args);
		}

		static Delegate? cb_setTextColor_I;
#pragma warning disable 0169
		static Delegate GetSetTextColor_IHandler ()
		{
			if (cb_setTextColor_I == null)
				cb_setTextColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextColor_I);
			return cb_setTextColor_I;
		}

		/// <summary>
		/// The color arrives as one int and is passed on without interpretation.
		/// </summary>
		static void n_SetTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTextColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/method[@name='setTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setTextColor", "(I)V", "GetSetTextColor_IHandler")]
		public virtual unsafe void SetTextColor (int color)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			// Forwards setTextColor(I)V virtually with the int unchanged.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTextColor.(I)V", this, __args);
		}

		static Delegate? cb_setTextSize_I;
#pragma warning disable 0169
		static Delegate GetSetTextSize_IHandler ()
		{
			if (cb_setTextSize_I == null)
				cb_setTextSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextSize_I);
			return cb_setTextSize_I;
		}

		/// <summary>
		/// size arrives as a JNI int and is handed to SetTextSize unchanged.
		/// </summary>
		static void n_SetTextSize_I (IntPtr jnienv, IntPtr native__this, int size)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTextSize (size);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/method[@name='setTextSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setTextSize", "(I)V", "GetSetTextSize_IHandler")]
		public virtual unsafe void SetTextSize (int size)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (size);
			// Descriptor (I)V, the same shape as setTextColor; only the method name differs.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTextSize.(I)V", this, __args);
		}

		/// <summary>
		/// Cache for the setupLayout callback delegate, keyed by the full JNI parameter type in its
		/// name.
		/// </summary>
		static Delegate? cb_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_;
#pragma warning disable 0169
		static Delegate GetSetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_Handler ()
		{
			if (cb_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_ == null)
				cb_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_);
			return cb_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_;
		}

		/// <summary>
		/// Three pointers arrive: the JNI environment, this object and the PDFView argument,
		/// matching _JniMarshal_PPL_V.
		/// </summary>
		static void n_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pdfView)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the PDFView argument without taking its reference, since the Java caller still
			// owns it; a zero handle becomes null.
			global::Com.Github.Evdalix.Pdfviewer.PDFView? pdfView = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (native_pdfView, JniHandleOwnership.DoNotTransfer)!;
			__this.SetupLayout (pdfView);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/method[@name='setupLayout' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.PDFView']]"
		[global::Android.Runtime.Register ("setupLayout", "(Lcom/github/evdalix/pdfviewer/PDFView;)V", "GetSetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_Handler")]
		public virtual unsafe void SetupLayout (global::Com.Github.Evdalix.Pdfviewer.PDFView? pdfView)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null pdfView is passed as Java null.
				__args [0] = new JniArgumentValue ((pdfView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pdfView).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setupLayout.(Lcom/github/evdalix/pdfviewer/PDFView;)V", this, __args);
			} finally {
				// Keeps pdfView alive until the Java call has finished with its handle.
				global::System.GC.KeepAlive (pdfView);
			}
		}

		/// <summary>
		/// Cache for the show callback delegate.
		/// </summary>
		static Delegate? cb_show;
#pragma warning disable 0169
		static Delegate GetShowHandler ()
		{
			if (cb_show == null)
				cb_show = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Show);
			return cb_show;
		}

		static void n_Show (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Show ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/method[@name='show' and count(parameter)=0]"
		[global::Android.Runtime.Register ("show", "()V", "GetShowHandler")]
		public virtual unsafe void Show ()
		{
			// Virtual JNI call of show()V with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("show.()V", this, null);
		}

		static Delegate? cb_shown;
#pragma warning disable 0169
		static Delegate GetShownHandler ()
		{
			// _JniMarshal_PP_Z: this callback returns a JNI boolean (the Z) to Java.
			if (cb_shown == null)
				cb_shown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Shown);
			return cb_shown;
		}

		/// <summary>
		/// The managed Shown result becomes the boolean result of the native method Java called.
		/// </summary>
		static bool n_Shown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Shown ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/method[@name='shown' and count(parameter)=0]"
		[global::Android.Runtime.Register ("shown", "()Z", "GetShownHandler")]
		public virtual unsafe bool Shown ()
		{
			// Descriptor ()Z: no arguments and a boolean result, read back through
			// InvokeVirtualBooleanMethod.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("shown.()Z", this, null);
		}

		/// <summary>
		/// Per-class table that caches the Java class and the field and method IDs looked up by
		/// name and descriptor; all JNI field and method access in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/scroll/DefaultScrollHandle", typeof (DefaultScrollHandle));
	}
}
