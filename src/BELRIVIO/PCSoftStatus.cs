namespace BELRIVIO
{
    /// <summary>
    /// Whether the host lets the tool communicate (Enable) and whether it is online (Online).
    /// </summary>
    public class PCSoftStatus
    {
        public bool Enable { get; set; }
        public bool Online { get; set; }
    }
}
