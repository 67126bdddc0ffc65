/*
 * Plain data holder for a link folder, with identifiers, texts, icon, colour, settings, status,
 * date, info and a list of LinkItem entries.
 */
namespace Kapitaal.Models
{
    public class LinkFolder
    {

        public string ID { get; set; }
        public string UID { get; set; }
        public string TEXT1 { get; set; }
        public string TEXT2 { get; set; }
        public string ICON { get; set; }
        public string COLOR { get; set; }


        /// <summary>
        /// Not initialised here, so it stays null until a list is assigned.
        /// </summary>
        public List<LinkItem> ItemsList { get; set; }
        public int SET1 { get; set; }
        public string SET2 { get; set; }
        public string STATUS { get; set; }
        public string DATE { get; set; }
        public string INFO { get; set; }
    }
}
