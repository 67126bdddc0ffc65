/*
 * Wraps a Java object that implements the scroll-handle interface so .NET code can call its seven
 * methods, and gives Java a way to call back into managed implementations. The constructor checks
 * the handle's type and keeps a global reference to the object's class. Each wrapper method looks
 * up its JNI method ID on that class the first time it runs, caches it, packs any argument and
 * calls into Java. Each Java method also has a static n_ entry point, reached through a lazily
 * created delegate, that maps the Java this to its managed object and calls the matching interface
 * method. Dispose clears class_ref, which any lookup not yet cached depends on.
 */
using System;
using System.Runtime;

using Android.Runtime;

namespace Com.Github.Evdalix.Pdfviewer.Scroll {
	/// <summary>
	/// Registered against the Java interface name with no Java wrapper of its own; instances only
	/// ever wrap existing Java objects.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/scroll/ScrollHandle", DoNotGenerateAcw=true)]
	internal class IScrollHandleInvoker : Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle {
		/// <summary>
		/// Peer-member table keyed by the Java interface name. It supplies java_class_ref for
		/// Validate and the managed type for ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/scroll/ScrollHandle", typeof (IScrollHandleInvoker));

		/// <summary>
		/// Global class reference of the wrapped object. Every id_ field below is resolved against
		/// it, and Dispose deletes it and resets it to zero.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (handle, transfer);
		}

		/// <summary>
		/// Evaluated as the base-constructor argument, so a handle of the wrong type throws
		/// InvalidCastException naming both classes before any wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.github.evdalix.pdfviewer.scroll.ScrollHandle"));
			return handle;
		}

		/// <summary>
		/// Guarding on zero and then resetting the field keeps a repeated Dispose from deleting the
		/// same global reference twice. The base Dispose runs afterwards for the object's own
		/// handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IScrollHandleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes from the instance, not from the interface, so method IDs resolve on
			// the concrete Java class. Its local reference is made global and freed immediately,
			// because local references expire when the JNI frame returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Each cb_ field caches one delegate wrapping a static n_ method. The matching
		/// Get...Handler method builds it on the first request and returns the same delegate
		/// afterwards.
		/// </summary>
		static Delegate? cb_destroyLayout;
#pragma warning disable 0169
		static Delegate GetDestroyLayoutHandler ()
		{
			if (cb_destroyLayout == null)
				cb_destroyLayout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DestroyLayout);
			return cb_destroyLayout;
		}

		/// <summary>
		/// Called from Java with the raw JNI environment and this. The managed peer is found
		/// without taking ownership of the handle, and the ! only silences the nullable warning.
		/// </summary>
		static void n_DestroyLayout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DestroyLayout ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first DestroyLayout call; after that it holds the method ID, so later
		/// calls skip the lookup.
		/// </summary>
		IntPtr id_destroyLayout;
		public unsafe void DestroyLayout ()
		{
			if (id_destroyLayout == IntPtr.Zero)
				id_destroyLayout = JNIEnv.GetMethodID (class_ref, "destroyLayout", "()V");
			// A no-argument void call, so no JValue array is built.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_destroyLayout);
		}

		static Delegate? cb_hide;
#pragma warning disable 0169
		static Delegate GetHideHandler ()
		{
			if (cb_hide == null)
				cb_hide = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Hide);
			return cb_hide;
		}

		static void n_Hide (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Hide ();
		}
#pragma warning restore 0169

		IntPtr id_hide;
		public unsafe void Hide ()
		{
			if (id_hide == IntPtr.Zero)
				id_hide = JNIEnv.GetMethodID (class_ref, "hide", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_hide);
		}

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
			global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.HideDelayed ();
		}
#pragma warning restore 0169

		IntPtr id_hideDelayed;
		/// <summary>
		/// Same lookup-then-call pattern as Hide, against the Java method named hideDelayed.
		/// </summary>
		public unsafe void HideDelayed ()
		{
			if (id_hideDelayed == IntPtr.Zero)
				id_hideDelayed = JNIEnv.GetMethodID (class_ref, "hideDelayed", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_hideDelayed);
		}

		static Delegate? cb_setPageNum_I;
#pragma warning disable 0169
		static Delegate GetSetPageNum_IHandler ()
		{
			if (cb_setPageNum_I == null)
				cb_setPageNum_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPageNum_I);
			return cb_setPageNum_I;
		}

		/// <summary>
		/// The Java int arrives as a C# int and is passed on without conversion.
		/// </summary>
		static void n_SetPageNum_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPageNum (p0);
		}
#pragma warning restore 0169

		IntPtr id_setPageNum_I;
		public unsafe void SetPageNum (int p0)
		{
			if (id_setPageNum_I == IntPtr.Zero)
				id_setPageNum_I = JNIEnv.GetMethodID (class_ref, "setPageNum", "(I)V");
			// One-slot JValue array on the stack. For example, SetPageNum(3) calls setPageNum with
			// signature (I)V and the int 3.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setPageNum_I, __args);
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
		/// The float arrives as a C# float with no conversion, since a Java float and a C# float
		/// share the same 32-bit format.
		/// </summary>
		static void n_SetScroll_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetScroll (p0);
		}
#pragma warning restore 0169

		IntPtr id_setScroll_F;
		public unsafe void SetScroll (float p0)
		{
			if (id_setScroll_F == IntPtr.Zero)
				id_setScroll_F = JNIEnv.GetMethodID (class_ref, "setScroll", "(F)V");
			// One JValue holding the float, which matches the (F)V signature looked up above.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setScroll_F, __args);
		}

		static Delegate? cb_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_;
#pragma warning disable 0169
		static Delegate GetSetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_Handler ()
		{
			if (cb_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_ == null)
				cb_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_);
			return cb_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_;
		}

		static void n_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The view argument is mapped to its managed peer without ownership transfer. The !
			// adds no runtime null check.
			global::Com.Github.Evdalix.Pdfviewer.PDFView? p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetupLayout (p0);
		}
#pragma warning restore 0169

		IntPtr id_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_;
		public unsafe void SetupLayout (global::Com.Github.Evdalix.Pdfviewer.PDFView? p0)
		{
			if (id_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_ == IntPtr.Zero)
				id_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_ = JNIEnv.GetMethodID (class_ref, "setupLayout", "(Lcom/github/evdalix/pdfviewer/PDFView;)V");
			JValue* __args = stackalloc JValue [1];
			// A null view is sent as a null Java reference, not rejected.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setupLayout_Lcom_github_evdalix_pdfviewer_PDFView_, __args);
		}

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
			global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Show ();
		}
#pragma warning restore 0169

		IntPtr id_show;
		public unsafe void Show ()
		{
			if (id_show == IntPtr.Zero)
				id_show = JNIEnv.GetMethodID (class_ref, "show", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_show);
		}

		static Delegate? cb_shown;
#pragma warning disable 0169
		static Delegate GetShownHandler ()
		{
			if (cb_shown == null)
				cb_shown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Shown);
			return cb_shown;
		}

		/// <summary>
		/// The managed implementation's bool is returned straight to Java as the boolean result of
		/// shown().
		/// </summary>
		static bool n_Shown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Shown ();
		}
#pragma warning restore 0169

		IntPtr id_shown;
		public unsafe bool Shown ()
		{
			if (id_shown == IntPtr.Zero)
				id_shown = JNIEnv.GetMethodID (class_ref, "shown", "()Z");
			// The ()Z signature marks a boolean return, so CallBooleanMethod is used and its
			// result is returned as a C# bool.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_shown);
		}

	}
}
