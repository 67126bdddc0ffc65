using System;
using Com.Shockwave.Pdfium;

namespace Com.Github.Evdalix.Pdfviewer.Source {
    /// <summary>
    ///   <para>DocumentSource
    ///   Source of Pdf Document for PdfiumSDK.</para>
    /// </summary>
    /// <java-name>com/github/evdalix/pdfviewer/source/DocumentSource</java-name>
    [global::Android.Runtime.Register("com/github/evdalix/pdfviewer/source/DocumentSource", "", "Com.Github.Evdalix.Pdfviewer.Source.IDocumentSourceInvoker")]
    public interface IDocumentSource : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <java-name>
        ///   createDocument
        /// </java-name>
        [global::Android.Runtime.Register("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler:Com.Github.Evdalix.Pdfviewer.Source.IDocumentSourceInvoker, PdfViewerBindings")]
        global::Com.Shockwave.Pdfium.PdfDocument CreateDocument(global::Android.Content.Context p0, global::Com.Shockwave.Pdfium.PdfiumCore p1, string p2);
    }
}
