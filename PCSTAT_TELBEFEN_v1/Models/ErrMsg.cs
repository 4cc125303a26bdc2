/*
 * Pairs an integer status with a message string, which default to 0 and null.
 */
namespace PCSTAT_TELBEFEN_v1.Models
{
    public class ErrMsg
    {
        public int status { get; set; }
        public string message { get; set; }
    }
}
