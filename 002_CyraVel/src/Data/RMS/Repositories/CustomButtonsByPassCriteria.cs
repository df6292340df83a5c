namespace CyraVel.Data.RMS.Repositories
{
    /// <summary>
    /// The values of a new custom button.
    /// </summary>
    public class CustomButtonsByPassCriteria
    {
        public string Caption { get; set; }
        public string Command { get; set; }
        public string Description { get; set; }
    }
}
