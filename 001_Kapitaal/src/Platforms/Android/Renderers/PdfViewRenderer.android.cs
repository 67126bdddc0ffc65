/*
 * MAUI handler that shows a PdfView's PdfStream in the native PDFView on Android.
 * _currentPdfStream remembers the stream last loaded, so ConnectHandler and the PdfStream mapping
 * reload only when a different stream instance arrives.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Print;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Com.Github.Evdalix.Pdfviewer;
using Kapitaal.Controls;
using Microsoft.Maui.Controls.Handlers.Compatibility;
using Microsoft.Maui.Handlers;
using System.IO;
using Kapitaal.Helpers;

namespace Kapitaal.Platforms.Android.Renderers
{
    public class PdfViewHandler : ViewHandler<PdfView, PDFView>
    {
        private Stream? _currentPdfStream;

        /// <summary>
        /// Extends the base view mapper so that each change of PdfStream runs MapPdfStream.
        /// </summary>
        public static IPropertyMapper<PdfView, PdfViewHandler> Mapper =
            new PropertyMapper<PdfView, PdfViewHandler>(ViewMapper)
            {
                [nameof(PdfView.PdfStream)] = MapPdfStream,
            };

        public PdfViewHandler() : base(Mapper)
        {
        }

        protected override PDFView CreatePlatformView()
        {
            return new PDFView(Context, null);
        }

        protected override void ConnectHandler(PDFView platformView)
        {
            base.ConnectHandler(platformView);

            // Только один раз при подключении
            if (VirtualView?.PdfStream != null && VirtualView.PdfStream != _currentPdfStream)
            {
                LoadPdf(VirtualView.PdfStream);
            }
        }

        private void LoadPdf(Stream stream)
        {
            if (stream == null) return;

            // The previous document is recycled before a different stream is loaded into the same
            // view. A null stream returns earlier and leaves the current document shown.
            if (_currentPdfStream != null && _currentPdfStream != stream)
            {
                PlatformView?.Recycle();
            }

            // Loads with double-tap and swipe enabled, scrolling vertically, and with annotations
            // rendered.
            PlatformView?
                .FromStream(stream)
                .EnableDoubletap(true)
                .EnableSwipe(true)
                .SwipeHorizontal(false)
                .EnableAnnotationRendering(true)
                .Load();

            _currentPdfStream = stream;
        }

        protected override void DisconnectHandler(PDFView platformView)
        {
            // Releases the loaded document before the base handler detaches.
            platformView.Recycle();
            base.DisconnectHandler(platformView);
        }

        public static void MapPdfStream(PdfViewHandler handler, PdfView pdfView)
        {
            if (pdfView.PdfStream != handler._currentPdfStream)
            {
                handler.LoadPdf(pdfView.PdfStream);
            }
        }
    }
}
