/*
 * Connects a Java draw-listener interface with .NET in both directions. IOnDrawListenerImplementor
 * is a managed object with a registered Java peer. Calls to its OnLayerDrawn raise Handler,
 * passing the sender given at construction and a DrawEventArgs that holds the canvas and three
 * numbers unchanged. IOnDrawListenerInvoker wraps a Java object that implements the interface and
 * forwards OnLayerDrawn to it over JNI. Its constructor takes a global reference to the object's
 * class, the method ID is cached on the first call, and Dispose releases the class reference.
 */
using System;
using Android.Runtime;

namespace Com.Github.Evdalix.Pdfviewer.Listener {
		// event args for OnLayerDrawn
		public class DrawEventArgs : EventArgs {
			/// <summary>
			/// Only the constructor assigns these fields, so an args object keeps the values it was
			/// built with.
			/// </summary>
			private global::Android.Graphics.Canvas p0;
			private float p1;
			private float p2;
			private int p3;
			public DrawEventArgs (global::Android.Graphics.Canvas p0, float p1, float p2, int p3) {
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
				this.p3 = p3;
			}
			public global::Android.Graphics.Canvas? P0 { get { return p0; } }
			public float P1 { get { return p1; } }
			public float P2 { get { return p2; } }
			public int P3 { get { return p3; } }
		}
		
		// IOnDrawListenerImplementor for onLayerDrawn
		[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnDrawListenerImplementor")]
		sealed class IOnDrawListenerImplementor : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener {
			// handler for OnLayerDrawn
			public EventHandler<DrawEventArgs> Handler;
		
			// constructor
			public IOnDrawListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/github/evdalix/pdfviewer/listener/OnDrawListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// Completes the two-step JNI construction started in the base-constructor
				// argument: StartCreateInstance allocates the Java peer, and this call runs its
				// no-argument constructor ("()V").
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Handed as the sender to every Handler call, so subscribers see the object given to
			/// the constructor, not this implementor.
			/// </summary>
			object sender;
		
			public void OnLayerDrawn (global::Android.Graphics.Canvas p0, float p1, float p2, int p3)
			{
				// Copying the delegate to a local first means an unsubscribe between the null
				// check and the call cannot leave a null to invoke.
				EventHandler<DrawEventArgs> handler = this.Handler;
				// With no subscriber the callback is dropped and no DrawEventArgs is allocated.
				if (handler != null)
					handler (this.sender, new DrawEventArgs (p0, p1, p2, p3));
			}

			/// <summary>
			/// True exactly when Handler is null.
			/// </summary>
			internal static bool __IsEmpty (IOnDrawListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
}

namespace Com.Github.Evdalix.Pdfviewer.Listener {
	/// <summary>
	/// DoNotGenerateAcw means this type gets no Java wrapper of its own; it only wraps Java objects
	/// that implement the named interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/OnDrawListener", DoNotGenerateAcw=true)]
	internal class IOnDrawListenerInvoker : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnDrawListener", typeof (IOnDrawListenerInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. onLayerDrawn's method ID is
		/// resolved against it, and it is zero after Dispose.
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

		public static global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object does not implement the interface. This runs as the
			// base-constructor argument, before any wrapper state exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.github.evdalix.pdfviewer.listener.OnDrawListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only when non-zero, then zeroing, stops a second Dispose from deleting the
			// same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnDrawListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lasts only for the current JNI frame,
			// so it is promoted to a global reference for the wrapper's lifetime and the local one
			// is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Caches the native-callback delegate: it is created on the first request and the same one
		/// is returned afterwards.
		/// </summary>
		static Delegate? cb_onLayerDrawn_Landroid_graphics_Canvas_FFI;
#pragma warning disable 0169
		static Delegate GetOnLayerDrawn_Landroid_graphics_Canvas_FFIHandler ()
		{
			if (cb_onLayerDrawn_Landroid_graphics_Canvas_FFI == null)
				cb_onLayerDrawn_Landroid_graphics_Canvas_FFI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLFFI_V) n_OnLayerDrawn_Landroid_graphics_Canvas_FFI);
			return cb_onLayerDrawn_Landroid_graphics_Canvas_FFI;
		}

		/// <summary>
		/// Entry point for calls from Java. It resolves the managed objects for the Java this and
		/// the canvas without taking ownership of either handle, then dispatches to the managed
		/// OnLayerDrawn.
		/// </summary>
		static void n_OnLayerDrawn_Landroid_graphics_Canvas_FFI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1, float p2, int p3)
		{
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Canvas? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnLayerDrawn (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_onLayerDrawn_Landroid_graphics_Canvas_FFI;
		public unsafe void OnLayerDrawn (global::Android.Graphics.Canvas? p0, float p1, float p2, int p3)
		{
			// The ID is looked up on the first call and cached per instance. Because it is
			// resolved on class_ref, the wrapped object's class must declare or inherit
			// onLayerDrawn.
			if (id_onLayerDrawn_Landroid_graphics_Canvas_FFI == IntPtr.Zero)
				id_onLayerDrawn_Landroid_graphics_Canvas_FFI = JNIEnv.GetMethodID (class_ref, "onLayerDrawn", "(Landroid/graphics/Canvas;FFI)V");
			// Arguments go into a stack-allocated JValue array in Java parameter order. A null
			// canvas is sent as IntPtr.Zero, a null Java reference.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLayerDrawn_Landroid_graphics_Canvas_FFI, __args);
		}

	}
}
