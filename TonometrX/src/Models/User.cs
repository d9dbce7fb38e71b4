/*
 * A signed-in user; readings saved while signed in carry this PIN as their name.
 */
namespace TonometrX.Models
{
    public class User
    {
        public string PIN { get; set; }
    }
}
