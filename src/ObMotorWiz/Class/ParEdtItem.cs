namespace ObMotorWiz.Class
{
    /// <summary>
    /// One parameter of a wizard page, as its configuration entry gives it.
    /// </summary>
    public class ParEdtItem
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public int Words { get; set; }
        public string Value { get; set; }
        public string Unit { get; set; }
        public string Range { get; set; }
        public string Alias { get; set; }
        public string Desc { get; set; }
        public bool RebootReq { get; set; }
        public bool LockOnSvo { get; set; }
        public bool IsVolatile { get; set; }
        public bool IsReadonly { get; set; }
        public string Html { get; set; }

        /// <summary>
        /// A range ending in h marks a parameter kept as hexadecimal text.
        /// </summary>
        public bool IsHex()
        {
            return !string.IsNullOrEmpty(Range) && Range.Trim('"', ' ').ToUpperInvariant().EndsWith("H");
        }
    }
}
