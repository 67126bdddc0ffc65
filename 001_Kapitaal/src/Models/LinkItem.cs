/*
 * Plain data holder for one link entry, with identifiers, texts, links, settings and optional file
 * bytes. DisplayImage turns those bytes into a bindable image.
 */
using System.Text.Json.Serialization;

namespace Kapitaal.Models
{
    public class LinkItem
    {
        public string ID { get; set; }
        public string UID { get; set; }
        public string Folder_ID { get; set; }
        public string TEXT1 { get; set; }
        public string TEXT2 { get; set; }
        public string ICON { get; set; }
        public string LINK1 { get; set; }
        public string LINK2 { get; set; }
        public int SET1 { get; set; }
        public string SET2 { get; set; }
        public string STATUS { get; set; }
        public string FILE_NAME { get; set; }
        public Byte[] FILE_DATA { get; set; }
        public string DATE { get; set; }
        public string INFO { get; set; }


        /// <summary>
        /// JsonIgnore keeps this computed image out of System.Text.Json serialisation.
        /// </summary>
        [JsonIgnore]
        public ImageSource DisplayImage
        {
            get
            {
                // Stored bytes are used only when a file name is set and the data is non-empty;
                // otherwise a fixed remote image is returned.
                if (!string.IsNullOrEmpty(FILE_NAME) && FILE_DATA != null && FILE_DATA.Length > 0)
                {
                    // The factory opens a fresh MemoryStream on each read, so the image can be
                    // loaded more than once.
                    return ImageSource.FromStream(() => new MemoryStream(FILE_DATA));

                }
                return ImageSource.FromUri(new Uri("https://aka.ms/campus.jpg"));
            }
        }


    }
}
