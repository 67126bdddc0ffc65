namespace Kapitaal.Models
{
    /// <summary>
    /// An entry of the settings list: its glyph, its text and the Shell route it opens.
    /// </summary>
    public class SettingsItems
    {
        public string LableMenuIcon { get; set; }
        public string LableMenu { get; set; }
        public string Route { get; set; }
    }

    /// <summary>
    /// An entry of the security list on the account page: glyph, text, arrow glyph and the Shell
    /// route it opens.
    /// </summary>
    public class SecurityItems
    {
        public string SecurityLabelIcon { get; set; }
        public string SecurityLabel { get; set; }
        public string SecurityLabelArrow { get; set; }
        public string Route { get; set; }
    }
}
