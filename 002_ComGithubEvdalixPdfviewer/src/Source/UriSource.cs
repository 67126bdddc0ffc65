/*
 * Gives managed code a Java document source built from an Android Uri, which createDocument turns
 * into a Pdfium PdfDocument. The constructor passes the Uri's handle straight to the Java
 * constructor. CreateDocument marshals the context, PdfiumCore and password, then wraps the Java
 * result. For a managed subclass, Java-side calls to createDocument come back through the static
 * n_ callback, which finds the peer and calls the virtual CreateDocument. Lookups go through the
 * static _members table keyed by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Source {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='UriSource']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/source/UriSource", DoNotGenerateAcw=true)]
	public class UriSource : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource {
		/// <summary>
		/// Java class handle for com/github/evdalix/pdfviewer/source/UriSource.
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer decides who owns the
		/// reference.
		/// </summary>
		protected UriSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='UriSource']/constructor[@name='UriSource' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/net/Uri;)V", "")]
		public unsafe UriSource (global::Android.Net.Uri? uri)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this peer is already bound to a Java object, so no second one
			// is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null uri is passed as a zero handle, which Java sees as null; the Uri is
				// already a Java object, so no adapter or extra local reference is made and
				// nothing needs deleting afterwards.
				__args [0] = new JniArgumentValue ((uri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				// Descriptor (Landroid/net/Uri;)V: one Uri, void return; SetHandle binds the new
				// Java object to this peer before FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/net/Uri;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/net/Uri;)V", this, __args);
			} finally {
				// Keeps uri reachable until its raw handle has been used by the JNI call.
				global::System.GC.KeepAlive (uri);
			}
		}

		/// <summary>
		/// Cache for the createDocument callback delegate, created on first request.
		/// </summary>
		static Delegate? cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on CreateDocument, so the runtime can fetch the entry
		/// point for a managed subclass override.
		/// </summary>
		static Delegate GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler ()
		{
			if (cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ == null)
				cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_);
			return cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
		}

		static IntPtr n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_core, IntPtr native_password)
		{
			global::Com.Github.Evdalix.Pdfviewer.Source.UriSource __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.UriSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfiumCore? core = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (native_core, JniHandleOwnership.DoNotTransfer);
			// The password string is copied from a reference the Java caller owns, so it is read
			// with DoNotTransfer and not deleted here.
			string? password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument? __ret = __this.CreateDocument (context, core, password);
			// Hands the document back to Java as a new local reference; a null result becomes Java
			// null.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='UriSource']/method[@name='createDocument' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.shockwave.pdfium.PdfiumCore'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument? CreateDocument (global::Android.Content.Context? context, global::Com.Shockwave.Pdfium.PdfiumCore? core, string? password)
		{
			// Java string for the password; null becomes a zero handle.
			global::System.IntPtr native_password = JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((core == null) ? IntPtr.Zero : ((global::Java.Lang.Object) core).Handle);
				__args [2] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createDocument.(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
				// TransferLocalRef passes the returned local reference to GetObject, which takes
				// ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the password string reference even when the call throws.
				JNIEnv.DeleteLocalRef (native_password);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (core);
			}
		}

		/// <summary>
		/// Per-class lookup table for the Java class and its constructor and method IDs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/source/UriSource", typeof (UriSource));
	}
}
