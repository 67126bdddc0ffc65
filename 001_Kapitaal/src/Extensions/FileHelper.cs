/*
 * Finds a file in the device's Downloads media collection by its exact display name and returns a
 * content URI for it. It returns null when the name is null, when no content resolver exists or
 * when no row matches. GetDownloadedFileUri only screens out a null name and then delegates to
 * GetExactFile. GetExactFile picks the collection URI by API level, queries every row and returns
 * the first match it finds while scanning.
 */
using Android.App;
using Android.Content;
using Android.Provider;
using Microsoft.Maui.Graphics;
using Uri = Android.Net.Uri;
using UriPath = System.IO.Path;

namespace Kapitaal.Extensions
{
    public static class FileHelper
    {
        public static Uri? GetDownloadedFileUri(Context context, string filename)
        {
            if (filename is null)
                return null;

             return GetExactFile(filename, context);
        }

        internal static Uri? GetExactFile(string fileName, Context context)
        {
            Uri? collection;

            // Android 10 (API 29) and up are using new file policy
            if (OperatingSystem.IsAndroidVersionAtLeast(29))
            {
                // VolumeExternalPrimary limits the query to the primary external storage volume.
                collection = MediaStore.Downloads.GetContentUri(MediaStore.VolumeExternalPrimary);
            }
            else
            {
                collection = MediaStore.Downloads.ExternalContentUri;
            }

            var projection = new string[]
            {
                          MediaStore.IMediaColumns.DisplayName,
                          MediaStore.MediaColumns.RelativePath,
                          MediaStore.Downloads.InterfaceConsts.Id
            };

            // With a null selection and null arguments, the query returns every row in the
            // collection.
            var mCursor = context.ContentResolver?.Query(collection!, projection, null, null, null);

            while (mCursor?.MoveToNext() is true)
            {
                var file = mCursor.GetColumnIndex(MediaStore.IMediaColumns.DisplayName);
                var path = mCursor.GetColumnIndex(MediaStore.MediaColumns.RelativePath);

                // The string == operator compares case-sensitively and ordinally, so "Report.pdf"
                // does not match "report.pdf".
                if (mCursor.GetString(file) == fileName)
                {
                    var columnIndex = mCursor.GetColumnIndex(MediaStore.Downloads.InterfaceConsts.Id);
                    var id = mCursor.GetLong(columnIndex);
                    // For a matching row with ID 42, this appends 42 as the last segment of the
                    // collection URI.
                    return ContentUris.WithAppendedId(collection, id);
                }
            }

            return null;
        }
    }
}
